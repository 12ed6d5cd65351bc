/*
 * Holds a deinterlace mode and two private thresholds, set from zero defaults, from a native
 * SDEINTERLACE_INFO, or from per-mode presets; Assign copies all three from another instance.
 */
namespace CppRascal
{
    public class DeinterlaceInfo
    {
	    public DeinterlaceType deinterlaceType_;
	    private int threshold1_;
	    private int threshold2_;

	    public DeinterlaceInfo()
	    {
		    deinterlaceType_ = DeinterlaceType.Weave;
		    threshold1_ = 0;
		    threshold2_ = 0;
	    }
	    unsafe internal DeinterlaceInfo(SDEINTERLACE_INFO *nativeInfo)
	    {
		    // The native type field is cast straight to the enum, so values the enum does not name
		    // pass through unchecked.
		    deinterlaceType_ = (DeinterlaceType)nativeInfo->type;
		    threshold1_ = nativeInfo->threshold1;
		    threshold2_ = nativeInfo->threshold2;
	    }
	    public DeinterlaceInfo(DeinterlaceType type)
	    {
		    deinterlaceType_ = type;
		    // Presets by mode: TwoFrame gives 256 and 128, AutoSelect gives 5 and 16, and any
		    // other mode gives 0 and 0.
		    switch ( deinterlaceType_ )
		    {
		    case DeinterlaceType.TwoFrame:
			    threshold1_ = 256;
			    threshold2_ = 128;
			    break;
		    case DeinterlaceType.AutoSelect:
			    threshold1_ = 5;
			    threshold2_ = 16;
			    break;
		    default:
			    threshold1_ = 0;
			    threshold2_ = 0;
			    break;
		    }
	    }
	    internal virtual DeinterlaceInfo Assign(DeinterlaceInfo info)
	    {
		    if ( this == info ) return this;
		    deinterlaceType_ = info.deinterlaceType_;
		    threshold1_ = info.threshold1_;
		    threshold2_ = info.threshold2_;
		    return this;
	    }
    }
}
