using System;

namespace CppRascal
{
    // Enumerations of the SDK wrapper, with only the members this library names.
    // Members used by a constructor "initialized to the zero value" are 0.

    // COPP levels are ORed into one method word (CoppParam); values are the native level bits.
    public enum AcpLevel { }
    public enum CgmsLevel { }
    public enum HdcpLevel { }
    public enum HdcpLinkStatus { }
    public enum CurrentOutputBusType { }
    public enum GraphicBusType { }
    public enum UtilizableProtect { }
    public enum HdcpFlag { }
    public enum MacroVisionSignal { NotDetect = 0 }
    public enum CgmsSignal { NotDetect = 0 }

    public enum DeinterlaceType { Weave, TwoFrame, AutoSelect }
    public enum SourceType { MediaFile }
    [Flags]
    public enum SupportedOperationMode { DirectRecord = 0x01, TimeShift = 0x02 }
    public enum OperationMode { }
    public enum AudioRendererType { }
    public enum VideoRendererType { Dummy }
    public enum TakeInType { }
    public enum SkipDirection { }
    public enum MpegType { Unknown }
    public enum SpeakerType { }
    public enum AudioChannelType { LR }

    public enum DriveStatus { }
    public enum DiscMediumType { }
    public enum DiscMediumStatus { }
    public enum TvSystemType { None }
    public enum CharacterCodeType { Ascii }
    public enum GenreType { }
    public enum ProgramSourceType { }
    public enum ProgramOtherInfoType : sbyte { }
    public enum PlusVrAudioFormatType { Unknown }
    public enum PlayOption { ApplicationDefault }
    // Normal, Active and Select are the native menu colours 0, 1 and 2.
    public enum PlusVrButtonType { Normal = 0, Active = 1, Select = 2 }

    // LOGFONT bytes; the pitch is the low two bits and the family the high four of one byte.
    public enum CharacterSet : byte { }
    public enum OutputPrecision : byte { }
    public enum ClipPrecision : byte { }
    public enum FontQuality : byte { }
    public enum FontPitch : byte { }
    public enum FontFamily : byte { }

    public enum ConnectorType { Unknown, Tuner, Composite, SVideo }
    public enum SignalStrength { Unknown = 0 }
    public enum TunerInputType { Cable = 0 }
    public enum AudioMode { Monoral = 0 }
    public enum HorizontalLockState { Unlocked = 0 }
    public enum StreamStatusType { Stop }

    // Summed into one change mask (VideoQualityInformation.ListConvert), so each is its own bit.
    public enum VideoQualityFlag
    {
        QualityNothing = 0,
        QualityBrightness = 0x01,
        QualityContrats = 0x02,
        QualityHue = 0x04,
        QualitySaturation = 0x08,
        QualitySharpness = 0x10,
        Quality3Dyc = 0x20,
        QualityGhostReducer = 0x40
    }
}
