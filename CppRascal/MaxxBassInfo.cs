using System.Runtime.InteropServices;
namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// MAXX Bass設定
    /// </summary>
    public class MaxxBassInfo
    {
        // MAXX Bass イネーブル
        private bool isEnable_;
        // スピーカー設定
        private SpeakerType speakerType_;
        // 増幅レベル
        private float level_;
        // カットオフ周波数
        private float cutOffFrequency_;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isEnable">MAXX Bass イネーブル</param>
        /// <param name="speakerType">スピーカー設定</param>
        /// <param name="level">増幅レベル</param>
        /// <param name="cutOffFrequency">カットオフ周波数(Hz)</param>
        public MaxxBassInfo([MarshalAs(UnmanagedType.U1)]bool isEnable, SpeakerType speakerType, float level, float cutOffFrequency)
        {
            isEnable_ = isEnable;
            speakerType_ = speakerType;
            level_ = level;
            cutOffFrequency_ = cutOffFrequency;
        }
    }
    #endregion
}
