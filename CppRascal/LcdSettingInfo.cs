/*
 * Holds four availability flags for LCD movie emphasis and saturation emphasis, each with a demo
 * counterpart. The internal constructor sets them once from one-byte booleans, and no shown code
 * changes them afterwards.
 */
using System.Runtime.InteropServices;

namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// LCD動画強調設定
    /// </summary>
    public class LcdSettingInfo
    {
        // 動画強調可能かどうか
        private bool isAvailableMovieEffector_;
        // 彩度強調可能かどうか
        private bool isAvailableSaturationEmphasis_;
        // 動画強調可能かどうか(Demo)
        private bool isAvailableMovieEffectorDemo_;
        // 彩度強調可能かどうか(Demo)
        private bool isAvailableSaturationEmphasisDemo_;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isAvailableMovieEffector">動画強調可能な場合は真</param>
        /// <param name="isAvailableSaturationEmphasis">彩度強調可能な場合は真</param>
        /// <param name="isAvailableMovieEffectorDemo">動画強調可能な場合は真(Demo)</param>
        /// <param name="isAvailableSaturationEmphasisDemo">彩度強調可能な場合は真(Demo)</param>
        internal LcdSettingInfo([MarshalAs(UnmanagedType.U1)]bool isAvailableMovieEffector,
            [MarshalAs(UnmanagedType.U1)]bool isAvailableSaturationEmphasis,
            [MarshalAs(UnmanagedType.U1)]bool isAvailableMovieEffectorDemo,
            [MarshalAs(UnmanagedType.U1)]bool isAvailableSaturationEmphasisDemo)
        {
            // The flags are stored in declaration order: movie, saturation, then the two demo
            // flags. All four are bool, so swapping arguments at a call site compiles and silently
            // swaps their meanings.
            isAvailableMovieEffector_ = isAvailableMovieEffector;
            isAvailableSaturationEmphasis_ = isAvailableSaturationEmphasis;
            isAvailableMovieEffectorDemo_ = isAvailableMovieEffectorDemo;
            isAvailableSaturationEmphasisDemo_ = isAvailableSaturationEmphasisDemo;
        }
    }
    #endregion
}
