/*
 * Represents a four-part version number with an optional format that controls how it is parsed and
 * printed. ConvertFromString reads a dotted string through a VersionFormat, cuts trailing letters,
 * reads each part as decimal or hex, and returns null on any failure. ToString prints back one
 * part per format entry. CompareTo orders versions by the four numbers alone. The installers
 * compare values read from the system against the expected versions held in ProductSettings.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace Ixtevik.Install.Common
{
    /// <summary>
    /// プロダクトバージョン情報を表現するクラス
    /// </summary>
    class ProductVersion : IComparable<ProductVersion>
    {
        #region Constructors
        /// <summary>
        /// Keeps the format so that ToString can print the value back in the same shape.
        /// </summary>
        public ProductVersion(uint mejor, uint minor, uint build, uint private_, VersionFormat fmt)
        {
            this.mejor    = mejor;
            this.minor    = minor;
            this.build    = build;
            this.private_ = private_;
            this.fmt = fmt;
        }

        /// <summary>
        /// Leaves the format null, so ToString of such a value returns an empty string; CompareTo
        /// still works because it ignores the format.
        /// </summary>
        public ProductVersion(uint mejor, uint minor, uint build, uint private_)
        {
            this.mejor = mejor;
            this.minor = minor;
            this.build = build;
            this.private_ = private_;
        }
        #endregion // Constructors



        #region Public methods
        /// <summary>
        /// Appends each part with a dot and then drops the final dot. For example, format "x-x-x"
        /// with 1, 6, 19 gives "1.6.13", and "*-*-d4" with 9, 12, 44 gives "9.12.0044".
        /// </summary>
        public override string ToString()
        {
            string version = "";

            // 3要素,4要素で分かれているので配列で一時格納する
            uint[] verArray = { mejor, minor, build, private_ };

            if (fmt == null)
            {
                return version;
            }

            for (int i = 0; i < fmt.EachFmt.Length; i++)
            {
                if (verArray.Length >= i)
                {
                    if (fmt.EachFmt[i] == "*")
                    {
                        version += verArray[i].ToString() + ".";
                    }
                    else
                    {
                        version += verArray[i].ToString(fmt.EachFmt[i]) + ".";
                    }
                }
            }
            // Drops the dot that was appended after the last part.
            return version.Remove(version.Length - 1, 1);
        }


        /// <summary>
        /// 引数で指定した文字列からProductVersionを生成する
        /// </summary>
        /// <param name="version">"10.0.0.0", "1 0_0.0"など</param>
        /// <param name="fmt"> new VersionFormat ("*-*-d32")</param>
        /// <returns>生成したProductVersion（失敗時はnull）</returns>
        public static ProductVersion ConvertFromString(String version, VersionFormat fmt)
        {
            // Stays null if any later step throws, for example on a part that is not a number or
            // is out of uint range; the empty catch turns every such exception into a null result.
            ProductVersion ver = null;
            try
            {
                if (String.IsNullOrEmpty(version))
                {
                    return null;
                }

                // Formats of one to four parts pass here, although VersionFormat itself only
                // builds formats with at least two parts.
                if ((fmt == null) || (fmt.EachFmt.Length < 1) || (fmt.EachFmt.Length > 4))
                {
                    return null;
                }

                // 英字が含まれていれば、それ以降を切り捨てる
                // In a format with a hex part, a to f are digits and only later letters cut.
                String letterPattern = Array.Exists(fmt.EachFmt, f => f.StartsWith("x") || f.StartsWith("X")) ? @"[g-zG-Z]" : @"[a-zA-Z]";
                Match letterMatch = Regex.Match(version, letterPattern);
                if (letterMatch.Success == true)
                {
                    // For example, "8.4.3103beta" becomes "8.4.3103" under a decimal format.
                    version = version.Substring(0, letterMatch.Index);
                }

                // ドットで区切ってみて必要な項目数のデータがあるか確認する
                String[] sVer = version.Split('.');
                if (sVer.Length < 1)
                {
                    return null;
                }

                // Extra dotted parts beyond the format are ignored, but fewer parts give null. For
                // example, "1.2" against "*-*-*-*" returns null.
                if (fmt.EachFmt.Length > sVer.Length)
                {
                    return null;
                }

                // Parts that the format does not cover stay 0. For example, "8.4.3103.7" with
                // "*-*-d4" gives 8, 4, 3103, 0.
                uint[] uVer = new uint[4];
                int radix;
                for (int i = 0; i < fmt.EachFmt.Length; i++)
                {
                    radix = 10;
                    if (fmt.EachFmt[i].StartsWith("x") || fmt.EachFmt[i].StartsWith("X"))
                    {
                        radix = 16;
                    }
                    // Trim allows spaces around a part; Convert.ToUInt32 throws on empty,
                    // non-digit or too-large text, and the catch turns that into null.
                    uVer[i] = Convert.ToUInt32(sVer[i].Trim(), radix);

                }

                ver = new ProductVersion(uVer[0], uVer[1], uVer[2], uVer[3], fmt);
            }
            catch
            {
            }
            return ver;
        }
        #endregion // Public methods



        #region IComparable<ProductVersion> メンバ

        /// <summary>
        /// Compares major, then minor, then build, then private, and the format plays no part. So
        /// 1.6.19 read as hex "1.6.13" equals 1.6.19 read as decimal. Any value sorts above null.
        /// </summary>
        public int CompareTo(ProductVersion other)
        {
            if (other == null)
            {
                return +1;
            }

            if (this.Mejor > other.Mejor)
            {
                return +1;
            }
            else if (this.Mejor < other.Mejor)
            {
                return -1;
            }

            if (this.Minor > other.Minor)
            {
                return +1;
            }
            else if (this.Minor < other.Minor)
            {
                return -1;
            }

            if (this.Build > other.Build)
            {
                return +1;
            }
            else if (this.Build < other.Build)
            {
                return -1;
            }

            if (this.Private > other.Private)
            {
                return +1;
            }
            else if (this.Private < other.Private)
            {
                return -1;
            }

            return 0;
        }
        #endregion


        #region Private fields
        /// <summary>
        /// These are set only by the constructors, so a ProductVersion never changes after it is
        /// built.
        /// </summary>
        private UInt32 mejor;
        private UInt32 minor;
        private UInt32 build;
        private UInt32 private_;
        private VersionFormat fmt;
        #endregion // Private fields


        #region Public properties
        public UInt32 Mejor
        {
            get
            {
                return mejor;
            }
        }

        public UInt32 Minor
        {
            get
            {
                return minor;
            }
        }

        public UInt32 Build
        {
            get
            {
                return build;
            }
        }

        public UInt32 Private
        {
            get
            {
                return private_;
            }
        }
        #endregion
    }
}
