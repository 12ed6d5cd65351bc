/*
 * Holds the expected version of each component and the list of supported boards as static fields
 * that the installers compare against. The static constructor fills in built-in values first, then
 * lets version.txt beside the running program override them with "Key=value" lines. The file is
 * therefore read once, the first time the class is used, and a missing or unreadable file keeps
 * the built-in values.
 */
using System;
using Ixtevik.Install.Common;
using System.IO;



namespace Ixtevik.Install.Settings
{
    class ProductSettings
    {
        #region Constructors
        static ProductSettings()
        {
            // These are the built-in defaults, used when version.txt is missing or has no line for
            // that key.
            DigitalDrvVersion = new ProductVersion(9, 12, 44, 90, new VersionFormat("*-*-*-*"));
            AnalogDrvVersion = new ProductVersion(1, 2, 50, 0, new VersionFormat("*-*-*-*"));
            RuntimeVersion = new ProductVersion(8, 0, 50727, 762, new VersionFormat("*-*-*-*"));
            AppVersion = new ProductVersion(8, 4, 3103, 0, new VersionFormat("*-*-d4"));
            // Read with hex parts, so a file value of "1.6.13" gives 1, 6, 19.
            FwVersion = new ProductVersion(1, 6, 19, 0, new VersionFormat("x-x-x"));
            SupportedBoards = new BoardType[]
            {
                BoardType.PIX_DT050,
                BoardType.PIX_DT012,
                BoardType.PIX_DA022,
            };

            // This must run after the defaults so that file values replace them.
            GetVersionFromFile();
        }
        #endregion


        #region Public fields
        /// <summary>
        /// These are public and writable, and the installers read them on each check.
        /// </summary>
        public static ProductVersion DigitalDrvVersion;
        public static ProductVersion AnalogDrvVersion;
        public static ProductVersion RuntimeVersion;
        public static ProductVersion AppVersion;
        public static ProductVersion FwVersion;
        public static BoardType[] SupportedBoards;
        #endregion


        #region Private methods
        private static void GetVersionFromFile()
        {
            // BinaryMakePackageプロジェクトが生成したバージョン情報が
            // バイナリファイルに生成されているので、それを取得する
            String[] args = Environment.GetCommandLineArgs();
            FileInfo fileinfo = new FileInfo(args[0]);
            StreamReader reader;

            try
            {
                // Opens version.txt in the program's own folder. File.OpenText throws when the
                // file is missing, and the catch then keeps the defaults.
                reader = File.OpenText(fileinfo.DirectoryName + @"\version.txt");
                if (reader == null)
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Reads line by line until the end. A line whose whole text is one of the keys
                // below, with no '=', throws IndexOutOfRangeException at line[1], and every later
                // line is then left unread.
                for (; ; )
                {
                    String text = reader.ReadLine();
                    if (text == null)
                    {
                        break;
                    }
                    String[] line = text.Split('=');

                    // Unknown keys are ignored. A value that does not parse sets the field to
                    // null, replacing the default.
                    switch (line[0])
                    {
                        case "Application":
                            AppVersion = ProductVersion.ConvertFromString(line[1], new VersionFormat("*-*-d4"));
                            break;
                        case "DTVDriver":
                            DigitalDrvVersion = ProductVersion.ConvertFromString(line[1], new VersionFormat("*-*-*-*"));
                            break;
                        case "ATVDriver":
                            AnalogDrvVersion = ProductVersion.ConvertFromString(line[1], new VersionFormat("*-*-*-*"));
                            break;
                        case "Firmware":
                            FwVersion = ProductVersion.ConvertFromString(line[1], new VersionFormat("x-x-x"));
                            break;
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
            }
            finally
            {
                // Closes the reader after the loop ends or stops on an exception.
                reader.Close();
            }
        }
        #endregion
    }
}
