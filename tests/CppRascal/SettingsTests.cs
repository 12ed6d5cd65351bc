/*
 * Tests the setting wrappers for audio input, video quality, input selector, tuner, copy
 * protection, errors, plug-ins, renderers and GUID lists against native blocks built by hand.
 * Several tests check that Assign copies every value, returns its own instance and replaces
 * collections rather than merging them. VideoQualityInformation.ListConvert is checked both for
 * the array it writes and for the mask of entries it set.
 */
using System;
using System.Collections.Generic;
using Xunit;
using VideoQualityType = CppRascal.VideoQualityInformation.VideoQualityType;

namespace CppRascal.Tests
{
    public class SettingsTests
    {
        [Fact]
        public unsafe void AudioAndVideoSettingsReadTheirRanges()
        {
            byte* audioRange = stackalloc byte[sizeof(SSETTING_RANGE)];
            Native.Stepped(audioRange, 5, -10, 10, 10);
            // The stepped range from -10 to 10 in steps of 10 expands to -10, 0, 10; the default 5
            // is kept even though it is not in that list.
            InputAudioInformation audio = new InputAudioInformation(3, 4, (SSETTING_RANGE*)audioRange);
            Assert.Equal(5, audio.default_);
            Assert.Equal(new[] { -10, 0, 10 }, audio.range_);

            int* values = stackalloc int[7];
            byte* ranges = stackalloc byte[7 * sizeof(SSETTING_RANGE)];
            // Quality type i gets the value i*10 and a listed range holding only i, so each index
            // can be matched to its type.
            for (int i = 0; i < 7; i++)
            {
                values[i] = i * 10;
                Native.Listed(ranges + i * sizeof(SSETTING_RANGE), 2, i);
            }
            VideoQualityInformation video = new VideoQualityInformation(values, (SSETTING_RANGE*)ranges);
            Assert.Equal(7, video.value_.Count);
            // Hue is read from index 2 (20 = 2*10) and GhostReducer from index 6.
            Assert.Equal(20, video.value_[VideoQualityType.Hue]);
            Assert.Equal(new[] { 2 }, video.range_[VideoQualityType.Hue]);
            Assert.Equal(new[] { 6 }, video.range_[VideoQualityType.GhostReducer]);
        }

        [Fact]
        public unsafe void ListConvertZeroesMissingSettingsAndReturnsTheChangeMask()
        {
            // Every destination entry starts at -1, so the test can see which entries were
            // overwritten with 0.
            int* dst = stackalloc int[7];
            for (int i = 0; i < 7; i++)
            {
                dst[i] = -1;
            }
            SortedDictionary<VideoQualityType, int> src = new SortedDictionary<VideoQualityType, int>
            {
                { VideoQualityType.Contrast, 40 }, { VideoQualityType.ThreeDYC, 1 }, { VideoQualityType.GhostReducer, 2 }
            };

            // Each type present sets bit 1 << its index: Contrast at 1 gives 0x02, ThreeDYC at 5
            // gives 0x20 and GhostReducer at 6 gives 0x40.
            Assert.Equal(0x02 | 0x20 | 0x40, VideoQualityInformation.ListConvert(src, dst));
            // Types missing from the source are written as 0 rather than left at -1.
            Assert.Equal(new[] { 0, 40, 0, 0, 0, 1, 2 }, new[] { dst[0], dst[1], dst[2], dst[3], dst[4], dst[5], dst[6] });
        }

