/*
 * Base for the digital and analog driver installers. It adds the driver message prefix and a
 * nullable board status, which InstallManager sets to Disabled when any recognized board is
 * disabled. Both driver classes treat a disabled status as a reason to set the driver up again,
 * even when its version is current.
 */
using Ixtevik.Install.Common;



namespace Ixtevik.Install.Install
{
    /// <summary>
    /// デジタル / アナログドライバのセットアップを扱う抽象クラス
    /// </summary>
    abstract class DriverInstaller : BaseInstaller
    {
        #region Const

        // メッセージの定義
        private static readonly string DRIVER_MESSAGE = "ドライバの";

        #endregion // Const



        #region Properties

        /// <summary>
        /// ドライバが無効の方式のものか否か (省略時はnull)
        /// </summary>
        public BoardStatus? BoardStatus
        {
            get
            {
                return boardStatus;
            }
            set
            {
                boardStatus = value;
            }
        }

        #endregion // Properties



        #region Override BaseInstaller

        /// <summary>
        /// メッセージの接頭辞を付加する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>接頭辞付加後のメッセージ</returns>
        public override string AddPrefixMessage(string message)
        {
            return DRIVER_MESSAGE + message;
        }

        #endregion // Override BaseInstaller



        #region Private Fields
        /// <summary>
        /// This stays null unless it is set; InstallManager only ever assigns Disabled.
        /// </summary>
        private BoardStatus? boardStatus;
        #endregion // Private Fields
    }
}
