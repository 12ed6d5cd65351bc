/*
 * Carries the Plus VR menu settings: the TV system, the play option, a work path, a page count and
 * button colors keyed by button state. One constructor copies these from a native
 * SDVD_PVR_MENU_INFO, another sets defaults, and Assign overwrites one instance from another.
 */
using System.Collections.Generic;

namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// Plus VRメニュー情報
    /// </summary>
    public class PlusVrMenuInfo
    {
        // TV方式
        public TvSystemType tvSystem_;
        // 再生オプション
        public PlayOption playOption_;
        // ワークパス
        public string workPath_;
        // PVRのボタンの色
        public Dictionary<PlusVrButtonType, RascalTransparencyColor> color_;
        // ページ数
        public uint pageNumber_;



        /// <summary>
        /// The native pointer must stay valid for the whole call. The colors come from native slots
        /// 0, 1 and 2 and are stored under Normal, Active and Select.
        /// </summary>
        public unsafe PlusVrMenuInfo(SDVD_PVR_MENU_INFO* plusVrMenuInfo)
        {
            tvSystem_ = (TvSystemType) plusVrMenuInfo->tvSystem_;
            playOption_ = (PlayOption) plusVrMenuInfo->playOption_;
            workPath_ = new string(plusVrMenuInfo->workPath_);
            pageNumber_ = (uint) plusVrMenuInfo->pageNumber_;
            color_ = new Dictionary<PlusVrButtonType, RascalTransparencyColor>();
            color_.Add(PlusVrButtonType.Normal, new RascalTransparencyColor(&plusVrMenuInfo->color_[0]));
            color_.Add(PlusVrButtonType.Active, new RascalTransparencyColor(&plusVrMenuInfo->color_[1]));
            color_.Add(PlusVrButtonType.Select, new RascalTransparencyColor(&plusVrMenuInfo->color_[2]));
            return;
        }



        /// <summary>
        /// Plus VRメニュー情報クラスのコンストラクタ
        /// </summary>
        public PlusVrMenuInfo()
        {
            tvSystem_ = TvSystemType.None;
            playOption_ = PlayOption.ApplicationDefault;
            workPath_ = "";
            pageNumber_ = 0;
            color_ = new Dictionary<PlusVrButtonType, RascalTransparencyColor>();
        }



        /// <summary>
        /// The color dictionary is taken by reference, so afterwards both objects hold the same
        /// dictionary, and a color added to one appears in the other. Self-assignment is skipped,
        /// and the instance is returned for chaining.
        /// </summary>
        public virtual PlusVrMenuInfo Assign(PlusVrMenuInfo info)
        {
            if (this != info)
            {
                tvSystem_ = info.tvSystem_;
                playOption_ = info.playOption_;
                workPath_ = info.workPath_;
                color_ = info.color_;
                pageNumber_ = info.pageNumber_;
            }
            return this;
        }
    }
    #endregion
}
