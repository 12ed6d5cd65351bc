/*
 * Mirrors a native LOGFONTA font description as managed fields: size, angles, weight, style flags,
 * character set, precision and quality settings, pitch, family and face name. The pointer
 * constructor unpacks the native structure, including splitting the combined pitch-and-family byte
 * into two enum fields. Assign copies every field from another font into this one.
 */
namespace CppRascal
{
    public class RascalFont
    {
        /// <summary>
        /// 文字の高さ
        /// </summary>
        public int height_;
        /// <summary>
        /// 文字の幅
        /// </summary>
        public int width_;
        /// <summary>
        /// ベースラインと拡張文字をおく角度
        /// </summary>
        public int escapement_;
        /// <summary>
        /// ベースラインと各文字の角度
        /// </summary>
        public int orientation_;
        /// <summary>
        /// フォントの太さ
        /// </summary>
        public int weight_;
        /// <summary>
        /// 斜体かどうか
        /// </summary>
        public bool isItalic_;
        /// <summary>
        /// 下線を引くかどうか
        /// </summary>
        public bool hasUnderline_;
        /// <summary>
        /// 取り消し線を引くかどうか
        /// </summary>
        public bool isStrikeOut_;
        /// <summary>
        /// キャラクタセット
        /// </summary>
        public CharacterSet charSet_;
        /// <summary>
        /// 出力精度
        /// </summary>
        public OutputPrecision outputPrecision_;
        /// <summary>
        /// クリッピング精度
        /// </summary>
        public ClipPrecision clipPrecision_;
        /// <summary>
        /// 出力品質
        /// </summary>
        public FontQuality quality_;
        /// <summary>
        /// ピッチ
        /// </summary>
        public FontPitch pitch_;
        /// <summary>
        /// ファミリ
        /// </summary>
        public FontFamily family_;
        /// <summary>
        /// フォントの名前
        /// </summary>
        public string name_;
    

        /// <summary>
        /// Numbers and flags start at zero and the name empty.
        /// </summary>
        public RascalFont()
        {
            name_ = "";
        }

        /// <summary>
        /// Copies the native LOGFONT field by field.
        /// </summary>
        public unsafe RascalFont(tagLOGFONTA* nativeFont)
        {
            height_ = nativeFont->height_;
            width_ = nativeFont->width_;
            escapement_ = nativeFont->escapement_;
            orientation_ = nativeFont->orientation_;
            weight_ = nativeFont->weight_;
            // Italic, underline and strike-out are true only when the native byte is exactly 1;
            // any other nonzero byte gives false.
            isItalic_ = nativeFont->italic_ == 1 ? true : false;
            hasUnderline_ = nativeFont->underline_ == 1 ? true : false;
            isStrikeOut_ = nativeFont->strikeOut_ == 1 ? true : false;
            // These enum casts keep any native value, even one with no named member.
            charSet_ = (CharacterSet)nativeFont->charSet_;
            outputPrecision_ = (OutputPrecision)nativeFont->outputPrecision_;
            clipPrecision_ = (ClipPrecision)nativeFont->clipPrecision_;
            quality_ = (FontQuality)nativeFont->quality_;
            byte pitchAndFamily = nativeFont->pitchAndFamily_;
            // The low two bits carry the pitch and the high four bits the family, and bits 2 and 3
            // are dropped. For example, 0x31 gives pitch 0x01 and family 0x30.
            pitch_ = (FontPitch)(pitchAndFamily & 0x03);
            family_ = (FontFamily)(pitchAndFamily & 0xf0);
            // The face name is copied up to its terminating null.
            name_ = new string(nativeFont->faceName_);
        }



        /// <summary>
        /// Assign copies all fifteen fields, skips self-assignment, and returns this for chaining.
        /// The name string is shared rather than duplicated.
        /// </summary>
        public virtual RascalFont Assign(RascalFont info)
        {
            if (this != info)
            {
                height_ = info.height_;
                width_ = info.width_;
                escapement_ = info.escapement_;
                orientation_ = info.orientation_;
                weight_ = info.weight_;
                isItalic_ = info.isItalic_;
                hasUnderline_ = info.hasUnderline_;
                isStrikeOut_ = info.isStrikeOut_;
                charSet_ = info.charSet_;
                outputPrecision_ = info.outputPrecision_;
                clipPrecision_ = info.clipPrecision_;
                quality_ = info.quality_;
                pitch_ = info.pitch_;
                family_ = info.family_;
                name_ = info.name_;
            }
            return this;
        }
    }
}
