/*
 * Holds the title text for a Plus VR page together with its font and color. It is filled from a
 * native SDVD_PVR_TITLE_STR_INFO, or left with the field initializers' empty font, color and text.
 */
namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// PVRタイトル文字列情報
    /// </summary>
    public class PlusVrTitleStringInfo
    {
        // フォント情報
        public RascalFont font_ = new RascalFont();

        //カラー情報
        public RascalColor color_ = new RascalColor();

        // 表示文字列
        public string title_ = "";



        public unsafe PlusVrTitleStringInfo(SDVD_PVR_TITLE_STR_INFO* nativeInfo)
        {
            font_ = new RascalFont(&nativeInfo->font_);
            color_ = new RascalColor(&nativeInfo->color_);
            title_ = new string(nativeInfo->title_);
        }



        /// <summary>
        /// プラスVRタイトル文字列情報クラスのコンストラクタ
        /// </summary>
        public PlusVrTitleStringInfo()
        {

        }

        /// <summary>
        /// The font and color are copied into this object's existing instances rather than shared.
        /// The title string reference is taken as it is.
        /// </summary>
        public virtual PlusVrTitleStringInfo Assign(PlusVrTitleStringInfo info)
        {
            if (this != info)
            {
                font_.Assign(info.font_);
                color_.Assign(info.color_);
                title_ = info.title_;
            }
            return this;
        }

    }
    #endregion
}
