/*
 * Finds the installed versions of the application, the analog and digital drivers and the runtime
 * library, each as a ProductVersion. Each public getter fills a static cache field on first use
 * and returns it afterwards. A null result is not cached, so a failed lookup is repeated on the
 * next call. The application version comes from a version file in the install folder named in a
 * registry key under HKEY_LOCAL_MACHINE, falling back to that key's Version value. Driver and
 * runtime versions come from the file versions of fixed files. Missing keys, missing files and
 * caught read errors end as null or empty values rather than exceptions.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.IO;
using Ixtevik.Install.Common;

namespace Ixtevik.Install.Platform
{
    /// <summary>
    /// バージョン確認を行うためのクラス。
    /// </summary>
    class VersionChecker
    {
        /// <summary>
        /// ProductVersion生成のためのコンストラクタ
        /// </summary>
        private VersionChecker()
        {
        }
        /// <summary>
        /// インストールされているアプリケーションのバージョンを取得する。
        /// </summary>
        /// <returns>＞取得できたプロダクトのバージョン</returns>
        public static ProductVersion GetAppVersion()
        {
            // Once non-null, the cached value is returned for the life of the process, so a
            // version installed later is not seen.
            if(appVersion == null)
            {
                // The version file is preferred; the registry value is read only if the file gives
                // null.
                appVersion = GetAppVersionFromFile();
                if(appVersion == null)
                {
                    appVersion = GetAppVersionFromRegistry();
                }
            }
            return appVersion;
        }
        /// <summary>
        /// インストールされているアナログドライバのバージョンを取得する。
        /// </summary>
        /// <returns>
        /// 取得できたドライバのバージョン
        /// </returns>
        public static ProductVersion GetAnalogDriverVersion()
        {
            if(analogDriverVersion == null)
            {
                // Cached like the application version; null while the driver file is missing.
                analogDriverVersion = GetDriverVersion(ANALOG_DRIVER_FILE);
            }
            return analogDriverVersion;
        }
        /// <summary>
        /// インストールされているデジタルドライバのバージョンを取得する。
        /// </summary>
        /// <returns>
        /// 取得できたドライバのバージョン
        /// </returns>
        public static ProductVersion GetDigitalDriverVersion()
        {
            if(digitalDriverVersion == null)
            {
                digitalDriverVersion = GetDriverVersion(DIGITAL_DRIVER_FILE);
            }
            return digitalDriverVersion;
        }	
        /// <summary>
        /// インストールされているランタイムのバージョンを取得する。
        /// </summary>
        /// <returns>
        /// 取得できたランタイムのバージョン
        /// </returns>
        public static ProductVersion GetRuntimeVersion()
        {
            if(runtimeVersion == null)
            {
                // Same caching; the runtime is looked up only at the fixed path built in
                // GetRuntimeFileVersion.
                runtimeVersion = GetRuntimeFileVersion(RUNTIME_FILE);
            }
            return runtimeVersion;
        }
        /// <summary>
        /// インストールされているアプリケーションのバージョンを取得する
        /// (バージョンファイルから取得する)
        /// </summary>
        /// <returns>バージョンファイルから取得されたプロダクトのバージョン</returns>
        private static ProductVersion GetAppVersionFromFile()
        {
            Hashtable data = null;

            // The return value is ignored; data stays null when the key is absent or cannot be
            // opened, which the test below covers.
            GetRegistryInfo(APP_KEY_NAME,out data);

            string strVer = string.Empty;
            string strAppPath = string.Empty;
            //アプリケーションのパスが取得できたら
            if(data != null && data[APP_APP_PATH] != null)
            {
                strAppPath = (string)data[APP_APP_PATH];
                // The version file is looked for directly in the folder named by the AppPath
                // value.
                string verPath = Path.Combine(strAppPath,APP_VERSION_FILE_NAME);
                //バージョンが記録されているファイルが存在したら開き、バージョン情報を取得する
                if(File.Exists(verPath))
                {
                    // Errors opening or reading the file are swallowed, leaving strVer empty.
                    try
                    {
                        using(Stream st = new FileStream(verPath,FileMode.Open,FileAccess.Read))
                        {
                            using(TextReader tr = new StreamReader(st))
                            {
                                // The pattern takes everything before the first dot, the text
                                // between the first two dots, and the text after the second dot up
                                // to any third dot. Because the negated class also matches spaces
                                // and line breaks, file text "v a.b.c" followed by a newline is
                                // matched whole, newline included.
                                Regex versionRegex = new Regex(APP_VERSION_PATTERN);
                                Match match = versionRegex.Match(tr.ReadToEnd());
                                if(match.Success)
                                {
                                    // Only the first match is used; a file with fewer than two
                                    // dots leaves strVer empty.
                                    strVer = match.Value;
                                }
                            }
                        }
                    }
                    catch
                    {}
                }
            }
            // Passed on even when empty; whatever ConvertFromString returns decides whether
            // GetAppVersion falls back to the registry.
            return ProductVersion.ConvertFromString(strVer,new VersionFormat(APP_VERSION_FORMAT));
        }
        /// <summary>
        /// インストールされているアプリケーションのバージョンを取得する
        /// (レジストリから取得する)
        /// </summary>
        /// <returns>レジストリから取得されたプロダクトのバージョン</returns>
        private static ProductVersion GetAppVersionFromRegistry()
        {
            Hashtable data = null;

            GetRegistryInfo(APP_KEY_NAME,out data);
            //取得できたバージョンレジストリの値を取得する
            string verionReg = null;
            // The value is used only when present, and it is cast as a string; a missing key or
            // value passes null to the conversion.
            if(data != null && data[APP_VERSION] != null)
            {
                verionReg = (string)data[APP_VERSION];
            }
            return ProductVersion.ConvertFromString(verionReg,new VersionFormat(APP_VERSION_FORMAT));
        }
        /// <summary>
        /// 引数で指定したドライバのバージョンを取得する
        /// </summary>
        /// <param name="driverName">
        /// ドライバ名
        /// </param>
        /// <returns>
        /// 取得したバージョン
        /// </returns>
        private static ProductVersion GetDriverVersion(string driverName)
        {
            if (driverName == null)
            {
                return null;
            }

            FileVersionInfo info = null;

            // The file is looked for as the System folder plus \drivers\ plus the name, for
            // example \drivers\pxdtvpci.sys for the digital driver.
            string driverPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            driverPath += "\\drivers\\";
            driverPath += driverName;
            GetVersionInfo(driverPath,out info);
            // Null when the file does not exist or its version info cannot be read.
            if(info == null)
            {
                return null;
            }
            // Commas in the file version string become dots, so a form like a,b,c,d becomes
            // a.b.c.d before conversion.
            return ProductVersion.ConvertFromString(info.FileVersion.Replace(',','.'), new VersionFormat(DRIVER_VERSION_FORMAT));
        }
        /// <summary>
        /// ランタイムのファイルバージョンを取得する
        /// </summary>
        /// <param name="runtimeName">
        /// ランタイム名
        /// </param>
        /// <returns>
        /// 取得したバージョンを格納したオブジェクト
        /// </returns>
        private static ProductVersion GetRuntimeFileVersion(string runtimeName)
        {
            if(runtimeName == null)
            {
                return null;
            }

            FileVersionInfo info = null;

            // The windir variable gives the Windows folder; the side-by-side folder name below is
            // fixed, so only a runtime in exactly that folder is found and any other copy gives
            // null.
            string runtimePath = Environment.GetEnvironmentVariable("windir");
            runtimePath += "\\winsxs\\x86_microsoft.vc80.mfc_1fc8b3b9a1e18e3b";
            runtimePath += "_8.0.50727.762_none_0c178a139ee2a7ed\\";
            runtimePath += runtimeName;
            GetVersionInfo(runtimePath,out info);
            if(info == null)
            {
                return null;
            }
            // Same comma-to-dot conversion as for the drivers.
            return ProductVersion.ConvertFromString(info.FileVersion.Replace(',','.'), new VersionFormat(RUNTIME_VERSION_FORMAT));
        }
        /// <summary>
        /// レジストリより引数で指定されたキーのデータを取得する
        /// </summary>
        /// <param name = "key">キー</param>
        /// <param name = "table">キー値のハッシュテーブル</param>
        /// <returns>キーが取得できたならTrue,できなかったならFalse</returns>
        private static bool GetRegistryInfo(string key, out Hashtable table)
        {
            RegistryKey reg = null;
            bool ret = false;
            // table starts null, so callers can test it instead of the return value.
            table = null;
            try
            {
                // OpenSubKey with just a name opens the key read-only and returns null for a
                // missing key, which leaves the table null.
                reg = Registry.LocalMachine.OpenSubKey(key);
                if(reg != null)
                {
                    string[] names = reg.GetValueNames();
                    table = new Hashtable();
                    for(int i = 0; i < names.Length; i++)
                    {
                        // Every value of the key is copied by name, whatever its registry type.
                        table[names[i]] = reg.GetValue(names[i]);
                    }
                    // If a read throws midway, ret stays false but table keeps the values copied
                    // so far; the callers test table, so they still use those values.
                    ret = true;
                }
            }
            catch
            {}
            finally
            {
                if(reg != null)
                {
                    // Closed in finally so the key is released whether or not reading threw.
                    reg.Close();
                }
            }
            return ret;
        }
        /// <summary>
        /// 引数で指定されたファイルのファイル情報取得する
        /// </summary>
        /// <param name = "path">ファイルパス</param>
        /// <param name = "info">ファイル情報</param>
        /// <returns>ファイルが読み込めたならTrue,できなかったならFalse</returns>
        private static bool GetVersionInfo(string path, out FileVersionInfo info)
        {
            info = null;
            bool ret = false;
            try
            {
                // A missing file gives false and null info without an exception; errors reading
                // the version info are caught the same way.
                if(File.Exists(path))
                {
                    info = FileVersionInfo.GetVersionInfo(path);
                    ret = true;
                }
            }
            catch
            {
                info = null;
            }
            return ret;
        }

        /// <summary>アプリケーションのインストール済みレジストリキー</summary>
        private static readonly string APP_KEY_NAME = @"Software\Ixtevik\StationTV";
        /// <summary>アプリケーションのパスを示すレジストリ値の名前</summary>
        private const string APP_APP_PATH = "AppPath";
        /// <summary>アプリケーションのバージョンを示すレジストリ値の名前</summary>
        private const string APP_VERSION = "Version";
        /// <summary>バージョンがわかるファイルの名前</summary>
        private static readonly string APP_VERSION_FILE_NAME = @"version.txt";

        /// <summary>
        /// アプリケーションのバージョン文字列のパターンをあらわす正規表現
        /// </summary>
        private static readonly string APP_VERSION_PATTERN = @"([^\.]+)\.([^\.]+)\.([^\.]+)";
        /// <summary>アプリケーションのバージョン番号フォーマット</summary>
        private static readonly string APP_VERSION_FORMAT = @"*-*-d4";
        /// <summary>デジタルドライバのファイル名</summary>
        private static readonly string DIGITAL_DRIVER_FILE = @"pxdtvpci.sys";
        /// <summary>アナログドライバのファイル名</summary>
        private static readonly string ANALOG_DRIVER_FILE = @"pxmb397pci.sys";
        /// <summary>ドライバのバージョン番号フォーマット</summary>
        private static readonly string DRIVER_VERSION_FORMAT = @"*-*-*-*";
        /// <summary>ランタイムのファイル名</summary>
        private static readonly string RUNTIME_FILE = @"mfc80.dll";
        /// <summary>ランタイムのバージョン番号フォーマット</summary>
        private static readonly string RUNTIME_VERSION_FORMAT = @"*-*-*-*";

        /// <summary>キャッシュしてあるアプリケーションのバージョン</summary>
        private static ProductVersion appVersion = null;
        /// <summary>キャッシュしてあるデジタルドライバのバージョン</summary>
        private static ProductVersion digitalDriverVersion = null;
        /// <summary>キャッシュしてあるアナログドライバのバージョン</summary>
        private static ProductVersion analogDriverVersion = null;
        /// <summary>キャッシュしてあるランタイムのバージョン</summary>
        private static ProductVersion runtimeVersion = null;
    }
}
