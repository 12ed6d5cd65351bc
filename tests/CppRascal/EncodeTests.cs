/*
 * Checks that MPEG encoding ranges are expanded from native stepped or listed descriptions into
 * plain value lists. It also checks that EncodeInformation reads, from one packed block, the
 * current parameters, the type list, one range block per type and a dynamic range block.
 */
using System.Linq;
using Xunit;

namespace CppRascal.Tests
{
    public class EncodeTests
    {
        [Fact]
        public unsafe void MpegEncodeParamRangeListsSteppedListedAndEmptyRanges()
        {
            byte* block = stackalloc byte[sizeof(SMPEG_ENC_PARAMS_RANGE)];
            // Each parameter range takes 265 bytes, so the slots used here are 0, 265, 530, 795,
            // 1060, 1325 and 2915, the last one being the twelfth slot.
            Native.Stepped(block, 7000, 0, 10, 5);
            Native.Listed(block + 265, 2, 8, 9, 10);
            Native.Listed(block + 530, 3, 15);
            Native.Stepped(block + 795, 1, 2, 1, 1);
            Native.Listed(block + 1060, 2);
            *(int*)(block + 1325) = 9;
            Native.Stepped(block + 2915, 0, 0, 1, 1);

            MpegEncodeParamRange range = new MpegEncodeParamRange((SMPEG_ENC_PARAMS_RANGE*)block);
            // A stepped range with start 0, maximum 10 and step 5 expands to 0, 5, 10, with the
            // maximum included.
            Assert.Equal(new[] { 0, 5, 10 }, range.systemBitrate_);
            Assert.Equal(new[] { 8, 9, 10 }, range.systemPeekBitrate_);
            // Kind 3 is read as a listed range too.
            Assert.Equal(new[] { 15 }, range.gopSize_);
            // A start above the maximum, a zero count and an unknown kind all give empty lists.
            Assert.Empty(range.isClosedGop_);
            Assert.Empty(range.videoMode_);
            Assert.Empty(range.videoXResolution_);
            Assert.Equal(new[] { 0, 1 }, range.audioCrc_);
            // Each default comes from its range's value at offset 4: 7000 for the bitrate, 1
            // making isClosedGop_ true and 0 making audioCrc_ false.
            Assert.Equal(7000u, range.defaultParameter_.systemBitrate_);
            Assert.True(range.defaultParameter_.isClosedGop_);
            Assert.False(range.defaultParameter_.audioCrc_);
        }

        [Fact]
        public unsafe void EncodeInformationReadsParametersTypesAndRanges()
        {
            // Layout: current MPEG type at 0, encoding parameters from 4 written by Convert,
            // default type at 50, a one-byte type count at 54, the types as ints from 55, and
            // range blocks every 3180 bytes from 311.
            byte* info = stackalloc byte[sizeof(SENCODE_PARAM_INFO) + 3 * sizeof(SMPEG_ENC_PARAMS_RANGE)];
            *(int*)info = 2;
            MpegEncodeInformation current = new MpegEncodeInformation
            {
                systemBitrate_ = 6000000, isClosedGop_ = true, videoMode_ = 3, audioSamplingRate_ = 48000, audioCrc_ = true
            };
            // Convert fills the parameters, so the read-back can be checked against known values.
            Assert.True(current.Convert((SMPEG_ENCODE_PARAMETERS*)(info + 4)));
            *(int*)(info + 50) = 1;
            info[54] = 2;
            *(int*)(info + 55) = 1;
            *(int*)(info + 59) = 2;
            Native.Stepped(info + 311, 0, 1, 3, 1);
            Native.Listed(info + 311 + 3180, 2, 44);
            Native.Listed(info + 311 + 6360, 2, 99);

            EncodeInformation encode = new EncodeInformation((SENCODE_PARAM_INFO*)info);
            Assert.Equal((MpegType)2, encode.mpegType_);
            Assert.Equal((MpegType)1, encode.defaultMpegType_);
            Assert.Equal(6000000u, encode.mpegEncodeInfo_.systemBitrate_);
            Assert.True(encode.mpegEncodeInfo_.isClosedGop_);
            Assert.Equal(3u, encode.mpegEncodeInfo_.videoMode_);
            Assert.Equal(48000u, encode.mpegEncodeInfo_.audioSamplingRate_);
            Assert.True(encode.mpegEncodeInfo_.audioCrc_);
            Assert.Equal(new[] { 1, 2 }, encode.mpegTypeList_.Select(t => (int)t));
            // The first range block belongs to type 1 and the second to type 2, in listed order;
            // the third block becomes the dynamic modifiable range.
            Assert.Equal(new[] { 1, 2, 3 }, encode.mpegEncodeParamRanges_[(MpegType)1].systemBitrate_);
            Assert.Equal(new[] { 44 }, encode.mpegEncodeParamRanges_[(MpegType)2].systemBitrate_);
            Assert.Equal(new[] { 99 }, encode.dynamicModifiableRange_.systemBitrate_);
        }
    }
}
