/*
 * Sets up the application from a fixed folder and checks the installed application version, read
 * by VersionChecker, against ProductSettings.AppVersion. A different major version, or a build
 * outside 3000 to 3999, counts as a conflicting product. An equal or newer version counts as
 * latest, which InstallManager treats as an error for the application. An older version leads
 * InstallManager to ask the user and then call Update, which runs the setup with replace.iss.
 */
using System;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Platform;
using Ixtevik.Install.Common;



namespace Ixtevik.Install.Install
{
    /// <summary>
    /// アプリケーションのインストール, アンインストール, アップデート(上書きインストール)を扱うクラス
    /// </summary>
    class AppInstaller : BaseInstaller
    {
        #region Const

        /// <summary>
        /// This path is relative to the parent of the running program's folder; see
        /// BaseInstaller.GetSetupPath.
        /// </summary>
        private static readonly string APP_SETUP_PATH = @"Application\Vista\x86";

        // メッセージの定義
        private static readonly string APP_MESSAGE = "アプリケーションの";

        #endregion // Const



        #region Override BaseInstaller

        /// <summary>
        /// メッセージの接頭辞を付加する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>接頭辞付加後のメッセージ</returns>
        public override string AddPrefixMessage(string message)
        {
            // For example, ERROR_MESSAGE becomes "アプリケーションのインストールに失敗しました。".
            return APP_MESSAGE + message;
        }


        /// <summary>
        /// 競合するバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistOtherProduct()
        {
            // When no application is installed the result is null, so none of the three checks
            // fires and InstallManager runs a fresh Install.
            ProductVersion version = VersionChecker.GetAppVersion();
            if (version == null)
            {
                return false;
            }

            // メジャーバージョンが違う場合、もしくは、ビルド番号が3000~3999番台でない場合
            if (version.Mejor != ProductSettings.AppVersion.Mejor ||
                version.Build < 3000 ||
                version.Build >= 4000 )
            {
                // For example, with an expected major of 8, an installed 8.4.2950 and an installed
                // 9.0.3100 both count as conflicting, while 8.3.3500 does not.
                return true;
            }
            return false;
        }


        /// <summary>
        /// 最新バージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistLatestVersion()
        {
            ProductVersion version = VersionChecker.GetAppVersion();
            if (version == null)
            {
                return false;
            }

            // All four parts are compared, and the expected value built from "*-*-d4" has private
            // part 0. So an installed value with the same first three parts and a nonzero fourth
            // part also counts as latest.
            if (version.CompareTo(ProductSettings.AppVersion) >= 0)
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
            ProductVersion version = VersionChecker.GetAppVersion();
            if (version == null)
            {
                return false;
            }

            // An older version here makes InstallManager ask for confirmation and call Update
            // instead of Install.
            if (version.CompareTo(ProductSettings.AppVersion) < 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// アプリケーションのアンインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool UnInstall()
        {
            return SetupWithRemove(APP_SETUP_PATH);
        }


        /// <summary>
        /// アプリケーションのインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Install()
        {
            return Setup(APP_SETUP_PATH);
        }


        /// <summary>
        /// アプリケーションのアップデート
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Update()
        {
            return SetupWithReplace(APP_SETUP_PATH);
        }


        #endregion // Override BaseInstaller
    }
}
