/*
 * Installs, updates and removes the digital driver by handing one setup folder to the
 * BaseInstaller setup helpers. It chooses between those actions by comparing the installed driver
 * file's version with ProductSettings.DigitalDrvVersion. DriverInstaller adds the board status
 * that a caller stores through BoardStatus before asking ExistLatestVersion, and it answers false
 * to the other-product check.
 */
using System;
using Ixtevik.Install.Platform;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Common;

namespace Ixtevik.Install.Install
{
    /// <summary>
    /// ボードドライバのインストールの基底クラス
    /// </summary>
    abstract class DriverInstaller : BaseInstaller
    {//インストール可能なボードの状態
        /// <summary>ボードのステータス</summary>
        protected BoardStatus status;

        /// <summary>
        /// 確認したボードステータスを取得する。
        /// </summary>
        public BoardStatus BoardStatus
        {
            get { return this.status; }
            // ExistLatestVersion reads this value, so whatever is stored here at the time of that
            // call decides its result.
            set { this.status = value; }
        }
	    /// <summary>
	    /// 他製品が存在しているならTrue、してないならFalse。
        /// ドライバはこの機能を持たないことが運用にて決定され、
        /// falseを返す。
	    /// </summary>
	    /// <returns>
	    /// 他製品が存在しているならTrue、してないならFalse。
	    /// </returns>
        public override bool ExistOtherProduct()
        {
            // Driver installers never report another product, whatever is installed.
            return false;
        }
    }
	/// <summary>
	/// デジタルドライバのインストールを行うクラス
	/// </summary>
    class DigtalDriverInstaller : DriverInstaller
    {
        /// <summary>デジタルドライバセットアップのパス</summary>
        private static readonly string DRIVER_SETUP_PATH
            = @"Driver\DTV\x86";
        /// <summary>ドライバアップデートの警告メッセージ</summary>
        private static readonly string DRIVER_MESSAGE = "デジタルドライバの";
	    /// <summary>
	    /// メッセージにプレフィックスを付ける。
	    /// </summary>
	    /// <param name="message">メッセージ</param>
	    /// <returns>プレフィックスが付けられたメッセージ</returns>
	    public override string AddPrefixMessage(string message)
	    {
		    // A null message yields the prefix alone, since string concatenation treats null as
		    // empty.
		    return (DRIVER_MESSAGE + message);
	    }

	    /// <summary>
        /// プロダクトの最新バージョンが存在しているならTrue、できないならFalse
	    /// </summary>
	    /// <returns>
	    /// プロダクトがインストール可能なプラットフォームなら、
	    /// プロダクトの最新バージョンが存在しているならTrue、できないならFalse
	    /// </returns>
        public override bool ExistLatestVersion()
        {
            ProductVersion current = 
                VersionChecker.GetDigitalDriverVersion();

            // Null when the driver file is absent or its version cannot be read, so a missing
            // driver counts as neither latest nor earlier.
            if(current == null)
            {
                return false;
            }
            // An installed version equal to or above the required one counts as current.
            if(current.CompareTo(ProductSettings.DigitalDrvVersion) >= 0)
            {
                // Even then it counts only while the board status is Install; any other status
                // gives false.
                if(this.status != BoardStatus.Install)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
	    /// <summary>
	    /// 前バージョンが存在しているならTrue、できないならFalse
	    /// </summary>
	    /// <returns>
	    /// 前バージョンが存在しているならTrue、できないならFalse
	    /// </returns>
        public override bool ExistEarlierVersion()
        {
            ProductVersion current = 
                VersionChecker.GetDigitalDriverVersion();
            if (current == null)
            {
                return false;
            }

            // Strictly lower, so an equal version is reported only by ExistLatestVersion, and only
            // when the status allows it.
            if(current.CompareTo(ProductSettings.DigitalDrvVersion) < 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// アンインストールを行う
        /// </summary>
        /// <returns>成功ならTrue,失敗ならFalse</returns>
        public override bool UnInstall()
        {
            // All three operations pass the same setup folder and differ only in the BaseInstaller
            // helper they call.
            return SetupWithRemove(DRIVER_SETUP_PATH);
        }
        /// <summary>
        /// 新規インストールを行う
        /// </summary>
        /// <returns>成功ならTrue,失敗ならFalse</returns>
        public override bool Install()
        {
            return Setup(DRIVER_SETUP_PATH);
        }
        /// <summary>
        /// アップデートインストールを行う
        /// </summary>
        /// <returns>成功ならTrue,失敗ならFalse</returns>
        public override bool Update()
        {
            return this.SetupWithReplace(DRIVER_SETUP_PATH);
        }
    }
}
