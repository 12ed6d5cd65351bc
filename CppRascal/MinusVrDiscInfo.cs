/*
 * Holds disc-level fields built from a native SDVD_MINUS_VR_DISC_INFO, from explicit values, or as
 * an empty default. Assign copies every field from another instance.
 */
using System.Text;

namespace CppRascal
{
    // <summary>
    // minusVrディスク情報内クラス
    // </summary>
    public class MinusVrDiscInfo
    {
	    public TvSystemType tvSystem_;
	    public CharacterCodeType characterCode_;
	    public string discTitle_;
	    public uint programCount_;
	    public uint programPlayBackTime_;
	    public uint totalMarkerType_;

	    unsafe public MinusVrDiscInfo(SDVD_MINUS_VR_DISC_INFO *minusVrDiscInfo)
	    {
		    tvSystem_ = (TvSystemType)minusVrDiscInfo->tvSystem;
		    characterCode_ = (CharacterCodeType)minusVrDiscInfo->characterCode;
		    // The native title buffer is read up to its first zero byte into a new string.
		    discTitle_ = new string( minusVrDiscInfo->discTitle );
		    programCount_ = minusVrDiscInfo->programCount;
		    programPlayBackTime_ = minusVrDiscInfo->programPlayBackTime;
		    totalMarkerType_ = minusVrDiscInfo->totalMarkerType;
	    }
	    public MinusVrDiscInfo(TvSystemType tvSystem, CharacterCodeType characterCode, string discTitle, uint programCount,
		    uint playBackTime, uint totalMarkerType)
	    {
		    tvSystem_ = tvSystem;
		    characterCode_ = characterCode;
		    discTitle_ = discTitle;
		    programCount_ = programCount;
		    programPlayBackTime_ = playBackTime;
		    totalMarkerType_ = totalMarkerType;
	    }
	    public MinusVrDiscInfo()
	    {
		    // Defaults are None, Ascii, zero counts and time, and an empty title rather than null,
		    // so a default object never holds a null discTitle_.
		    tvSystem_ = TvSystemType.None;
		    characterCode_ = CharacterCodeType.Ascii;
		    programCount_ = 0;
		    programPlayBackTime_ = 0;
		    totalMarkerType_ = 0;
		    discTitle_ = "";
	    }
	    internal virtual MinusVrDiscInfo Assign(MinusVrDiscInfo info)
	    {
		    // Self-assignment returns at once; otherwise each field is overwritten, including the
		    // title string reference.
		    if ( this == info )
			    return this;
		    {
			    tvSystem_ = info.tvSystem_;
			    characterCode_ = info.characterCode_;
			    discTitle_ = info.discTitle_;
			    programCount_ = info.programCount_;
			    programPlayBackTime_ = info.programPlayBackTime_;
			    totalMarkerType_ = info.totalMarkerType_;
		    }
		    return this;
	    }
    }
}
