/*
 * Runs a vendor setup program silently for one component and reports success as a bool. Subclasses
 * pass a folder path relative to the parent of the running program's folder. Setup resolves the
 * executable with GetSetupPath, copies that whole folder into a fresh subfolder of the Windows
 * Temp folder, and starts the copy with silent-mode arguments plus an answer file or an extra
 * switch. It then waits up to two minutes, judges the exit code and deletes the temp copy.
 * GetSetupPath writes the static SETUP_NAME that CopyToTempDir then reads, so the path must be
 * resolved before copying, and all instances share that name.
 */
using System;
using System.Diagnostics;
using System.IO;



namespace Ixtevik.Install.Install
{
    /// <summary>
    /// アプリケーションとドライバのセットアップ共通設定クラス
    /// </summary>
    abstract class BaseInstaller
    {
        #region Const
        // setupファイル
        private static string SETUP_NAME = "";
        /// <summary>
        /// GetSetupPath chooses this name for every folder except the runtime one, which gets
        /// RUNTIME_SETUP_NAME.
        /// </summary>
        private static readonly string DRIVER_APP_SETUP_NAME = "setup.exe";
        private static readonly string RUNTIME_SETUP_NAME = "vcredist_x86.exe"; // ランタイム実行ファイル名

        // インストール時のコマンド
        private static readonly string SETUP_COMMAND = @"/s /f2""C:\WINDOWS\Temp\setup.log""";
        /// <summary>
        /// Used in place of SETUP_COMMAND, not in addition to it, whenever the runtime folder is
        /// set up.
        /// </summary>
        private static readonly string RUNTIME_SETUP_COMMAND = @"/q:a /c:""VCREDI~3.EXE /q:a /c:""""msiexec /i vcredist.msi /qn /l*v C:\Windows\Temp\vcredist_x86.log""""""";

        // セットアップ終了待ち受け時間
        private static readonly int LAUNCH_WAIT_TIME = 120000;
        #endregion // Const



        #region Private Fields
        /// <summary>
        /// Holds the running setup process. While it is non-null and has not exited, a further
        /// Setup call on the same instance returns false; the finally block in Setup clears it
        /// again.
        /// </summary>
        private Process proc;
        #endregion // Private Fields



        #region Public Methods

        /// <summary>
        /// アプリケーション / ドライバのインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public abstract bool Install();


        /// <summary>
        /// アプリケーション / ドライバのアンインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public abstract bool UnInstall();


        /// <summary>
        /// アプリケーション / ドライバのアップデート
        /// </summary>
        /// <returns>実行結果</returns>
        public abstract bool Update();


        /// <summary>
        /// 競合するバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public abstract bool ExistOtherProduct();


        /// <summary>
        /// 最新バージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public abstract bool ExistLatestVersion();


        /// <summary>
        /// 古いバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public abstract bool ExistEarlierVersion();


        /// <summary>
        /// メッセージの接頭辞を付加する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>接頭辞付加後のメッセージ</returns>
        public abstract string AddPrefixMessage(string message);

        #endregion



        #region Protected Methods

        /// <summary>
        /// アプリケーション / ドライバのアンインストール
        /// </summary>
        /// <param name="relatedPath">Setup.exeの設置されている場所、ドライブ文字から相対的に</param>
        /// <returns>実行結果</returns>
        protected bool SetupWithRemove(string relatedPath)
        {
            string setupPath = GetSetupPath(relatedPath);

            // The uninstall switch is appended after the silent-mode arguments, and no answer file
            // is passed.
            return Setup(relatedPath, @"/uninst");
        }


        /// <summary>
        /// アプリケーション / ドライバのアップデート
        /// </summary>
        /// <param name="relatedPath">Setup.exeの設置されている場所、ドライブ文字から相対的に</param>
        /// <returns>実行結果</returns>
        protected bool SetupWithReplace(string relatedPath)
        {
            string setupPath = GetSetupPath(relatedPath);

            // The answer file comes from the original setup folder, not from the temp copy. For
            // example, for the digital driver it is <base>\Driver\DTV\Vista\x86\replace.iss.
            return Setup(relatedPath, @"/f1""" + GetISSPath(setupPath, "replace.iss") + @"""");
        }


        /// <summary>
        /// アプリケーション / ドライバのインストール
        /// </summary>
        /// <param name="relatedPath">Setup.exeの設置されている場所、ドライブ文字から相対的に</param>
        /// <returns>実行結果</returns>
        protected bool Setup(string relatedPath)
        {
            string setupPath = GetSetupPath(relatedPath);

            // The runtime folder gets no answer file; every other folder passes setup.iss, which
            // sits beside its setup.exe.
            if (relatedPath != RuntimeInstaller.RUNTIME_SETUP_PATH)
            {
                return Setup(relatedPath, @"/f1""" + GetISSPath(setupPath, @"setup.iss") + @"""");
            }
            else
            {
                return Setup(relatedPath, null);
            }
        }


        /// <summary>
        /// アプリケーション / ドライバのアップデート
        /// </summary>
        /// <param name="relatedPath">Setup.exeの設置されている場所、ドライブ文字から相対的に</param>
        /// <param name="extraCommand">追加で渡す引数</param>
        /// <returns>実行結果</returns>
        protected bool Setup(string relatedPath, string extraCommand)
        {
            // An earlier process that has ended is closed and dropped before a new one is started.
            if (proc != null)
            {
                if (!proc.HasExited)
                {
                    return false;
                }

                proc.Close();
                proc = null;
            }

            // Resolving the path here also sets SETUP_NAME, which CopyToTempDir appends to the
            // temp folder path it returns.
            string setupPath = GetSetupPath(relatedPath);
            if (!File.Exists(setupPath))
            {
                return false;
            }

            // This is null when copying failed.
            string tmpPath = CopyToTempDir(setupPath);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(tmpPath);
                // ランタイムのインストールの場合、特定のコマンドラインオプションが必要なので記述に違いが出る
                if (relatedPath != RuntimeInstaller.RUNTIME_SETUP_PATH)
                {
                    info.Arguments = SETUP_COMMAND;
                }
                else
                {
                    info.Arguments = RUNTIME_SETUP_COMMAND;
                }

                // For example, a plain install ends with SETUP_COMMAND, a space, and /f1 followed
                // by the quoted path of setup.iss.
                if (extraCommand != null)
                {
                    info.Arguments = info.Arguments + " " + extraCommand;
                }

                proc = Process.Start(info);
                if (proc == null)
                {
                    return false;
                }

                // Checking HasExited first covers a setup that has already ended. Otherwise the
                // wait lasts at most LAUNCH_WAIT_TIME, 120000 ms or two minutes.
                if (proc.HasExited || proc.WaitForExit(LAUNCH_WAIT_TIME))
                {
                    // プロセスの終了コードが0以外かつ 0x80042000以外なら
                    // エラー終了と判定する
                    if ((proc.ExitCode != 0) && (proc.ExitCode != -2147213312))
                    {
                        proc.Close();
                        return false;
                    }
                    proc.Close();
                    return true;
                }
                else
                {
                    // A setup still running after the wait limit is stopped and counted as failed.
                    proc.Kill();
                    // Waits for the killed setup to let go of its files before the temp folder is
                    // removed.
                    proc.WaitForExit();
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception while starting the process, waiting for it or reading its exit
                // code counts as failure.
                return false;
            }
            finally
            {
                // This runs on every path, including the early returns, so the temp folder is
                // removed and the field is cleared for the next call.
                if (proc != null)
                {
                    proc.Dispose();
                    proc = null;
                }
                RemoveFromTempDir(tmpPath);
            }
        }


        /// <summary>
        /// セットアップファイルをテンポラリフォルダへ移動する
        /// </summary>
        /// <param name="setupPath">セットアップファイルのパス</param>
        /// <returns>テンポラリフォルダに移動したセットアップファイルのパス（移動できなかった場合はnull）</returns>
        private string CopyToTempDir(string setupPath)
        {
            if (setupPath == null)
            {
                return null;
            }

            // Temporaryのパスを探すが、なぜかSystem32の中にあるTemporaryが見つからないときがあるので、
            // その場合は親ディレクトリ(Windows)のTemporaryを取得する
            string tempPath = Environment.SystemDirectory + @"\..\Temp";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            // 同じファイルへ同時にアクセスしないように
            // Tempフォルダにサブディレクトリを作成してセットアップ対象をコピー
            tempPath = tempPath + @"\" + Environment.TickCount + @"\";
            // For example, this gives ...\Temp\123456\. The trailing backslash lets SETUP_NAME be
            // appended directly to form the copied file's path.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            try
            {
                // セットアップファイル/ドライバファイルのあるディレクトリパスを取得
                string setupDir = Path.GetDirectoryName(setupPath);

                // ファイルパスのリストを取得
                string[] setup = Directory.GetFiles(setupDir, "*", SearchOption.AllDirectories);

                // setup, driverが置いてあるフォルダに
                foreach (string file in setup)
                {
                    // Each file starts from the temp folder itself.
                    string dest = String.Copy(tempPath);
                    string dir = Path.GetDirectoryName(file);
                    // A file in a subfolder has a directory string that extends setupDir and so
                    // compares greater. Its relative part is appended and that folder is created,
                    // so setupDir\sys\a.sys lands in the temp folder's sys subfolder. Files
                    // directly in setupDir go to the temp folder itself.
                    if (setupDir.CompareTo(dir) < 0)
                    {
                        dest += dir.Replace(setupDir + @"\", "");
                        Directory.CreateDirectory(dest);
                    }
                    // Overwrites any file of the same name that is already there.
                    File.Copy(file, dest + @"\" + Path.GetFileName(file), true);
                }
            }
            catch (Exception)
            {
                // コピー中にエラーが起きた場合はテンポラリをリムーブしておく
                RemoveFromTempDir(tempPath + SETUP_NAME);
                // Passing tempPath + SETUP_NAME deletes the whole temp subfolder, because
                // RemoveFromTempDir deletes the folder that contains the path it is given.
                return null;
            }

            // The folder of this returned path is the one that RemoveFromTempDir deletes after the
            // setup has run.
            return tempPath + SETUP_NAME;
        }


        /// <summary>
        /// セットアップファイルをテンポラリフォルダから削除する
        /// </summary>
        /// <param name="setupPath">セットアップファイルのパス</param>
        /// <returns>実行結果</returns>
        private bool RemoveFromTempDir(string setupPath)
        {
            if (setupPath == null)
            {
                return false;
            }

            // Deletes the folder that contains the file, with all its content. A folder that is
            // already missing counts as success.
            string dirPath = Path.GetDirectoryName(setupPath);
            if (Directory.Exists(dirPath))
            {
                try
                {
                    Directory.Delete(dirPath, true);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// セットアップファイル(Setup.exe を想定)のパスを取得
        /// </summary>
        /// <param name="relatedPath">Setup.exeの設置されている場所、ドライブ文字から相対的に</param>
        /// <returns>セットアップファイルのパス</returns>
        private string GetSetupPath(string relatedPath)
        {
            // 起動したプログラムのコマンドライン引数, 0番目は自分自身のフルパス
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is taken as the running program's own path.
            FileInfo fileinfo = new FileInfo(args[0]);
            // For example, a program at D:\Menu\Install.exe gives D:\Menu\.., so the application
            // setup resolves to D:\Menu\..\Application\Vista\x86\setup.exe.
            string basedDir = Path.Combine(fileinfo.DirectoryName, @"..");
            string setupDir = (Path.Combine(basedDir, relatedPath));

            if (relatedPath != RuntimeInstaller.RUNTIME_SETUP_PATH)
            {
                // This is shared static state: the name set here holds until any installer calls
                // GetSetupPath again.
                SETUP_NAME = DRIVER_APP_SETUP_NAME;
            }
            else
            {
                SETUP_NAME = RUNTIME_SETUP_NAME;
            }

            return Path.Combine(setupDir, SETUP_NAME);
        }


        /// <summary>
        /// issファイルのパスを取得
        /// </summary>
        /// <param name="setupPath">セットアップファイルのパス</param>
        /// <param name="issName">issファイル名</param>
        /// <returns>issファイルのパス</returns>
        private string GetISSPath(string setupPath, string issName)
        {
            // The .iss file is looked up in the same folder as the setup file.
            FileInfo fileinfo = new FileInfo(setupPath);
            return Path.Combine(fileinfo.DirectoryName, issName);
        }
        #endregion // Private Methods



        #region Constructors
        protected BaseInstaller() { }
        #endregion // Constructors



    }
}
