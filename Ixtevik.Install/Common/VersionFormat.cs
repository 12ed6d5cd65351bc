/*
 * Splits a format such as "*-*-d4" at each '-' into one specifier per version part for
 * ProductVersion. "*" means plain decimal, a leading x or X means hex, and any other text is
 * parsed as decimal and used as a numeric format string when printing. A null format throws
 * ArgumentNullException, and text without '-' throws ArgumentException.
 */
using System;



namespace Ixtevik.Install.Common
{
    /// <summary>
    /// Fileの各バージョン数字部分のフォーマットを表現するクラス
    /// </summary>
    class VersionFormat
    {
        #region Constructors
        // fmt = "*-*-*-*" or "*-*-*-x" or ...
        public VersionFormat(String fmt)
        {
            if (fmt == null)
            {
                throw new ArgumentNullException("fmt");
            }

            String[] numfmt = fmt.Split('-');
            if (numfmt.Length < 2)
            {
                throw new ArgumentException("not found separators");
            }

            eachFmt = numfmt;
        }
        #endregion Constructors



        #region Public properties
        public String[] EachFmt
        {
            get { return eachFmt; }
        }
        #endregion



        #region Private fields
        private String[] eachFmt;
        #endregion
    }
}
