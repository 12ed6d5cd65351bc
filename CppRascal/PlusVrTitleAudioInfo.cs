/*
 * Wraps one native title record that holds a picture size and a run of audio-stream records,
 * turning each record into a PlusVrAudioInfo. Assign copies the sizes and makes a fresh copy of
 * the audio list.
 */
using System.Collections.Generic;

namespace CppRascal
{
    // <summary>
    // plusVrタイトルによる音声情報構造体ラップクラス
    // </summary>
    public class PlusVrTitleAudioInfo
    {
	    public uint horizontalSize_;
	    public uint verticalSize_;
	    public List<PlusVrAudioInfo> audioInfo_;

	    unsafe internal PlusVrTitleAudioInfo(SDVD_PVR_TITLE_AUDIO_INFO *plusVrTitleAudioInfo)
	    {
		    horizontalSize_ = plusVrTitleAudioInfo->horizontalSize;
		    verticalSize_ = plusVrTitleAudioInfo->verticalSize;
		    audioInfo_ = new List<PlusVrAudioInfo>(8);
		    byte *ptr = (byte *)plusVrTitleAudioInfo;
		    {
			    // Audio records begin 9 bytes into the title record, and numberOfAvStream gives
			    // their count; nativeAudio++ steps one full SDVD_PVR_AUDIO_INFO per pass, so 3
			    // streams read three back-to-back records.
			    SDVD_PVR_AUDIO_INFO *nativeAudio = (SDVD_PVR_AUDIO_INFO *)(ptr + 9);
			    for( uint i = 0; i < plusVrTitleAudioInfo->numberOfAvStream; nativeAudio++, i++ )
			    {
				    {
					    audioInfo_.Add( new PlusVrAudioInfo(nativeAudio) );
				    }
			    }
		    }
	    }
	    internal PlusVrTitleAudioInfo()
	    {
		    horizontalSize_ = 0;
		    verticalSize_ = 0;
		    audioInfo_ = new List<PlusVrAudioInfo>(8);
	    }
	    /// <summary>
	    /// Copies the audio list, so adding to or removing from one object's list leaves the other's.
	    /// </summary>
	    internal virtual PlusVrTitleAudioInfo Assign(PlusVrTitleAudioInfo info)
	    {
		    if ( this == info )
			    return this;
			    horizontalSize_ = info.horizontalSize_;
			    verticalSize_ = info.verticalSize_;
			    // The new list still holds the same PlusVrAudioInfo objects, so a change to an
			    // element's fields shows through both.
			    audioInfo_ = new List<PlusVrAudioInfo>(info.audioInfo_);
		    return this;
	    }
    }
}