        [Theory]
        [InlineData(1, ConnectorType.Tuner)]
        [InlineData(2, ConnectorType.Composite)]
        [InlineData(3, ConnectorType.SVideo)]
        [InlineData(0, ConnectorType.Unknown)]
        [InlineData(4, ConnectorType.Unknown)]
        public unsafe void SelectorInformationMapsTheNativeConnector(int code, ConnectorType expected)
        {
            // Layout: pin index at 0, connector code at 4, a flag byte at 8 and the input pin name
            // from 10.
            byte* block = stackalloc byte[sizeof(SPHYSICAL_CONNECTOR_TYPE)];
            *(int*)block = 2;
            *(int*)(block + 4) = code;
            block[8] = 7;
            Native.Put(block + 10, "Video In");

            // Codes 1 to 3 map to named connectors, while 0 and 4 both give Unknown.
            SelectorInformation selector = new SelectorInformation((SPHYSICAL_CONNECTOR_TYPE*)block);
            Assert.Equal(expected, selector.connectorType_);
            Assert.Equal(2, selector.index_);
            // With a flag byte of 7, routed reads true while mute stays false.
            Assert.True(selector.routed_);
            Assert.False(selector.mute_);
            Assert.Equal("Video In", selector.inputPinName_);
        }

        [Fact]
        public void TunerInformationAssignCopiesEveryValue()
        {
            TunerInformation source = new TunerInformation(5, 1, 62, 81, (SignalStrength)2, 3, 1, (TunerInputType)1,
                91250000, 95750000, (AudioMode)1, (AudioMode)3, 62500);
            TunerInformation target = new TunerInformation();

            // Assign returns the object it was called on, so calls can be chained.
            Assert.Same(target, target.Assign(source));
            // All thirteen values must arrive unchanged, with the three enums compared as ints.
            Assert.Equal(new[] { 5, 1, 62, 81, 2, 3, 1, 1, 91250000, 95750000, 1, 3, 62500 }, new[] {
                target.channel_, target.channelMin_, target.channelMax_, target.countryCode_, (int)target.signalStrength_,
                target.numInputConnections_, target.inputConnection_, (int)target.inputType_, target.videoFreq_,
                target.audioFreq_, (int)target.audioMode_, (int)target.audioAvailableMode_, target.tuningStep_ });
        }

        [Fact]
        public void CoppAndPlusVrAssignLeaveNoStaleValue()
        {
            Guid key = Guid.NewGuid();
            // The return value of Assign is used directly, so it must be the updated instance.
            CoppStatus copp = new CoppStatus().Assign(new CoppStatus { hdcpFlag_ = (HdcpFlag)4, guHDCPKey = key });
            Assert.Equal((HdcpFlag)4, copp.hdcpFlag_);
            Assert.Equal(key, copp.guHDCPKey);

            DateTime start = new DateTime(2008, 3, 14, 21, 0, 0);
            // Both titles get a titleInfo_ object, so Assign has a string-info part on each side.
            PlusVrTitleInfo title = new PlusVrTitleInfo { titleInfo_ = new PlusVrTitleStringInfo() };
            title.Assign(new PlusVrTitleInfo { titleInfo_ = new PlusVrTitleStringInfo(), recordStartTime_ = start, recordEndTime_ = start.AddHours(1) });
            Assert.Equal(start, title.recordStartTime_);
            Assert.Equal(start.AddHours(1), title.recordEndTime_);

            PlusVrPageInfo source = new PlusVrPageInfo();
            source.titleButtonRect_.Add(2, new List<RascalRect> { new RascalRect(1, 2, 3, 4) });
            PlusVrPageInfo page = new PlusVrPageInfo();
            page.titleButtonRect_.Add(6, new List<RascalRect>());
            // Assign replaces the page's button dictionary: key 6, present beforehand, is gone and
            // only the source's key 2 remains.
            page.Assign(source);
            Assert.Equal(new uint[] { 2 }, page.titleButtonRect_.Keys);
            Assert.Equal(3, page.titleButtonRect_[2][0].right_);
        }

