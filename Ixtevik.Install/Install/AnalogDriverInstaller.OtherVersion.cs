/*
 * Specializes the digital driver installer for the analog driver. The version checks compare the
 * installed analog driver version from VersionChecker against ProductSettings.AnalogDrvVersion.
 * Install, update and uninstall each pass the analog setup folder to the inherited Setup,
 * SetupWithReplace or SetupWithRemove helper. Log messages are given the analog driver prefix.
 */
using System;
using System.Windows.Forms;
using Ixtevik.Install.Common;
using Ixtevik.Install.Logger;
using Ixtevik.Install.Platform;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Utility;

namespace Ixtevik.Install.Install
{
    /// <summary>
    /// アナログドライバ
    /// </summary>
    class AnalogDriverInstaller : DigtalDriverInstaller
    {
        /// <summary>
        /// アナログドライバのパス
        /// </summary>
        private static readonly string DRIVER_SETUP_PATH = @"Driver\ATV\x86";
        /// <summary>
        /// アナログドライバのログ表示名
        /// </summary>
        private static readonly string DRIVER_MESSAGE = "アナログドライバの";

        /// <summary>
        /// 最新版の判定
        /// </summary>
        /// <returns></returns>
        public override bool ExistLatestVersion()
        {
            ProductVersion installVersion = VersionChecker.GetAnalogDriverVersion();
            // With no installed version, both this method and ExistEarlierVersion return false, so
            // neither latest nor earlier is reported.
            if (installVersion == null)
            {
                return false;
            }

            // An equal or newer version counts as latest only when the inherited device status is
            // Active; for example, a newer version on a device that is not Active returns false.
            if (installVersion.CompareTo(ProductSettings.AnalogDrvVersion) >= 0)
            {
                if (status != DeviceStatus.Active)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 旧版の判定
        /// </summary>
        /// <returns></returns>
        public override bool ExistEarlierVersion()
        {
            ProductVersion installVersion = VersionChecker.GetAnalogDriverVersion();
            if (installVersion == null)
            {
                return false;
            }

            // Only strictly older versions match, and an equal version returns false here. Because
            // ExistLatestVersion tests >= 0, the two checks can never both return true.
            if (installVersion.CompareTo(ProductSettings.AnalogDrvVersion) < 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// アンインストール
        /// </summary>
        /// <returns></returns>
        public override bool UnInstall()
        {
            return SetupWithRemove(DRIVER_SETUP_PATH);
        }

        /// <summary>
        /// インストール
        /// </summary>
        /// <returns></returns>
        public override bool Install()
        {
            return Setup(DRIVER_SETUP_PATH);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public override bool Update()
        {
            return SetupWithReplace(DRIVER_SETUP_PATH);
        }

        /// <summary>
        /// ログのプレフィックスを付与したメッセージを作成します
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public override string AddPrefixMessage(string message)
        {
            // The prefix is joined directly with no separator between it and the message.
            return DRIVER_MESSAGE + message;
        }
    }
}
