using System;

namespace CppRascal
{
	/// <summary>
	/// トラックバック録画の値を保持して管理するクラス
	/// </summary>
	public class TrackBackRecordingInfo
	{
		/// <summary>
		/// Set the date and time recording started.
		/// </summary>
		public Int64 startTime_;
		/// <summary>
		/// Function called when the time trackback counter caught up time recording begins
		/// </summary>
		public TrackBackRecordingProgress callback_;
		/// <summary>
		/// First argument passed to the callback function
		/// </summary>
		public int callbackParam1_;
		/// <summary>
		/// Second argument passed to the callback function
		/// </summary>
		public int callbackParam2_;

		/// <summary>
		/// トラックバック録画の進行を通知するコールバック
		/// </summary>
		/// <param name="recordEndTime">記録終了時間</param>
		/// <param name="currentPosition">現在の記録位置</param>
		/// <param name="callbackParam1">引数１</param>
		/// <param name="callbackParam2">引数２</param>
		/// <returns>戻り値</returns>
		public delegate int TrackBackRecordingProgress(Int64 recordEndTime, Int64 currentPosition, Int32 callbackParam1, Int32 callbackParam2);
	} // CppRascal.TrackBackRecordingInfo
} // CppRascal