        [Fact]
        public unsafe void CopyProtectionReadsThePackedSignalsAndOrsTheLevels()
        {
            byte* info = stackalloc byte[sizeof(SCOPY_PROTECT_INFO)];
            // Layout: Macrovision support at 0, status at 1, CGMS support at 2 and the 16-bit CGMS
            // status, unaligned, at 3.
            info[0] = 3;
            info[1] = 1;
            info[2] = 2;
            *(ushort*)(info + 3) = 0x0102;

            CopyProtectInfo copy = new CopyProtectInfo((SCOPY_PROTECT_INFO*)info);
            Assert.Equal((MacroVisionSignal)3, copy.macroVisionSupport_);
            Assert.Equal((MacroVisionSignal)1, copy.macroVisionStatus_);
            Assert.True(copy.doSupportCgms_);
            Assert.Equal((CgmsSignal)0x0102, copy.cgmsStatus_);
            // CoppParam ORs the two levels: 0x0001 | 0x0100 = 0x0101.
            Assert.Equal(0x0101u, new CoppParam((AcpLevel)0x0001, (CgmsLevel)0x0100).methodType_);
        }

        [Fact]
        public unsafe void RascalErrorReadsBothCodes()
        {
            byte* error = stackalloc byte[sizeof(ErrorParams)];
            *(int*)error = 0xC001;
            *(int*)(error + 4) = 0x22;

            // The error code is read from offset 0 and the extended code from offset 4.
            RascalError failed = new RascalError(false, (ErrorParams*)error);
            Assert.False((bool)failed);
            Assert.Equal(0xC001u, failed.errorCode_);
            Assert.Equal(0x22u, failed.exErrorCode_);
            Assert.True((bool)new RascalError(true));
            // A default-constructed error converts to false and carries code 0xC013.
            RascalError unset = new RascalError();
            Assert.False((bool)unset);
            Assert.Equal(0xC013u, unset.errorCode_);
        }

        [Fact]
        public unsafe void PlugInRendererAndGuidReadersTakeFullWidthPointers()
        {
            byte* plugIn = stackalloc byte[sizeof(SPLUGIN_INFO)];
            Native.PutWide(plugIn, "Deinterlacer");
            Native.PutWide(plugIn + 128, "(c) Maker");
            Native.PutWide(plugIn + 256, "1.2");
            PlugInInformation info = new PlugInInformation((SPLUGIN_INFO*)plugIn);
            Assert.Equal(new[] { "Deinterlacer", "(c) Maker", "1.2" }, new[] { info.name_, info.copyrightName_, info.version_ });

            byte* renderer = stackalloc byte[sizeof(SVIDEO_RENDERER_INFO)];
            *(int*)renderer = 2;
            // An address with bits above the low 32 where pointers are 64-bit.
            IntPtr address = new IntPtr(0x10203040L << (IntPtr.Size * 8 - 32));
            *(IntPtr*)(renderer + 4) = address;
            // The pointer sits at offset 4, so it must be read at full pointer width from an
            // unaligned position.
            VideoRendererInfo rendererInfo = new VideoRendererInfo((SVIDEO_RENDERER_INFO*)renderer);
            Assert.Equal((VideoRendererType)2, rendererInfo.videoRendererType_);
            Assert.Equal(address, rendererInfo.renderer_);

            Guid[] known = { Guid.NewGuid(), Guid.NewGuid() };
            byte* guids = stackalloc byte[sizeof(SENUM_GUID)];
            // The list starts with Guid.Empty to show that CreateList appends rather than
            // replaces.
            List<Guid> list = new List<Guid> { Guid.Empty };
            // fixed pins the managed array while its address sits in the native block and is read.
            fixed (Guid* array = known)
            {
                *(Guid**)guids = array;
                *(int*)(guids + IntPtr.Size) = 2;
                // The count follows the pointer at offset IntPtr.Size.
                Assert.True(EnumGuid.CreateList((SENUM_GUID*)guids, list));
            }
            Assert.Equal(new[] { Guid.Empty, known[0], known[1] }, list);
            // A null destination list makes CreateList return false.
            Assert.False(EnumGuid.CreateList((SENUM_GUID*)guids, null));
        }
    }
}
