/*
 * Builds a disc record from a native SDVD_PVR_DISC_INFO, including one PlusVrTitleAudioInfo for
 * each title entry stored after the header.
 */
using System.Collections.Generic;

namespace CppRascal
{
    // function　： PlusVRディスク情報クラス
    public class PlusVrDiscInfo
    {
	    public TvSystemType tvSystem_;
	    public uint allTitleNumber_;
	    public List<PlusVrTitleAudioInfo> titleAudioInfo_;
	    public uint vendorId_;

	    unsafe public PlusVrDiscInfo(SDVD_PVR_DISC_INFO *plusVrDiscInfo)
	    {
		    tvSystem_ = (TvSystemType)plusVrDiscInfo->tvSystem;
		    allTitleNumber_ = plusVrDiscInfo->numberOfAllTitle;
		    vendorId_ = plusVrDiscInfo->vendorId;
		    titleAudioInfo_ = new List<PlusVrTitleAudioInfo>(99);
		    byte *bytePtr = (byte *)plusVrDiscInfo;
		    {
			    // Title entries start at byte 3 of the native block, and their count is the byte
			    // at offset 2, so at most 255 are read; each nativeTitle++ advances by one whole
			    // SDVD_PVR_TITLE_AUDIO_INFO.
			    SDVD_PVR_TITLE_AUDIO_INFO *nativeTitle = (SDVD_PVR_TITLE_AUDIO_INFO *)(bytePtr + 3);
				    for( uint i = 0; i < bytePtr[2]; nativeTitle++, i++ ){
					    titleAudioInfo_.Add( new PlusVrTitleAudioInfo(nativeTitle) );
				    }
		    }
	    }

	    public PlusVrDiscInfo()
	    {
		    tvSystem_ = TvSystemType.None;
		    allTitleNumber_ = 0;
		    vendorId_ = 0;
		    titleAudioInfo_ = new List<PlusVrTitleAudioInfo>(99);
	    }
	    // 代入演算子
	    public virtual PlusVrDiscInfo Assign(PlusVrDiscInfo info)
	    {
		    if ( this == info )
			    return this;
		    tvSystem_ = info.tvSystem_;
		    allTitleNumber_ = info.allTitleNumber_;
		    // The list reference itself is taken, so both objects then share one list.
		    titleAudioInfo_ = info.titleAudioInfo_;
		    vendorId_ = info.vendorId_;
		    return this;
	    }
    }
}
