using System.Runtime.InteropServices;

namespace CppRascal
{
    // Native structures of the capture SDK and Win32. The SDK packs its structures to one byte
    // and holds pointers of the process's width. Structures the wrappers read only by byte
    // offset are blocks of the size those offsets show; the others carry the fields the wrappers
    // name. Widths and string sizes that no wrapper shows are plain choices.

    // Read by byte offset.
    [StructLayout(LayoutKind.Sequential, Size = 536)]
    public struct SDEVICE_INFORMATION { }
    // Mode, device (4), window (540), capacity (609), path (613), three ints, two 260-byte paths.
    [StructLayout(LayoutKind.Sequential, Size = 1405)]
    public struct SSOURCE_CREATE_INFO2 { }
    [StructLayout(LayoutKind.Sequential, Size = 69)]
    public struct SWINDOW_INFORMATION { }
    [StructLayout(LayoutKind.Sequential, Size = 42)]
    internal struct SMPEG_ENCODE_PARAMETERS { }
    // Twelve setting ranges of 265 bytes.
    [StructLayout(LayoutKind.Sequential, Size = 12 * 265)]
    internal struct SMPEG_ENC_PARAMS_RANGE { }
    [StructLayout(LayoutKind.Sequential, Size = 265)]
    public struct SSETTING_RANGE { }
    // Type, parameters (4), default type (46), type count (54), types (55) and, from 311, one
    // range block per type followed by the dynamically changeable range.
    [StructLayout(LayoutKind.Sequential, Size = 311)]
    internal struct SENCODE_PARAM_INFO { }
    [StructLayout(LayoutKind.Sequential, Size = 5)]
    internal struct SCOPY_PROTECT_INFO { }
    // An array address and a count.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SENUM_GUID { System.IntPtr guids; int count; }
    // Index, type, routed and mute bytes, then the pin name from 10 (260 bytes, as the SDK's
    // other name slots).
    [StructLayout(LayoutKind.Sequential, Size = 270)]
    public struct SPHYSICAL_CONNECTOR_TYPE { }
    // Three 128-byte UTF-16 strings.
    [StructLayout(LayoutKind.Sequential, Size = 384)]
    internal struct SPLUGIN_INFO { }
    // A renderer type and a renderer address.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SVIDEO_RENDERER_INFO { int type; System.IntPtr renderer; }
    // An error code and an extended error code.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ErrorParams { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct _GUID { }
    internal enum ESTREAM_STATUS { }

    // Read through their fields.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SDEINTERLACE_INFO
    {
        public int type;
        public int threshold1;
        public int threshold2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct SDVD_DEVICE_INFO
    {
        public int driveId;
        public int driveStatus;
        public sbyte driveLetter;
        public fixed sbyte venderName[260];
        public fixed sbyte deviceName[260];
        public int mediaType;
        public int mediaStatus;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct SDVD_MINUS_VR_DISC_INFO
    {
        public sbyte tvSystem;
        public sbyte characterCode;
        public fixed sbyte discTitle[65];
        public uint programCount;
        public uint programPlayBackTime;
        public uint totalMarkerType;
    }

    // Character arrays of the -VR program strings, whose addresses are taken whole.
    [StructLayout(LayoutKind.Sequential, Size = 65)]
    internal struct CharArray65 { }
    [StructLayout(LayoutKind.Sequential, Size = 129)]
    internal struct CharArray129 { }
    [StructLayout(LayoutKind.Sequential, Size = 257)]
    internal struct CharArray257 { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SDVD_MINUS_VR_DATE_TIME
    {
        public ushort year;
        public byte month;
        public byte day;
        public byte hour;
        public byte minute;
        public byte second;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SDVD_MINUS_VR_PROGRAM_INFO
    {
        public byte programNumber;
        public sbyte characterCode;
        public CharArray65 programTitle;
        public sbyte genre;
        public CharArray65 genreInfo;
        public sbyte programSource;
        public CharArray129 sourceInfo;
        public sbyte otherType;
        public CharArray257 otherInfo;
        public SDVD_MINUS_VR_DATE_TIME recordStartTime;
        public SDVD_MINUS_VR_DATE_TIME recordEndTime;
        public uint playBackTime;
        public int isProtected;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SDVD_PVR_AUDIO_INFO
    {
        public uint streamId;
        public uint audioFormat;
        public uint channel;
    }

    // The audio entries follow from byte 9, up to eight of them.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct SDVD_PVR_TITLE_AUDIO_INFO
    {
        public uint horizontalSize;
        public uint verticalSize;
        public byte numberOfAvStream;
        public fixed byte audioInfo[8 * 12];
    }

    // The title count is byte 2 and the titles follow from byte 3, up to 99 of them.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct SDVD_PVR_DISC_INFO
    {
        public byte tvSystem;
        public byte numberOfAllTitle;
        public byte numberOfTitle;
        public fixed byte titleAudioInfo[99 * 105];
        public uint vendorId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SDVD_PVR_COLOR
    {
        public byte red;
        public byte green;
        public byte blue;
    }

    // color_ points to the Normal, Active and Select colours (a pointer of the host's size here).
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct SDVD_PVR_MENU_INFO
    {
        public int tvSystem_;
        public int playOption_;
        public fixed sbyte workPath_[260];
        public int pageNumber_;
        public SDVD_PVR_COLOR* color_;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct SDVD_PVR_TITLE_STR_INFO
    {
        public tagLOGFONTA font_;
        public SDVD_PVR_COLOR color_;
        public fixed sbyte title_[116];
    }

    // The string sizes are not shown by any caller; they put the title button table, six groups
    // of six rectangles and a count (100 bytes each), at byte 1232, where PlusVrPageInfo reads it.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct SDVD_PVR_PAGE_INFO
    {
        public int pageIndex_;
        public int waitTime_;
        public byte loopOnOff_;
        public SDVD_PVR_TITLE_STR_INFO titleInfo_;
        public tagPOINT titlePosition_;
        public fixed sbyte prevButtonFaceBitmap_[200];
        public fixed sbyte prevButtonMackBitmap_[200];
        public fixed sbyte nextButtonFaceBitmap_[200];
        public fixed sbyte nextButtonMackBitmap_[200];
        public tagRECT prevButtonPos_;
        public tagRECT nextButtonPos_;
        public fixed sbyte backGround_[200];
        public int titleButtonCount_;
        public fixed byte titleButtonPos_[6 * 100];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SDVD_PVR_CHAPTER_MAKER_INFO
    {
        public int horizontalResolution_;
        public int verticalResolution_;
        public int remainNumber_;
        public long intervalBytes_;
        public long minimumInterval_;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SVICA2_EFFECT
    {
        public byte isEnable_;
    }

    // Win32 structures, laid out as Win32 lays them out.
    [StructLayout(LayoutKind.Sequential)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct tagSIZE
    {
        public int width_;
        public int height_;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tagPOINT
    {
        public int x_;
        public int y_;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct tagLOGFONTA
    {
        public int height_;
        public int width_;
        public int escapement_;
        public int orientation_;
        public int weight_;
        public byte italic_;
        public byte underline_;
        public byte strikeOut_;
        public byte charSet_;
        public byte outputPrecision_;
        public byte clipPrecision_;
        public byte quality_;
        public byte pitchAndFamily_;
        public fixed sbyte faceName_[32];
    }
}
