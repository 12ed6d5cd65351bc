/*
 * Holds left and right volume, a default value and a list of range values, either empty or read
 * from a native SSETTING_RANGE.
 */
using System.Collections.Generic;

namespace CppRascal
{
    // Funcition　： Input Audio Information Class
    public class InputAudioInformation
    {
	    public int volumeL_;
	    public int volumeR_;
	    public int default_;
	    public List<int> range_;

	    public InputAudioInformation(){
		    volumeL_ = 0;
		    volumeR_ = 0;
		    default_ = 0;
		    range_ = new List<int>();
	    }
	    public unsafe InputAudioInformation(int volumeL, int volumeR, SSETTING_RANGE* range){
		    {
			    // Audio data
			    volumeL_ = volumeL;
			    volumeR_ = volumeR;
			    // The default is the second 32-bit int of the native range block.
			    default_ = *((int*)range + 1);
			    // A capacity of 34 (136/4) only presizes the list; Module1.CopySettingRange fills
			    // it.
			    range_ = new List<int>(136/4);
			    Module1.CopySettingRange( range, range_ );
		    }
	    }
	    public virtual InputAudioInformation Assign(InputAudioInformation info)
	    {
		    if ( this == info ) return this;
		    {
			    volumeL_ = info.volumeL_;
			    volumeR_ = info.volumeR_;
			    default_ = info.default_;
			    // Clearing and re-adding keeps this object's own list, so later edits to either
			    // list stay separate.
			    range_.Clear();
			    for ( int i = 0; i < info.range_.Count; i++ )
			    {
				    range_.Add( info.range_[i] );
			    }
		    }
		    return this;
	    }
    }
}
