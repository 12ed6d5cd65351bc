/*
 * Holds an RGB color, read from a native SDVD_PVR_COLOR or defaulting to 0,0,0, plus a subclass
 * that adds a transparency byte. Each Assign copies the channels from another instance.
 */
namespace CppRascal
{
    // 35:色の構造体
    public class RascalColor
    {
	    public byte red_;
	    public byte green_;
	    public byte blue_;

	    unsafe public RascalColor(SDVD_PVR_COLOR* nativeColor)
	    {
		    red_ = nativeColor->red;
		    green_ = nativeColor->green;
		    blue_ = nativeColor->blue;
	    }
	    public RascalColor()
	    {
		    red_ = 0;
		    green_ = 0;
		    blue_ = 0;
	    }
	    // 代入演算子
	    public virtual RascalColor Assign(RascalColor info)
	    {
		    if ( this == info ) return this;
		    red_ = info.red_;
		    green_ = info.green_;
		    blue_ = info.blue_;
		    return this;
	    }
    }
    public class RascalTransparencyColor : RascalColor
    {
	    public byte transparency_;

	    /// <summary>
	    /// Only the three color channels come from the native color; transparency_ keeps its
	    /// default of 0.
	    /// </summary>
	    unsafe public RascalTransparencyColor(SDVD_PVR_COLOR* nativeColor) : base(nativeColor)
	    {
	    }

	    /// <summary>
	    /// Overloads the base Assign instead of overriding it, so a call through a RascalColor
	    /// reference skips copying transparency.
	    /// </summary>
	    internal virtual RascalTransparencyColor Assign(RascalTransparencyColor info)
	    {
		    if ( this == info ) return this;
		    // The base call copies red, green and blue; transparency is copied afterwards.
		    base.Assign( info );
		    transparency_ = info.transparency_;
		    return this;
	    }
    }
}
