/*
 * Describes one page of the Plus VR menu: its index, wait time, loop flag, title text and
 * position, page-turn button bitmaps and rectangles, background bitmap, and title button
 * rectangles grouped by how many buttons sit in a row. A page is filled from a native
 * SDVD_PVR_PAGE_INFO, from explicit values, or with empty defaults. Nested title, point and
 * rectangle objects are built by their own classes. Assign copies into those existing objects
 * instead of replacing them, so it relies on them being present.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// PVRページ情報
    /// </summary>
    public class PlusVrPageInfo
    {
        // ページ番号
        public uint pageIndex_;
        // 待機時間
        public int waitTime_;
        // ループ設定
        public bool isLoopAvailable_;
        // タイトル文字列情報
        public PlusVrTitleStringInfo titleInfo_;
        // タイトル文字列表示位置
        public RascalPoint titlePosition_;
        // 前ページボタン(オフ時)のビットマップ名
        public string prevButtonFaceBitmap_;
        // 前ページボタン(オン時)のビットマップ名
        public string prevButtonMackBitmap_;
        // 次ページボタン(オフ時)のビットマップ名
        public string nextButtonFaceBitmap_;
        // 次ページボタン(オン時)のビットマップ名
        public string nextButtonMackBitmap_;
        // 前ページボタンの表示位置
        public RascalRect prevButtonRect_;
        // 次ページボタンの表示位置
        public RascalRect nextButtonRect_;
        //タイトルボタンの座標 key:1行当たりのボタン数 value:ボタン1から順に座標情報が入る
        public Dictionary<uint, List<RascalRect>> titleButtonRect_;
        // バックグランドビットマップ
        public string backGroundBitmap_;
        // タイトルボタンの総数
        public uint titleButtonCount_;
        // 1ページ辺りの最大ボタン数
        static uint maxButtonCount_ = 6;

        /// <summary>
        /// Every value is read through the pointer, including raw byte offsets past the named
        /// members. The pointer must therefore address a complete native page structure for the
        /// whole call.
        /// </summary>
        public unsafe PlusVrPageInfo(SDVD_PVR_PAGE_INFO* nativeInfo)
        {
            pageIndex_ = (uint)nativeInfo->pageIndex_;
            waitTime_ = nativeInfo->waitTime_;
            // Only exactly 1 counts as looping; any other native value, including 2, gives false.
            isLoopAvailable_ = nativeInfo->loopOnOff_ == 1 ? true : false;
            titleInfo_ = new PlusVrTitleStringInfo(&nativeInfo->titleInfo_);
            titlePosition_ = new RascalPoint(&nativeInfo->titlePosition_);
            // Each bitmap name is copied into a managed string up to its terminating null, so
            // later changes to the native buffer do not reach it.
            prevButtonFaceBitmap_ = new string(nativeInfo->prevButtonFaceBitmap_);
            prevButtonMackBitmap_ = new string(nativeInfo->prevButtonMackBitmap_);
            nextButtonFaceBitmap_ = new string(nativeInfo->nextButtonFaceBitmap_);
            nextButtonMackBitmap_ = new string(nativeInfo->nextButtonMackBitmap_);
            prevButtonRect_ = new RascalRect(&nativeInfo->prevButtonPos_);
            nextButtonRect_ = new RascalRect(&nativeInfo->nextButtonPos_);
            backGroundBitmap_ = new string(nativeInfo->backGround_);
            titleButtonCount_ = (uint)nativeInfo->titleButtonCount_;
            // The dictionary starts empty, and the loop below adds one entry per row size.
            titleButtonRect_ = new Dictionary<uint, List<RascalRect>>();
            //1行当たりのボタン数別に座標情報の配列を初期化する
            // 各組は座標6個(16バイト×6)の後にボタン数(4バイト)が続く100バイト
            byte* buttonGroup = (byte*)nativeInfo + 1232;
            // The loop walks six groups, with the counter running 6, 5, 4, 3, 2, 1. The first
            // group in memory is stored under key 6 and the last under key 1.
            for (uint maxButtonCount = maxButtonCount_; maxButtonCount > 0; --maxButtonCount)
            {
                // The button count sits right after the six 16-byte rectangles, at byte 96 of the
                // group. Only that many rectangles are read: a count of 3 reads the rectangles at
                // bytes 0, 16 and 32 and ignores the other three.
                uint buttonCount = (uint)*(int*)(buttonGroup + 96);
                List<RascalRect> rectList = new List<RascalRect>();
                for (uint rectCount = 0; rectCount < buttonCount; ++rectCount)
                {
                    // Adding rectCount to a tagRECT pointer advances by whole rectangles, not by
                    // bytes.
                    rectList.Add(new RascalRect((tagRECT*)buttonGroup + rectCount));
                }
                // The key is the buttons per row, the loop counter, as the field's summary says.
                titleButtonRect_.Add(maxButtonCount, rectList);
                // The pointer always steps a full 100-byte group, whatever this group's button
                // count was, so the next iteration starts at the next row size.
                buttonGroup += 100;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pageIndex">ページ番号</param>
        /// <param name="waitTime">待機時間</param>
        /// <param name="isLoopAvailable">ループ設定</param>
        /// <param name="titleInfo">タイトル文字列</param>
        /// <param name="titlePosition">タイトル文字列情報</param>
        /// <param name="prevButtonFaceBitmap">前ページボタン(オフ時)のビットマップ名</param>
        /// <param name="prevButtonMackBitmap">前ページボタン(オン時)のビットマップ名</param>
        /// <param name="nextButtonFaceBitmap">次ページボタン(オフ時)のビットマップ名</param>
        /// <param name="nextButtonMackBitmap">次ページボタン(オン時)のビットマップ名</param>
        /// <param name="prevButtonRect">前ページボタンの表示位置</param>
        /// <param name="nextButtonRect">次ページボタンの表示位置</param>
        /// <param name="titleButtonRect">タイトルボタンの座標、 キー(int):1行あたりのボタン数 値(List):1ボタン目から順に座標情報</param>
        /// <param name="backGroundBitmap">バックグランドビットマップ</param>
        /// <param name="titleButtonCount">タイトルボタンの総数</param>
        public PlusVrPageInfo(uint pageIndex
                              , int waitTime
                              , [MarshalAs(UnmanagedType.U1)]bool isLoopAvailable
                              , PlusVrTitleStringInfo titleInfo
                              , RascalPoint titlePosition
                              , string prevButtonFaceBitmap
                              , string prevButtonMackBitmap
                              , string nextButtonFaceBitmap
                              , string nextButtonMackBitmap
                              , RascalRect prevButtonRect, RascalRect nextButtonRect
                              , Dictionary<uint, List<RascalRect>> titleButtonRect
                              , string backGroundBitmap
                              , uint titleButtonCount)
        {
            pageIndex_ = pageIndex;
            waitTime_ = waitTime;
            isLoopAvailable_ = isLoopAvailable;
            titleInfo_ = titleInfo;
            titlePosition_ = titlePosition;
            prevButtonFaceBitmap_ = prevButtonFaceBitmap;
            prevButtonMackBitmap_ = prevButtonMackBitmap;
            nextButtonFaceBitmap_ = nextButtonFaceBitmap;
            nextButtonMackBitmap_ = nextButtonMackBitmap;
            prevButtonRect_ = prevButtonRect; nextButtonRect_ = nextButtonRect;
            titleButtonRect_ = titleButtonRect;
            backGroundBitmap_ = backGroundBitmap;
            titleButtonCount_ = titleButtonCount;
            // The dictionary is copied, so later adds or removes on the caller's dictionary do not
            // change this page, but the rectangle lists inside it stay shared. A null argument
            // makes this copy throw ArgumentNullException.
            titleButtonRect_ = new Dictionary<uint, List<RascalRect>>(titleButtonRect);
        }


        
        /// <summary>
        /// プラスVRページ情報クラスのコンストラクタ
        /// </summary>
        public PlusVrPageInfo()
        {
            // The defaults give every reference field a non-null object. Assign needs this,
            // because it copies into titleInfo_, titlePosition_ and both button rectangles instead
            // of replacing them.
            pageIndex_ = 0;
            waitTime_ = 0;
            isLoopAvailable_ = false;
            titleInfo_ = new PlusVrTitleStringInfo();
            titlePosition_ = new RascalPoint(0, 0);
            string empty = "";
            prevButtonFaceBitmap_ = empty;
            prevButtonMackBitmap_ = empty;
            nextButtonFaceBitmap_ = empty;
            nextButtonMackBitmap_ = empty;
            prevButtonRect_ = new RascalRect(0, 0, 0, 0);
            nextButtonRect_ = new RascalRect(0, 0, 0, 0);
            titleButtonRect_ = new Dictionary<uint, List<RascalRect>>();
            backGroundBitmap_ = "";
            titleButtonCount_ = 0;
        }

        /// <summary>
        /// Nested objects are copied into the existing instances; the title button dictionary is
        /// copied as the constructor copies it, sharing the lists in it.
        /// </summary>
        public virtual PlusVrPageInfo Assign(PlusVrPageInfo info)
        {
            // Self-assignment is skipped, and a null info throws on its first field read.
            if (this != info)
            {
                pageIndex_ = info.pageIndex_;
                waitTime_ = info.waitTime_;
                isLoopAvailable_ = info.isLoopAvailable_;
                // These calls copy into this page's existing objects. They throw if the page was
                // built through the value constructor with a null title, position or rectangle.
                titleInfo_.Assign(info.titleInfo_);
                titlePosition_.Assign(info.titlePosition_);
                prevButtonFaceBitmap_ = info.prevButtonFaceBitmap_;
                prevButtonMackBitmap_ = info.prevButtonMackBitmap_;
                nextButtonFaceBitmap_ = info.nextButtonFaceBitmap_;
                nextButtonMackBitmap_ = info.nextButtonMackBitmap_;
                prevButtonRect_.Assign(info.prevButtonRect_);
                nextButtonRect_.Assign(info.nextButtonRect_);
                backGroundBitmap_ = info.backGroundBitmap_;
                titleButtonCount_ = info.titleButtonCount_;
                titleButtonRect_ = new Dictionary<uint, List<RascalRect>>(info.titleButtonRect_);
            }
            return this;
        }
    }
    #endregion
}
