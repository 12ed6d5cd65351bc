using System;

namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// PVRタイトル情報
    /// </summary>
    public class PlusVrTitleInfo
    {
        // タイトル番号
        public uint titleIndex_;
        // タイトル文字列情報
        public PlusVrTitleStringInfo titleInfo_;
        // タイトルボタン(オフ時)のビットマップ名
        public string titleButtonFaceBitmap_;
        // タイトルボタン(オン時)のビットマップ名
        public string titleButtonMackBitmap_;

        public uint playTime_;
        public ValueType recordStartTime_;
        public ValueType recordEndTime_;

        /// <summary>
        /// The index, title info, bitmap names, play time and both record times are copied.
        /// </summary>
        public virtual PlusVrTitleInfo Assign(PlusVrTitleInfo info)
        {
            // 自己代入チェック
            if (this != info)
            {
                titleIndex_ = info.titleIndex_;
                // titleInfo_ is never set in this class, so it must be assigned before this call
                // or it throws.
                titleInfo_.Assign(info.titleInfo_);
                titleButtonFaceBitmap_ = info.titleButtonFaceBitmap_;
                titleButtonMackBitmap_ = info.titleButtonMackBitmap_;
                playTime_ = info.playTime_;
                recordStartTime_ = info.recordStartTime_;
                recordEndTime_ = info.recordEndTime_;
            }
            return this;
        }
    }
    #endregion
}
