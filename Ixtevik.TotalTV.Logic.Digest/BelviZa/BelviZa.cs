/*
 * Carries data between managed code and the native analyzer: a plug-in message that sets an output
 * file through the filter's vtable, the input for a digest detector, and a managed copy of a
 * native play range. SetOutputFileMessage is sent by IAnalyzerFilter.SendMessageToPlugIn, which
 * supplies the native filter pointer.
 */
using System;

namespace Ixtevik.TotalTV.Logic.Digest.BelviZa
{
    public class IntervalDetector
    {
        public IntervalDetector()
        {
        }
    }

    public partial class SetOutputFileMessage : PlugInMessageBase
    {
        String outputFileName_;

        public SetOutputFileMessage(String outputFileName)
        {
            this.outputFileName_ = outputFileName;
        }

        unsafe public int SendMessage(global::IAnalyzerFilter* analyzer, Guid plugInGuid)
        {
            // Pinning keeps the string from moving while native code reads its null-terminated
            // characters; a null name gives a null pointer.
            fixed (char* fileName = outputFileName_)
            {
                return ((delegate* unmanaged[Stdcall]<global::IAnalyzerFilter*, Guid*, char*, int>)analyzer->lpVtbl->SetPlugInOutputFile)(analyzer, &plugInGuid, fileName);
            }
        }
    }

    public class DigestDetectorInput
    {
        internal string videoFilePath_;
        internal string audioFilePath_;
        internal DigestGenre genre_;
        internal uint    playTime_;

        public DigestDetectorInput(string videoFilePath, string audioFilePath, byte genreLevel1, byte genreLevel2, uint playTime)
        {
            this.videoFilePath_ = videoFilePath;
            this.audioFilePath_ = audioFilePath;
            // Only a first-level genre of 0x01 gives Sports; any other value, such as 0x05, gives
            // Etc.
            this.genre_ = (0x01 == genreLevel1) ? DigestGenre.Sports : DigestGenre.Etc;
            this.playTime_ = playTime;
        }

        private static DigestGenre Convert2DetectorGenre(byte genreLevel1, byte genreLevel2)
        {
            return (0x01 == genreLevel1) ? DigestGenre.Sports : DigestGenre.Etc;
        }
    }

    public class DigestRange
    {
        public uint begin_;
        public uint end_;

        unsafe internal DigestRange(DigestPlayRange* rangeNative)
        {
            begin_ = (uint)rangeNative->begin_;
            end_   = (uint)rangeNative->end_;
        }
    }
}
