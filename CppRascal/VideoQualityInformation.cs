/*
 * Keeps seven picture-quality settings keyed by VideoQualityType, each with a current value and a
 * list of range values. The native constructor reads seven consecutive ints and seven consecutive
 * SSETTING_RANGE blocks in enum order. ListConvert goes the other way: it writes values into a
 * native int array and returns a mask of the settings that were present.
 */
using System.Collections.Generic;

namespace CppRascal
{
    // Function : Video quality info
    public class VideoQualityInformation
    {
	    public enum VideoQualityType
	    {
		    Brightness = 0,
		    Contrast = 1,
		    Hue = 2,
		    Saturation = 3,
		    Sharpness = 4,
		    ThreeDYC = 5,	// 3Dy/c
		    GhostReducer = 6
	    };

	    public SortedDictionary<VideoQualityType, int> value_;
	    public SortedDictionary<VideoQualityType, List<int>> range_;

	    public VideoQualityInformation(){
		    value_ = new SortedDictionary<VideoQualityType, int>();
		    range_ = new SortedDictionary<VideoQualityType, List<int>>();
	    }
	    public unsafe VideoQualityInformation(int* value, SSETTING_RANGE* range){
		    value_ = new SortedDictionary<VideoQualityType, int>();
		    range_ = new SortedDictionary<VideoQualityType, List<int>>();
		    unsafe {
			    int* valuePtr = value;
			    SSETTING_RANGE* rangePtr = range;
			    // Index i doubles as the enum value 0..6, so both native arrays must follow that
			    // enum order and hold at least seven entries.
			    for ( int i = 0; i < (int)VideoQualityType.GhostReducer + 1; i++, valuePtr++, rangePtr++ )
			    {
				    value_.Add( (VideoQualityType)i, *valuePtr );
				    List<int> itemList = new List<int>();
				    range_.Add( (VideoQualityType)i, itemList );
				    // Module1.CopySettingRange fills the list already stored in range_, so the entry added
				    // above is the one that gets populated.
				    Module1.CopySettingRange( rangePtr, range_[(VideoQualityType)i] );
			    }
		    }
	    }
	    public virtual VideoQualityInformation Assign(VideoQualityInformation info){
		    if( this == info ) return this;
		    // Both dictionaries are shared by reference, so later edits through either object
		    // affect both.
		    value_ = info.value_;
		    range_ = info.range_;
		    return this;
	    }
	    static public unsafe int ListConvert(SortedDictionary<VideoQualityType, int> src, int* dst)
	    {
		    // All seven slots are zeroed first, so settings missing from src are sent as 0.
		    for(int j = 0; j < (int)VideoQualityType.GhostReducer+1; j++)
		    {
			    *(dst + j) = 0;
		    }
		    int changeMask = 0;
		    foreach(KeyValuePair<VideoQualityType, int> pair in src)
		    {
			    // Each present key adds its flag; for example, src with Brightness and Hue sets
			    // dst[0] and dst[2] and returns the two flags summed.
			    changeMask += GetItemBit(pair.Key);
			    *(dst + (int)pair.Key) = src[pair.Key];
		    }
		    return changeMask;
	    }
	    static private int GetItemBit(VideoQualityType type)
	    {
		    switch(type)
		    {
		    case VideoQualityType.Brightness:
			    return (int)VideoQualityFlag.QualityBrightness;
		    case VideoQualityType.Contrast:
			    return (int)VideoQualityFlag.QualityContrats;
		    case VideoQualityType.Hue:
			    return (int)VideoQualityFlag.QualityHue;
		    case VideoQualityType.Saturation:
			    return (int)VideoQualityFlag.QualitySaturation;
		    case VideoQualityType.Sharpness:
			    return (int)VideoQualityFlag.QualitySharpness;
		    case VideoQualityType.ThreeDYC:
			    return (int)VideoQualityFlag.Quality3Dyc;
		    case VideoQualityType.GhostReducer:
			    return (int)VideoQualityFlag.QualityGhostReducer;
		    default:
			    // Values outside the seven named types map to QualityNothing.
			    return (int)VideoQualityFlag.QualityNothing;
		    }
	    }
    }
}
