using System;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Common;
using Ixtevik.Install.Platform;



namespace Ixtevik.Install.Install
{
    /// <summary>
    /// アナログチューナーのドライバのインストール, アンインストール, アップデート(上書きインストール)を扱うクラス
    /// </summary>
    class AnalogDriverInstaller : DriverInstaller
    {
        #region Const
        /// <summary>
        /// Resolved against the parent of this program's directory.
        /// </summary>
        private static readonly string ANALOG_SETUP_PATH = @"Driver\ATV\Vista\x86";
        #endregion // Const


        #region Override BaseInstaller

        /// <summary>
        /// 競合するバージョンがインストールされているか
        /// </summary>
        /// <returns>インストールされているかどうか</returns>
        public override bool ExistOtherProduct()
        {
            ProductVersion version = VersionChecker.GetAnalogDriverVersion();
            if (version == null)
            {
                return false;
            }

            // メジャーバージョンが違う場合
            if (version.Mejor != ProductSettings.AnalogDrvVersion.Mejor)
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
            ProductVersion version = VersionChecker.GetAnalogDriverVersion();
            if (version == null)
            {
                return false;
            }

            // An equal or newer installed driver means this step is skipped without error.
            // A board reported as not active still counts as not latest, so the driver is installed
            // again.
            if (version.CompareTo(ProductSettings.AnalogDrvVersion) >= 0)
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
            ProductVersion version = VersionChecker.GetAnalogDriverVersion();
            if (version == null)
            {
                return false;
            }

            // Returns false when no version is found, so a fresh machine goes through Install
            // rather than Update.
            if (version.CompareTo(ProductSettings.AnalogDrvVersion) < 0)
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
            // The uninstall switch is added to the quiet-mode arguments.
            return SetupWithRemove(ANALOG_SETUP_PATH);
        }


        /// <summary>
        /// ドライバのインストール
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Install()
        {
            return Setup(ANALOG_SETUP_PATH);
        }


        /// <summary>
        /// ドライバのアップデート
        /// </summary>
        /// <returns>実行結果</returns>
        public override bool Update()
        {
            // Uses replace.iss as the response file.
            return SetupWithReplace(ANALOG_SETUP_PATH);
        }


        #endregion // Override BaseInstaller
    }
}
