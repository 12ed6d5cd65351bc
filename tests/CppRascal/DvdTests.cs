/*
 * Builds native DVD disc, drive, program, page, menu and title structures by hand. It checks that
 * the managed DVD wrappers read them, or for programs write them. Strings are cut to their slots,
 * dates are split into separate fields, and variable-length parts are sized by counts stored in
 * the native data. Plain struct initialisers are used where they suffice, and raw byte offsets are
 * used where a layout holds nested arrays.
 */
using System;
using System.Linq;
using Xunit;

namespace CppRascal.Tests
{
    public class DvdTests
    {
        [Fact]
        public unsafe void MinusVrDiscAndDvdDeviceAreRead()
        {
            SDVD_MINUS_VR_DISC_INFO disc = new SDVD_MINUS_VR_DISC_INFO
            {
                tvSystem = 1, characterCode = 0, programCount = 3, programPlayBackTime = 5400, totalMarkerType = 2
            };
            Native.Put((byte*)disc.discTitle, "Holiday");
            MinusVrDiscInfo info = new MinusVrDiscInfo(&disc);
            Assert.Equal((TvSystemType)1, info.tvSystem_);
            // A character code of 0 is expected to map to CharacterCodeType.Ascii.
            Assert.Equal(CharacterCodeType.Ascii, info.characterCode_);
            Assert.Equal("Holiday", info.discTitle_);
            Assert.Equal(new[] { 3u, 5400u, 2u }, new[] { info.programCount_, info.programPlayBackTime_, info.totalMarkerType_ });

            SDVD_DEVICE_INFO device = new SDVD_DEVICE_INFO { driveId = 1, driveStatus = 2, driveLetter = (sbyte)'E', mediaType = 3, mediaStatus = 4 };
            Native.Put((byte*)device.venderName, "VENDOR");
            Native.Put((byte*)device.deviceName, "DVD-RW");
            DvdDeviceInformation drive = new DvdDeviceInformation(&device);
            // The drive letter stays a signed byte and is not turned into a char.
            Assert.Equal((sbyte)'E', drive.driveLetter_);
            Assert.Equal("VENDOR", drive.venderName_);
            Assert.Equal("DVD-RW", drive.deviceName_);
            Assert.Equal((DiscMediumType)3, drive.mediumType_);
            Assert.Equal((DiscMediumStatus)4, drive.mediumStatus_);
        }

        [Fact]
        public unsafe void MinusVrProgramConvertWritesStringsAndDates()
        {
            DateTime start = new DateTime(2008, 3, 14, 21, 5, 9);
            MinusVrProgramInfo program = new MinusVrProgramInfo(4, CharacterCodeType.Ascii, new string('t', 80), (GenreType)2, "Drama",
                (ProgramSourceType)1, new string('s', 200), (ProgramOtherInfoType)3, "Other", start, start.AddMinutes(90), 5400, true);
            SDVD_MINUS_VR_PROGRAM_INFO native = new SDVD_MINUS_VR_PROGRAM_INFO();

            // Convert fills the zero-initialised struct in place and returns true on success.
            Assert.True(program.Convert(&native));
            Assert.Equal(4, native.programNumber);
            // Each string is cut to fit its slot and stays terminated.
            Assert.Equal(new string('t', 64), new string((sbyte*)&native.programTitle));
            Assert.Equal("Drama", new string((sbyte*)&native.genreInfo));
            // The source slot keeps 128 of the 200 characters.
            Assert.Equal(new string('s', 128), new string((sbyte*)&native.sourceInfo));
            Assert.Equal("Other", new string((sbyte*)&native.otherInfo));
            // The genre, program source and other type enums are each stored as a byte and
            // compared here as ints.
            Assert.Equal(new[] { 2, 1, 3 }, new[] { native.genre, native.programSource, native.otherType }.Select(b => (int)b));
            SDVD_MINUS_VR_DATE_TIME begin = native.recordStartTime;
            // Each part of the date is stored as its own unsigned 16-bit field.
            Assert.Equal(new ushort[] { 2008, 3, 14, 21, 5, 9 }, new[] { begin.year, begin.month, begin.day, begin.hour, begin.minute, begin.second });
            // The end time is the start plus 90 minutes: 21:05:09 plus 1:30 gives 22:35:09.
            Assert.Equal(22, native.recordEndTime.hour);
            Assert.Equal(35, native.recordEndTime.minute);
            Assert.Equal(5400u, native.playBackTime);
            // The true protection flag is written as the byte 1.
            Assert.Equal(1, native.isProtected);
        }

