using System;
using System.Runtime.InteropServices;

namespace CppRascal
{
    // <summary>
    // 位置情報系内部情報
    // </summary>
    public class RascalRect
    {
	    public int left_;
	    public int top_;
	    public int right_;
	    public int bottom_;

	    /// <summary>
	    /// Copies the four edges of a native RECT; nothing requires right &gt;= left or bottom
	    /// &gt;= top.
	    /// </summary>
	    unsafe public RascalRect(tagRECT* src)
	    {
		    left_ = src->left;
		    top_ = src->top;
		    right_ = src->right;
		    bottom_ = src->bottom;
	    }
	    /// <summary>
	    /// Writes the four edges into a native RECT, the mirror of the constructor above.
	    /// </summary>
	    unsafe internal void Convert(tagRECT* dst)
	    {
		    dst->left = left_;
		    dst->top = top_;
		    dst->right = right_;
		    dst->bottom = bottom_;
	    }
	    public RascalRect(int left, int top, int right, int bottom)
	    {
		    left_ = left;
		    top_ = top;
		    right_ = right;
		    bottom_ = bottom;
	    }

	    /// <summary>
	    /// Copies values field by field, so the two rectangles stay independent afterwards.
	    /// </summary>
	    public virtual RascalRect Assign(RascalRect info)
	    {
		    if ( this == info ) return this;
		    left_ = info.left_;
		    top_ = info.top_;
		    right_ = info.right_;
		    bottom_ = info.bottom_;
		    return this;
	    }
    }
    /// <summary>
    /// Window and rectangle settings for video drawing. streamId_ is always 0 after either
    /// constructor and changes only through Assign.
    /// </summary>
    public class WindowInformation
    {
	    private uint streamId_;
	    public IntPtr videoWnd_;
	    public bool keepAspectRatio_;
	    public RascalRect videoWndRect_;
	    public int alphaBlend_;
	    public RascalRect srcRect_;
	    public RascalRect dstRect_;

	    /// <summary>
	    /// コンストラクタ。
	    /// </summary>
	    ///	<param name="videoWnd">ビデオ描画領域ウインドウハンドル。</param>
	    /// <param name="keepAspectRatio">アスペクト比保持フラグ。</param>
	    /// <param name="videoWndRect">ビデオ描画領域ウインドウの大きさ情報。</param>
	    /// <param name="alphaBlend">α値ブレンド係数。</param>
	    ///	<param name="srcRect">ビデオ描画領域ウインドウの大きさ情報。</param>
	    ///	<param name="dstRect">ビデオ描画領域ウインドウの大きさ情報。</param>
	    public WindowInformation(IntPtr videoWnd, [MarshalAs(UnmanagedType.U1)] bool keepAspectRatio,
		    RascalRect videoWndRect, int alphaBlend, RascalRect srcRect,
		    RascalRect dstRect)
	    {
		    streamId_ = 0;
		    videoWnd_ = videoWnd;
		    keepAspectRatio_ = keepAspectRatio;
			    videoWndRect_ = videoWndRect;
			    alphaBlend_ = alphaBlend;
			    srcRect_ = srcRect;
			    dstRect_ = dstRect;
	    }
	    public WindowInformation()
	    {
		    streamId_ = 0;
		    videoWnd_ = IntPtr.Zero;
		    keepAspectRatio_ = false;
		    alphaBlend_ = 0;
		    videoWndRect_ = new RascalRect( 0, 0, 0, 0 );
		    srcRect_ = new RascalRect( 0, 0, 0, 0 );
		    dstRect_ = new RascalRect( 0, 0, 0, 0 );
	    }

	    /// <summary>
	    /// Writes the fields in order into the packed native block: stream ID at 0, the window
	    /// handle as 32 bits at 4, the aspect flag byte at 8, the window rectangle at 9, the blend
	    /// factor at 25, the source rectangle at 29 and the destination rectangle at 45. The last 8
	    /// of its 69 bytes hold nothing this class has, so they are left as they are.
	    /// </summary>
	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool Convert(SWINDOW_INFORMATION* dst)
	    {
		    *(int*)dst = (int)streamId_;
		    *(int*)((IntPtr)dst + 4) = (int)videoWnd_;
		    *(byte*)((IntPtr)dst + 8) = keepAspectRatio_ ? (byte)1 : (byte)0;
		    videoWndRect_.Convert((tagRECT*)((IntPtr)dst + 9));
		    *(int*)((IntPtr)dst + 25) = alphaBlend_;
		    srcRect_.Convert((tagRECT*)((IntPtr)dst + 29));
		    dstRect_.Convert((tagRECT*)((IntPtr)dst + 45));
		    return true;
	    }

	    // <summary>
	    // 代入演算子
	    // </summary>
	    public virtual WindowInformation Assign(WindowInformation info){
		    if ( this == info ) return this;
		    streamId_ = info.streamId_;
		    videoWnd_ = info.videoWnd_;
		    keepAspectRatio_ = info.keepAspectRatio_;
		    // This assigns the reference; use videoWndRect_.Assign if an independent copy is
		    // wanted.
		    videoWndRect_ = info.videoWndRect_;
		    alphaBlend_ = info.alphaBlend_;
		    srcRect_ = info.srcRect_;
		    dstRect_ = info.dstRect_;
		    return this;
	    }
    }
}
