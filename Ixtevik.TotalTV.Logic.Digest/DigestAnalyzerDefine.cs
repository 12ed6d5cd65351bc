/*
 * Shared analyzer definitions: the stream position a filter sits at, an error event code, the
 * plug-in message contract and plug-in stream recording modes.
 */
using System;
using System.Runtime.InteropServices;
using Ixtevik.TotalTV.Logic.Digest.BelviZa;

namespace Ixtevik.TotalTV.Logic.Digest
{
    public enum AnalyzerPosition
    {
        EncodedAudio = 0,	// エンコードされた状態の音声データ
        EncodedVideo = 1,	// エンコードされた状態の映像データ
        DecodedAudio = 2,	// デコードされた状態の音声データ
        DecodedVideo = 3,	// デコードされた状態の映像データ
    }

    public enum EventCode : int
    {
        /// <summary>
        /// unchecked lets this high-bit constant become a negative int.
        /// </summary>
        HappenedError = unchecked((int)0x80008FA1),
    }

    public interface PlugInMessageBase
    {
        unsafe int SendMessage(global::IAnalyzerFilter* analyzer, Guid plugInGuid);
    }

    public enum PlugInStreamMode
    {
        Record = 0x0102, NotRecord = 0x0100
    }
}