        [Fact]
        public unsafe void PlusVrPageKeysButtonGroupsByButtonsPerRow()
        {
            byte* page = stackalloc byte[sizeof(SDVD_PVR_PAGE_INFO)];
            SDVD_PVR_PAGE_INFO* nativeInfo = (SDVD_PVR_PAGE_INFO*)page;
            nativeInfo->pageIndex_ = 2;
            nativeInfo->loopOnOff_ = 1;
            nativeInfo->titlePosition_.x_ = 30;
            nativeInfo->titleButtonCount_ = 5;
            Native.Put((byte*)nativeInfo->titleInfo_.title_, "Page 2");
            Native.Put((byte*)nativeInfo->backGround_, "bg.bmp");
            // Six groups of 100 bytes from 1232, for 6 down to 1 buttons per row; the count is at 96.
            byte* groups = page + 1232;
            *(int*)(groups + 96) = 2;
            ((tagRECT*)groups)[1].left = 20;
            *(int*)(groups + 200 + 96) = 3;
            ((tagRECT*)(groups + 200))[2].bottom = 44;

            // Each group holds six 16-byte rectangles followed by its count. Group 0 (6 per row)
            // therefore yields two rectangles with lefts 0 and 20, group 1 (5 per row) yields
            // none, and group 2 at offset 200 (4 per row) yields three, the third with bottom 44.
            PlusVrPageInfo info = new PlusVrPageInfo(nativeInfo);
            // All six keys are present, even for groups whose count is zero.
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5, 6 }, info.titleButtonRect_.Keys.OrderBy(k => k));
            Assert.Equal(new[] { 0, 20 }, info.titleButtonRect_[6].Select(r => r.left_));
            Assert.Empty(info.titleButtonRect_[5]);
            Assert.Equal(44, info.titleButtonRect_[4][2].bottom_);
            Assert.Empty(info.titleButtonRect_[1]);
            // A loopOnOff_ byte of 1 reads as true.
            Assert.True(info.isLoopAvailable_);
            Assert.Equal(30, info.titlePosition_.x_);
            Assert.Equal("Page 2", info.titleInfo_.title_);
            Assert.Equal("bg.bmp", info.backGroundBitmap_);
            Assert.Equal(5u, info.titleButtonCount_);
        }

        [Fact]
        public unsafe void PlusVrMenuTakesTheThreeButtonColours()
        {
            SDVD_PVR_COLOR* colors = stackalloc SDVD_PVR_COLOR[3];
            colors[0].red = 1;
            colors[1].green = 2;
            colors[2].blue = 3;
            // color_ is a pointer, so the three colours must stay in memory for the constructor
            // call; stackalloc keeps them alive for the whole method.
            SDVD_PVR_MENU_INFO menu = new SDVD_PVR_MENU_INFO { tvSystem_ = 1, playOption_ = 2, pageNumber_ = 4, color_ = colors };
            Native.Put((byte*)menu.workPath_, "/work");

            PlusVrMenuInfo info = new PlusVrMenuInfo(&menu);
            // The colours are keyed in array order: index 0 is Normal, 1 is Active and 2 is
            // Select.
            Assert.Equal(1, info.color_[PlusVrButtonType.Normal].red_);
            Assert.Equal(2, info.color_[PlusVrButtonType.Active].green_);
            Assert.Equal(3, info.color_[PlusVrButtonType.Select].blue_);
            // Transparency is never set in these native colours, so it reads 0.
            Assert.Equal(0, info.color_[PlusVrButtonType.Select].transparency_);
            Assert.Equal("/work", info.workPath_);
            Assert.Equal(4u, info.pageNumber_);
        }

        [Fact]
        public unsafe void PlusVrDiscReadsItsTitlesAndTheirAudio()
        {
            byte* disc = stackalloc byte[sizeof(SDVD_PVR_DISC_INFO)];
            SDVD_PVR_DISC_INFO* nativeInfo = (SDVD_PVR_DISC_INFO*)disc;
            // Only numberOfTitle entries are read: the disc reports 5 titles in all, but 2 are
            // read.
            nativeInfo->numberOfAllTitle = 5;
            nativeInfo->numberOfTitle = 2;
            nativeInfo->vendorId = 77;
            // The title records start at offset 3 of the disc block, and the first title's audio
            // entries start 9 bytes into its record.
            SDVD_PVR_TITLE_AUDIO_INFO* titles = (SDVD_PVR_TITLE_AUDIO_INFO*)(disc + 3);
            titles[0].horizontalSize = 720;
            titles[0].numberOfAvStream = 2;
            SDVD_PVR_AUDIO_INFO* audio = (SDVD_PVR_AUDIO_INFO*)((byte*)titles + 9);
            audio[0].streamId = 0x80;
            audio[1].channel = 6;
            titles[1].horizontalSize = 352;

            // Title 0 declares two audio streams, so two audio entries are read; title 1 keeps a
            // stream count of 0 and gets an empty list.
            PlusVrDiscInfo info = new PlusVrDiscInfo(nativeInfo);
            Assert.Equal(5u, info.allTitleNumber_);
            Assert.Equal(77u, info.vendorId_);
            Assert.Equal(new[] { 720u, 352u }, info.titleAudioInfo_.Select(t => t.horizontalSize_));
            // The second audio entry's stream ID was never set, so it reads 0.
            Assert.Equal(new[] { 0x80u, 0u }, info.titleAudioInfo_[0].audioInfo_.Select(a => a.streamId_));
            Assert.Equal(6u, info.titleAudioInfo_[0].audioInfo_[1].channel_);
            Assert.Empty(info.titleAudioInfo_[1].audioInfo_);
        }
    }
}
