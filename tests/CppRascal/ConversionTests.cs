/*
 * Checks that the managed font, colour, rectangle and point wrappers copy their fields from a
 * native struct passed by pointer. The font wrapper also splits its packed pitch-and-family byte
 * and turns its flag bytes into booleans.
 */
using Xunit;

namespace CppRascal.Tests
{
    public class ConversionTests
    {
        /// <summary>
        /// Pitch is expected from the low two bits and family from the high four bits, so 0x4E
        /// gives 0x4E &amp; 0x03 = 0x02 and 0x4E &amp; 0xF0 = 0x40.
        /// </summary>
        [Theory]
        [InlineData(0x31, 0x01, 0x30)]
        [InlineData(0x4E, 0x02, 0x40)]
        [InlineData(0xFF, 0x03, 0xF0)]
        public unsafe void RascalFontSplitsPitchAndFamily(byte pitchAndFamily, byte pitch, byte family)
        {
            tagLOGFONTA font = new tagLOGFONTA { height_ = -12, width_ = 6, weight_ = 700, italic_ = 1, underline_ = 2, pitchAndFamily_ = pitchAndFamily };
            // faceName_ is a fixed buffer, so Put writes the terminated ASCII name straight into
            // the struct before the wrapper reads it.
            Native.Put((byte*)font.faceName_, "Gothic");

            RascalFont managed = new RascalFont(&font);
            Assert.Equal((FontPitch)pitch, managed.pitch_);
            Assert.Equal((FontFamily)family, managed.family_);
            Assert.Equal(-12, managed.height_);
            Assert.Equal(6, managed.width_);
            // An italic byte of 1 reads as true.
            Assert.True(managed.isItalic_);
            // Only exactly 1 counts as set.
            Assert.False(managed.hasUnderline_);
            Assert.Equal("Gothic", managed.name_);
        }

        [Fact]
        public unsafe void ColourRectAndPointComeFromNative()
        {
            SDVD_PVR_COLOR color = new SDVD_PVR_COLOR { red = 10, green = 20, blue = 30 };
            RascalColor managedColor = new RascalColor(&color);
            Assert.Equal(new byte[] { 10, 20, 30 }, new[] { managedColor.red_, managedColor.green_, managedColor.blue_ });

            tagRECT rect = new tagRECT { left = 1, top = 2, right = 3, bottom = 4 };
            RascalRect managedRect = new RascalRect(&rect);
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { managedRect.left_, managedRect.top_, managedRect.right_, managedRect.bottom_ });

            tagPOINT point = new tagPOINT { x_ = -5, y_ = 8 };
            RascalPoint managedPoint = new RascalPoint(&point);
            Assert.Equal(new[] { -5, 8 }, new[] { managedPoint.x_, managedPoint.y_ });
        }
    }
}
