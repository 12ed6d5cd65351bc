/*
 * Installs the runtime package from a fixed folder and compares the installed runtime version,
 * read by VersionChecker, with ProductSettings.RuntimeVersion. It never reports a conflicting
 * product. InstallManager therefore skips it when the installed version is equal or newer, and
 * otherwise calls Install. Update and UnInstall go through the same BaseInstaller helpers with an
 * extra argument.
 */
using System;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Platform;
using Ixtevik.Install.Common;



namespace Ixtevik.Install.Install
{
    /// <summary>
    /// ランタイムのインストール, アンインストール, アップデート(上書きインストール)を扱うクラス
    /// </summary>
    class RuntimeInstaller : BaseInstaller
    {
        #region Const

        /// <summary>
        /// This is public because BaseInstaller compares relative paths against this exact string.
        /// The match makes it choose vcredist_x86.exe and the runtime command line instead of
        /// setup.exe, so the helpers must be given this same string.
        /// </summary>
        public static readonly string RUNTIME_SETUP_PATH = @"Runtime\8.0.50727.762\x86";

        // メッセージの定義
        private static readonly string RUNTIME_MESSAGE = "ランタイムの";

        #endregion // Const



        #region Override BaseInstaller

        /// <summary>
        /// メッセージの接頭辞を付加する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>接頭辞付加後のメッセージ</returns>
        public override string AddPrefixMessage(string message)
        {
            return RUNTIME_MESSAGE + message;
        }


        /// <summary>
        /// 競合するバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistOtherProduct()
        {
            // There is no conflict check, so InstallManager never stops at this installer for a
            // competing product.
            return false;
        }


        /// <summary>
        /// 最新バージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistLatestVersion()
        {
            // When VersionChecker finds no runtime, the result is null, so both checks are false
            // and InstallManager installs it.
            ProductVersion version = VersionChecker.GetRuntimeVersion();
            if (version == null)
            {
                return false;
            }

            if (version.CompareTo(ProductSettings.RuntimeVersion) >= 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 古いバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistEarlierVersion()
        {
            ProductVersion version = VersionChecker.GetRuntimeVersion();
            if (version == null)
            {
                return false;
            }

            if (version.CompareTo(ProductSettings.RuntimeVersion) < 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// ランタイムのアンインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool UnInstall()
        {
            return SetupWithRemove(RUNTIME_SETUP_PATH);
        }


        /// <summary>
        /// ランタイムのインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Install()
        {
            // Setup passes no answer file for this folder, only the runtime command line.
            return Setup(RUNTIME_SETUP_PATH);
        }


        /// <summary>
        /// ランタイムのアップデート
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Update()
        {
            // Appends an /f1 argument naming replace.iss in the runtime folder to the runtime
            // command line.
            return SetupWithReplace(RUNTIME_SETUP_PATH);
        }


        #endregion // Override BaseInstaller
    }
}
