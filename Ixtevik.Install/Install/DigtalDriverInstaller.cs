using System;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Common;
using Ixtevik.Install.Platform;



namespace Ixtevik.Install.Install
{
    /// <summary>
    /// デジタルチューナーのドライバのインストール, アンインストール, アップデート(上書きインストール)を扱うクラス
    /// </summary>
    class DigtalDriverInstaller : DriverInstaller
    {
        #region Const
        /// <summary>
        /// Resolved against the parent of this program's directory.
        /// </summary>
        private static readonly string DIGITAL_SETUP_PATH = @"Driver\DTV\Vista\x86";
        #endregion // Const


        #region Override BaseInstaller

        /// <summary>
        /// 競合するバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistOtherProduct()
        {
            ProductVersion version = VersionChecker.GetDigitalDriverVersion();
            if (version == null)
            {
                return false;
            }

            // メジャーバージョンが違う場合
            if (version.Mejor != ProductSettings.DigitalDrvVersion.Mejor)
            {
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
            ProductVersion version = VersionChecker.GetDigitalDriverVersion();
            if (version == null)
            {
                return false;
            }

            // An equal or newer driver counts as latest; InstallManager then skips this driver
            // without error.
            // A board reported as not active still counts as not latest, so the driver is installed
            // again.
            if (version.CompareTo(ProductSettings.DigitalDrvVersion) >= 0)
            {
                return BoardStatus == null || BoardStatus == Common.BoardStatus.Active;
            }
            return false;
        }


        /// <summary>
        /// 古いバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistEarlierVersion()
        {
            ProductVersion version = VersionChecker.GetDigitalDriverVersion();
            if (version == null)
            {
                return false;
            }

            // This is the strict complement of ExistLatestVersion whenever a version was found;
            // both return false when the version is null.
            if (version.CompareTo(ProductSettings.DigitalDrvVersion) < 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// ドライバのアンインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool UnInstall()
        {
            // Runs the setup with the uninstall switch appended to the quiet-mode arguments.
            return SetupWithRemove(DIGITAL_SETUP_PATH);
        }


        /// <summary>
        /// ドライバのインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Install()
        {
            return Setup(DIGITAL_SETUP_PATH);
        }


        /// <summary>
        /// ドライバのアップデート
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Update()
        {
            // Uses replace.iss from the source folder as the response file.
            return SetupWithReplace(DIGITAL_SETUP_PATH);
        }


        #endregion // Override BaseInstaller
    }
}
