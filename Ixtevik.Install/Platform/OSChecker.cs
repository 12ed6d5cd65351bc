using System;
using Microsoft.Win32;



namespace Ixtevik.Install.Platform
{
    /// <summary>
    /// Windowsバージョンを判定するクラス
    /// </summary>
    class OSChecker
    {
        #region Public Methods

        /// <summary>
        /// OSか判定する。
        /// </summary>
        /// <remarks>
        /// マイナーバージョン0はVISTA, 1はXPは誤判定。なお、2は2003 Server)
        /// </remarks>
        /// <returns>Vistaかどうか</returns>
        public static bool IsVista()
        {
            // Version 6.0 is a floor, not an exact match, so later versions also pass.
            OperatingSystem vistaOS = new OperatingSystem(PlatformID.Win32NT, new Version(6, 0));
            return IsSupportedOS(vistaOS) && Is32BitOS();
        }


        /// <summary>
        /// OSか判定する。
        /// </summary>
        /// <remarks>
        /// マイナーバージョン0はVISTA, 1はXPは誤判定。なお、2は2003 Server)
        /// </remarks>
        /// <returns>XPかどうか</returns>
        public static bool IsXP()
        {
            // Also a floor: any Win32NT version from 5.1 on passes.
            OperatingSystem xp = new OperatingSystem(PlatformID.Win32NT, new Version(5, 1));
            return IsSupportedOS(xp) && Is32BitOS();
        }

        #endregion



        #region Private Methods

        /// <summary>
        /// 対応OSか判定する。
        /// </summary>
        /// <param name="targetOS">基準とするOSバージョン</param>
        /// <returns>基準とするOSと同一かどうか</returns>
        private static bool IsSupportedOS(OperatingSystem targetOS)
        {
            if (targetOS == null)
            {
                return false;
            }

            OperatingSystem currentOS = Environment.OSVersion;
            if (currentOS.Platform != targetOS.Platform)
            {
                return false;
            }

            // The minor counts only when the majors are equal, so for a target of 5.1 the current
            // 6.0 passes.
            if (currentOS.Version.Major < targetOS.Version.Major)
            {
                return false;
            }

            if (currentOS.Version.Major == targetOS.Version.Major && currentOS.Version.Minor < targetOS.Version.Minor)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// OSが32Bit版かどうか判定する
        /// </summary>
        /// <returns>32Bit版かどうか</returns>
        private static bool Is32BitOS()
        {
            // 32Bit版であれば、IntPtrにintを代入したサイズは、4Byteである
            if (IntPtr.Size == 4)
            {
                // IntPtr.Size reports the width of the running process, so a 32-bit process on a
                // 64-bit OS also returns true here.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion // Private Methods
    }
}
