/*
 * Holds preview window settings: visibility, decode flag, renderer type and full-screen flag. The
 * constructor stores them, and Assign copies all four from another instance.
 */
using System.Runtime.InteropServices;

namespace CppRascal
{
    // <summary>
    // ビデオ表示(ビデオレンダラ使用)情報クラス
    // </summary>
    public class VisiblePreviewWindow
    {
	    public bool isVisible_;
	    public bool isDecodeDone_;
	    public VideoRendererType videoRenderer_;
	    public bool isFullScreen_;

	    /// <summary>
	    ///     コンストラクタ
	    /// </summary>
	    /// <param name="isVisible">ビデオウィンドウの表示(true)/非表示(false)指定。</param>
	    /// <param name="isDecodeDone">デコードした/しないの指定。</param>
	    public VisiblePreviewWindow( [MarshalAs( UnmanagedType.U1 )] bool isVisible, [MarshalAs( UnmanagedType.U1 )]bool isDecodeDone , VideoRendererType videoRenderer, [MarshalAs( UnmanagedType.U1 )] bool isFullScreen )
	    {
		    // The MarshalAs(U1) attributes only affect interop marshaling; managed callers pass
		    // ordinary bools.
		    isVisible_ = isVisible;
		    isDecodeDone_ = isDecodeDone;
		    videoRenderer_ = videoRenderer;
		    isFullScreen_ = isFullScreen;
	    }
	    // <summary>
	    // 代入演算子
	    // </summary>
	    public virtual VisiblePreviewWindow Assign(VisiblePreviewWindow info)
	    {
		    // Self-assignment returns at once; otherwise all four fields are overwritten and this
		    // is returned so calls can chain.
		    if ( this == info ) return this;
		    isVisible_ = info.isVisible_;
		    isDecodeDone_ = info.isDecodeDone_;
		    videoRenderer_ = info.videoRenderer_;
		    isFullScreen_ = info.isFullScreen_;
		    return this;
	    }
    }
}
