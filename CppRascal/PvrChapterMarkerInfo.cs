/*
 * Holds chapter marker data: the marker bitmap's width and height, how many markers remain, and
 * the normal and minimum byte intervals between insertion points. The internal constructor copies
 * these from a native SDVD_PVR_CHAPTER_MAKER_INFO, the public constructor zeroes all five, and
 * Assign copies field by field.
 */
using System;
namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// チャプターマーカー情報クラス
    /// </summary>
    public class PvrChapterMarkerInfo
    {
        // チャプターマーカービットマップの幅
        public uint horizontalResolution_;
        // チャプターマーカービットマップの高さ
        public uint verticalResolution_;
        // 残りのチャプターマーカー数
        public uint remainNumber_;
        // チャプターマーカー挿入ポイント間隔(バイト)
        public Int64 intervalBytes_;
        // 最小チャプターマーカー挿入ポイント間隔(バイト)
        public Int64 minimumInterval_;


        internal unsafe PvrChapterMarkerInfo(SDVD_PVR_CHAPTER_MAKER_INFO* src)
        {
            // The three counts are cast to uint, while the two intervals stay signed 64-bit. If
            // the native counts are signed ints, a negative value wraps in the default unchecked
            // context, so -1 becomes 4294967295.
            horizontalResolution_ = (uint)src->horizontalResolution_;
            verticalResolution_ = (uint)src->verticalResolution_;
            remainNumber_ = (uint)src->remainNumber_;
            intervalBytes_ = src->intervalBytes_;
            minimumInterval_ = src->minimumInterval_;
            return;
        }
    

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PvrChapterMarkerInfo()
        {
            horizontalResolution_ = 0;
            verticalResolution_ = 0;
            remainNumber_ = 0;
            intervalBytes_ = 0;
            minimumInterval_ = 0;
        }


        /// <summary>
        /// Assign is internal like the native constructor. It copies all five values, skips
        /// self-assignment, and returns this so calls can be chained.
        /// </summary>
        internal virtual PvrChapterMarkerInfo Assign(PvrChapterMarkerInfo info)
        {
            if (this != info)
            {
                horizontalResolution_ = info.horizontalResolution_;
                verticalResolution_ = info.verticalResolution_;
                remainNumber_ = info.remainNumber_;
                intervalBytes_ = info.intervalBytes_;
                minimumInterval_ = info.minimumInterval_;
            }
            return this;
        }
  
    }
    #endregion
}
