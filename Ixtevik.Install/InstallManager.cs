/*
 * Drives the whole tuner installation. VerifyPlatform checks the OS and the capture boards and
 * fills the task list in a fixed order: digital driver, then the analog driver only when an analog
 * tuner is found, then runtime, then application. It must run first, because DoInstall only walks
 * that list. Install, or BeginInstall and EndInstall, run DoInstall on a pool thread. For each
 * installer, DoInstall checks for a conflicting product, skips or rejects a current one, asks
 * before updating an older application, runs the setup and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ixtevik.Install;
using Ixtevik.Install.Platform;
using Ixtevik.Install.Common;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Install;



namespace Ixtevik.Install
{
    /// <summary>
    /// チューナーのインストール / アンインストール / アップデートを管理するクラス
    /// </summary>
    class InstallManager
    {
        #region Fields
        /// <summary>
        /// This may be null; messages are then dropped and every confirmation counts as declined.
        /// </summary>
        private MessageManager messageManager;
        private List<BaseInstaller> taskList = new List<BaseInstaller>();
        /// <summary>
        /// Static and never reset here, so it stays true for the rest of the process once any step
        /// has installed something.
        /// </summary>
        public static bool rebootFlag = false;
        #endregion Fields


        #region Constructors
        /// <summary>
        /// インストールクラスの初期化を行う
        /// </summary>
        /// <param name="messageManager">メッセージ通知クラス</param>
        public InstallManager(MessageManager messageManager)
        {
            this.messageManager = messageManager;
        }

        #endregion Constructors



        #region Public methods
        /// <summary>
        /// インストール環境を確認する
        /// </summary>
        /// <returns>確認結果</returns>
        public bool VerifyPlatform()
        {
            // Requires a 32-bit process and a Windows version of at least 6.0.
            if (!OSChecker.IsVista())
            {
                NotifyError(MessageManager.UNSUPPORTED_OS_MESSAGE);
                return false;
            }

            // Maps each recognized supported board to its status; finding none stops here with an
            // error.
            Dictionary<BoardType, BoardStatus> boards
                    = BoardUtility.GetRecognizedBoard(ProductSettings.SupportedBoards);
            if (boards == null || boards.Count == 0)
            {
                NotifyError(MessageManager.NOT_EXIST_BOARD_MESSAGE);
                return false;
            }

            // デジタルドライバは必ずセットアップする
            DigtalDriverInstaller digtalDrvInstaller = new DigtalDriverInstaller();
            // If any recognized board is disabled, the digital driver is flagged. That makes its
            // ExistLatestVersion false, so it is set up again even when current.
            if (boards.ContainsValue(BoardStatus.Disabled))
            {
                digtalDrvInstaller.BoardStatus = BoardStatus.Disabled;
            }
            taskList.Add(digtalDrvInstaller);

            // アナログチューナーを認識できたら
            BoardType[] boardTypes = new BoardType[boards.Count];
            boards.Keys.CopyTo(boardTypes, 0);
            if (BoardUtility.ExistAnalogTuner(boardTypes))
            {
                AnalogDriverInstaller analogDrvInstaller = new AnalogDriverInstaller();
                // The same rule applies here: a disabled status on any recognized board flags the
                // analog driver too.
                if (boards.ContainsValue(BoardStatus.Disabled))
                {
                    analogDrvInstaller.BoardStatus = BoardStatus.Disabled;
                }
                taskList.Add(analogDrvInstaller);
            }

            // The runtime and the application always follow the drivers in this order.
            taskList.Add(new RuntimeInstaller());
            taskList.Add(new AppInstaller());
            // The list is not cleared, so calling this twice adds every task again.
            return true;
        }


        /// <summary>
        /// インストール
        /// </summary>
        /// <param name="msTimeout">処理を打ち切るまでの時間[ms]、負数を指定するとタイムアウトなし。</param>
        /// <returns>インストールに成功したかどうか</returns>
        public bool Install(int msTimeout)
        {
            // DoInstall starts in the background here, and the wait follows below.
            IAsyncResult result = BeginInstall(null);

            if (msTimeout < 0)
            {
                result.AsyncWaitHandle.WaitOne();
            }
            else
            {
                // Waits at most msTimeout milliseconds.
                result.AsyncWaitHandle.WaitOne(msTimeout, false);
            }

            // On timeout this returns false, while DoInstall keeps running in the background;
            // nothing here stops it.
            if (!result.IsCompleted)
            {
                // タイムアウト
                return false;
            }

            // Returns DoInstall's result, or rethrows an exception that DoInstall raised, as
            // EndInvoke does.
            return EndInstall(result);
        }


        /// <summary>
        /// インストールを非同期に開始する。
        /// </summary>
        /// <param name="callback">コールバック、不要な場合はnull</param>
        /// <returns>IAsyncResult</returns>
        /// <seealso cref="EndInstall"/>
        public IAsyncResult BeginInstall(AsyncCallback callback)
        {
            InstallDelegate func = new InstallDelegate(DoInstall);
            // Delegate BeginInvoke runs DoInstall on a thread-pool thread and calls the callback
            // when it ends; no state object is passed.
            return func.BeginInvoke(callback, null);
        }


        /// <summary>
        /// BeginInstallメソッドによるインストールの完了を待機して、完了した際に実行結果を取得する。
        /// </summary>
        /// <param name="ar">BeginInstall で返される IAsyncResult</param>
        /// <returns>Installメソッドによるインストールの実行結果</returns>
        /// <seealso cref="BeginInstall"/>
        public bool EndInstall(IAsyncResult ar)
        {
            if (ar == null)
            {
                return false;
            }

            // This works only with an IAsyncResult from BeginInstall, because the delegate is
            // recovered from the framework's AsyncResult. EndInvoke blocks until DoInstall
            // finishes.
            InstallDelegate func = (InstallDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
            return func.EndInvoke(ar);
        }
        #endregion // Public methods



        #region Private methods
        /// <summary>
        /// BeginInstallメソッドで呼び出すdelegateの型
        /// </summary>
        /// <returns>実行結果</returns>
        private delegate bool InstallDelegate();


        private bool DoInstall()
        {
            // An empty list, as before VerifyPlatform has run, falls through to return true
            // without doing anything.
            if (taskList == null)
            {
                return false;
            }

            bool result = false;
            bool exists;
            foreach (BaseInstaller installer in taskList)
            {
                // DriverInstaller covers both the digital and the analog driver classes.
                if (installer is AppInstaller)
                {
                    NotifyStatus(MessageManager.STARTUP_MESSAGE_FOR_APP);
                }
                else if (installer is DriverInstaller)
                {
                    NotifyStatus(MessageManager.STARTUP_MESSAGE_FOR_DRIVER);
                }
                else if (installer is RuntimeInstaller)
                {
                    NotifyStatus(MessageManager.STARTUP_MESSAGE_FOR_RUNTIME);
                }

                // Reset so that each installer's outcome starts from failure.
                result = false;

                // 対象のドライバ / アプリケーションと競合する製品がインストールされていないか検査
                exists = installer.ExistOtherProduct();
                // The flag is reused for each check; here it holds the conflict result.
                if (exists)
                {
                    NotifyStatus(installer.AddPrefixMessage(MessageManager.ERROR_MESSAGE));
                    NotifyError(installer.AddPrefixMessage(MessageManager.OTHER_EXIST_MESSAGE));
                    return false;
                }

                // For the drivers and the runtime, a current version skips the step silently; for
                // the application, it is an error that ends the run.
                exists = installer.ExistLatestVersion();
                if (exists)
                {
                    if (installer is AppInstaller)
                    {
                        NotifyStatus(installer.AddPrefixMessage(MessageManager.ERROR_MESSAGE));
                        NotifyError(installer.AddPrefixMessage(MessageManager.ALREADY_EXIST_MESSAGE));
                        return false;
                    }

                    // A skipped step also skips the pause at the end of the loop.
                    continue;
                }

                bool update = false;
                // Only the application is offered an update; an older driver or runtime is set up
                // with Install.
                if (installer is AppInstaller)
                {
                    exists = installer.ExistEarlierVersion();
                    if (exists)
                    {
                        // A declined dialog, or a missing MessageManager, ends the run with an
                        // error status.
                        result = Confirm(installer.AddPrefixMessage(MessageManager.UPDATE_OKCANCEL_MESSAGE));
                        if (result)
                        {
                            update = true;
                        }
                        else
                        {
                            NotifyStatus(installer.AddPrefixMessage(MessageManager.ERROR_MESSAGE));
                            return false;
                        }
                    }
                }

                if (update)
                {
                    result = installer.Update();
                }
                else
                {
                    result = installer.Install();
                }

                if (result)
                {
                    NotifyStatus(installer.AddPrefixMessage(MessageManager.FINISH_MESSAGE));
                    // Any successful step marks that a reboot is needed.
                    rebootFlag = true;
                }
                else 
                {
                    NotifyStatus(installer.AddPrefixMessage(MessageManager.ERROR_MESSAGE));
                    // The run stops at the first failure: later steps are not run, and earlier
                    // steps stay installed.
                    return false;
                }

                // グラフィックドライバの兼ね合い。
                // ドライバを正常に更新できずフリーズする場合を防ぐためにスリープする。
                Thread.Sleep(3000);
            }
            // Reached only when every step was installed or skipped.
            return true;
        }


        private void NotifyError(string message)
        {
            if (messageManager != null)
            {
                messageManager.NotifyError(message);
            }
        }


        private void NotifyStatus(string message)
        {
            if (messageManager != null)
            {
                messageManager.NotitfyStatus(message);
            }
        }


        private bool Confirm(string message)
        {
            if (messageManager != null)
            {
                return messageManager.Confirm(message);
            }
            // Without a MessageManager, nothing is confirmed.
            return false;
        }
        #endregion // Private methods
    }
}
