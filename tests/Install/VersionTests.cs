/*
 * Tests ProductVersion parsing against a VersionFormat pattern, its part-by-part ordering, and the
 * ProductSettings defaults that a version.txt beside the test host replaces. The settings case
 * writes that file and reads the values inside Isolated.Run, so the statics are read anew. It
 * deletes the file whatever the outcome.
 */
using System;
using System.IO;
using Ixtevik.Install.Common;
using Ixtevik.Install.Settings;
using Xunit;

namespace Ixtevik.Install.Tests
{
    public class VersionTests
    {
        /// <summary>
        /// Each format part governs one dotted part. In the first case d4 shows the build as four
        /// digits, so 123 becomes 0123. A comma, too few parts or empty text give null, and a fifth
        /// part is dropped.
        /// </summary>
        [Theory]
        [InlineData("8.4.123", "*-*-d4", "8.4.0123")]
        [InlineData("9,12.44.90", "*-*-*-*", null)]
        [InlineData("9.12.44.90.7", "*-*-*-*", "9.12.44.90")]
        // Hexadecimal parts: "13" is 19, shown again as 13.
        [InlineData("1.6.13", "x-x-x", "1.6.13")]
        // Everything from the first letter on is cut off.
        [InlineData("8.4.3103beta2", "*-*-d4", "8.4.3103")]
        [InlineData("8.4", "*-*-d4", null)]
        [InlineData("", "*-*-d4", null)]
        public void VersionIsReadInItsFormat(string text, string format, string expected)
        {
            // ConvertFromString gives null when the text does not fit, so the assert compares a
            // string or null.
            ProductVersion version = ProductVersion.ConvertFromString(text, new VersionFormat(format));
            Assert.Equal(expected, version == null ? null : version.ToString());
        }

        [Fact]
        public void VersionsOrderPartByPart()
        {
            VersionFormat format = new VersionFormat("*-*-*-*");
            ProductVersion version = ProductVersion.ConvertFromString("8.0.50727.762", format);

            Assert.Equal(19u, ProductVersion.ConvertFromString("1.6.13", new VersionFormat("x-x-x")).Build);
            Assert.Equal(0, version.CompareTo(new ProductVersion(8, 0, 50727, 762)));
            // Earlier parts are equal here, so the last part decides: 762 is above 42.
            Assert.Equal(1, version.CompareTo(ProductVersion.ConvertFromString("8.0.50727.42", format)));
            Assert.Equal(-1, version.CompareTo(ProductVersion.ConvertFromString("8.1.0.0", format)));
            // An earlier part outweighs larger later ones: major 8 beats 7 despite 99999.999.
            Assert.Equal(1, version.CompareTo(ProductVersion.ConvertFromString("7.9.99999.999", format)));
            // Null sorts below any version.
            Assert.Equal(1, version.CompareTo(null));
        }

        [Fact]
        public void VersionFileBesideTheProgramOverridesTheDefaults()
        {
            // ProductSettings reads version.txt beside this process's program, the test host.
            string file = Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), "version.txt");
            File.WriteAllLines(file, new[]
            {
                // The firmware's parts are hex, so its a to f are digits.
                "Application=8.5.3200", "DTVDriver=9.13.0.1", "Firmware=1.7.1a",
                // A known key without '=' ends the reading; the lines after it are not taken.
                "ATVDriver", "ATVDriver=2.0.0.0",
            });
            try
            {
                string[] versions = Isolated.Run(args => new[]
                {
                    ProductSettings.AppVersion.ToString(), ProductSettings.DigitalDrvVersion.ToString(),
                    ProductSettings.FwVersion.ToString(), ProductSettings.AnalogDrvVersion.ToString(),
                    ProductSettings.RuntimeVersion.ToString(),
                });
                Assert.Equal(new[] { "8.5.3200", "9.13.0.1", "1.7.1a", "1.2.50.0", "8.0.50727.762" }, versions);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
