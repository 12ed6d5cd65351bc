using System;

namespace CppRascal
{
	/// <summary>
	/// Management class of video renderer object information
	/// </summary>
	public class VideoRendererInfo
	{
		/// <summary>
		/// Video renderer type
		/// </summary>
		public VideoRendererType videoRendererType_ = VideoRendererType.Dummy;
		/// <summary>
		/// Renderer object pointer.
		/// </summary>
		public IntPtr	renderer_ = IntPtr.Zero;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">The initial value</param>
		internal unsafe VideoRendererInfo(SVIDEO_RENDERER_INFO* info)
		{ 
			//取得
			videoRendererType_ = (VideoRendererType)(*(int *)info);
			// The pointer follows the type and is as wide as the process's pointers.
			renderer_ = *(IntPtr *)((IntPtr)info + sizeof(int));
		} // コンストラクタ

		/// <summary>
		/// Constructor
		/// </summary>
		public VideoRendererInfo()
		{
		} // コンストラクタ


		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		internal virtual VideoRendererInfo Assign(VideoRendererInfo info)
		{
			// Copying shares the same native renderer pointer; neither instance owns it
			// exclusively.
			if(this != info)
			{
				videoRendererType_ = info.videoRendererType_;
				renderer_ = info.renderer_;
			} //if(this != info)

			return(this);
		} // Assign
	} // CppRascal.VideoRendererInfo
} // CppRascal
