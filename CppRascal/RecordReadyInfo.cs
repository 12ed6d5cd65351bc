/*
 * Carries one recording-ready flag, false by default, readable as bool through the implicit
 * conversion; Assign takes another instance's flag.
 */
using System.Runtime.InteropServices;

namespace CppRascal
{
	// <summary>
	// DVDドライブの録画準備状態情報内クラス
	// </summary>
	public class RecordReadyInfo
	{
		private bool isRecordingReady_;

		// 暗黙の型変換
		[return: MarshalAs(UnmanagedType.U1)]
		public static implicit operator bool(RecordReadyInfo info)
		{
			return info.isRecordingReady_;
		}

		internal RecordReadyInfo( [MarshalAs( UnmanagedType.U1 )]bool isRecordingReady)
		{
			isRecordingReady_ = isRecordingReady;
		}
		public RecordReadyInfo()
		{
			isRecordingReady_ = false;
		}
		// <summary>
		// 代入演算子
		// </summary>
		internal virtual RecordReadyInfo Assign(RecordReadyInfo info)
		{
			// Goes through the implicit conversion to read the source flag; a matching value
			// returns without writing.
			bool isRecordingReady = info;
			if ( isRecordingReady_ == isRecordingReady )
				return this;
			isRecordingReady_ = isRecordingReady;
			return this;
		}
	};
}
