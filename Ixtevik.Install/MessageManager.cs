/*
 * Holds the fixed Japanese texts shown during setup and passes status, error and confirmation
 * messages to whatever handlers the GUI has attached to its three events. InstallManager prefixes
 * many texts with the component name through AddPrefixMessage, so the driver finish text becomes
 * "ドライバの" + FINISH_MESSAGE. Each notify method does nothing when no handler is attached, and only
 * an OK answer to a confirmation counts as yes.
 */
using System.Windows.Forms;



namespace Ixtevik.Install
{
    /// <summary>
    /// アプリケーション, ドライバ, ランタイムのセットアップのメッセージを通知するクラス
    /// </summary>
    class MessageManager
    {
        // 注意) 各文句の後の「、」はあえて略してある
        public static readonly string STARTUP_MESSAGE = "インストール中です・・・";
        /// <summary>
        /// Static readonly initializers run in text order, so STARTUP_MESSAGE above must stay
        /// declared before these three.
        /// </summary>
        public static readonly string STARTUP_MESSAGE_FOR_APP = "アプリケーションを" + STARTUP_MESSAGE;
        public static readonly string STARTUP_MESSAGE_FOR_DRIVER = "ドライバを" + STARTUP_MESSAGE;
        public static readonly string STARTUP_MESSAGE_FOR_RUNTIME = "ランタイムを" + STARTUP_MESSAGE;
        public static readonly string FINISH_MESSAGE = "インストールが完了しました。";
        public static readonly string ERROR_MESSAGE = "インストールに失敗しました。";
        public static readonly string ALREADY_EXIST_MESSAGE = "最新バージョンがすでにインストールされています。";
        public static readonly string OTHER_EXIST_MESSAGE = "競合するバージョンがインストールされています。";
        public static readonly string UPDATE_OKCANCEL_MESSAGE = "古いバージョンがインストールされています。\nアップデートを行いますか?";
        public static readonly string UNSUPPORTED_OS_MESSAGE = "インストールを実行できません。\nこのOSには対応していません。";
        public static readonly string NOT_EXIST_BOARD_MESSAGE = "インストールが実行できません。\nキャプチャーボードが見つかりません。";
        public static readonly string ALL_ABORT_MESSAGE = "インストールが失敗、または中止されました。";
        public static readonly string ALL_FINISH_MESSAGE = "すべてのインストールが完了しました。";
        public static readonly string REBOOT_OKCANCEL_MESSAGE = "OSの再起動が必要です。再起動を行いますか?";



        #region For GUI Application

        public delegate bool StatusNotifiedDelegate(string message);
        /// <summary>
        /// NotitfyStatus ignores the bool that the handler returns.
        /// </summary>
        public event StatusNotifiedDelegate StatusNotified;


        public delegate DialogResult ConfirmRequiredDelegate(string message);
        /// <summary>
        /// Only DialogResult.OK from this handler counts as yes.
        /// </summary>
        public event ConfirmRequiredDelegate ConfirmRequired;


        public delegate DialogResult ErrorNotifiedDelegate(string message);
        /// <summary>
        /// NotifyError ignores the DialogResult that the handler returns.
        /// </summary>
        public event ErrorNotifiedDelegate ErrorNotified;


        public void NotitfyStatus(string message)
        {
            if (StatusNotified != null)
            {
                // Handlers run on the caller's thread. During an install that is the pool thread
                // running DoInstall, so handlers that touch controls run off the UI thread.
                StatusNotified(message);
            }
        }


        public void NotifyError(string message)
        {
            if (ErrorNotified != null)
            {
                ErrorNotified(message);
            }
        }


        public bool Confirm(string message)
        {
            // Starts as Cancel, so with no handler attached the answer is no.
            DialogResult result = DialogResult.Cancel;
            if (ConfirmRequired != null)
            {
                result = ConfirmRequired(message);
                if (result == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }



        #endregion
    }
}
