/*
 * Wraps one native audio-stream record. The native constructor copies the stream ID, format and
 * channel, the default gives 0, Unknown and 0, and Assign copies the three fields.
 */
namespace CppRascal
{
    // <summary>
    // plusVr音声情報構造体ラップクラス
    // </summary>
    public class PlusVrAudioInfo
    {
	    public uint streamId_;
	    public PlusVrAudioFormatType audioFormat_;
	    public uint channel_;

	    unsafe internal PlusVrAudioInfo(SDVD_PVR_AUDIO_INFO *plusVrAudioInfo)
	    {
		    streamId_ = plusVrAudioInfo->streamId;
		    // The native format value is cast to the enum without a range check.
		    audioFormat_ = (PlusVrAudioFormatType)plusVrAudioInfo->audioFormat;
		    channel_ = plusVrAudioInfo->channel;
	    }
	    internal PlusVrAudioInfo()
	    {
		    streamId_ = 0;
		    audioFormat_ = PlusVrAudioFormatType.Unknown;
		    channel_ = 0;
	    }
	    internal virtual PlusVrAudioInfo Assign(PlusVrAudioInfo info)
	    {
		    if ( this == info ) return this;
		    streamId_ = info.streamId_;
		    audioFormat_ = info.audioFormat_;
		    channel_ = info.channel_;
		    return this;
	    }
    }
}
