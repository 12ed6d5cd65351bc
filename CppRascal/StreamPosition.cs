using System;

namespace CppRascal
{
	/// <summary>
	/// タイムシフト記録のバイト単位での保存場所情報の管理参照型
	/// </summary>
	public class StreamPosition
	{
		/// <summary>
		/// Available memory storage start point within a ring buffer of memory.
		/// </summary>
		public Int64 begin_;
		/// <summary>
		/// メモリ内リングバッファ内の保存場所終了点。
		/// </summary>
		public Int64 end_;
		/// <summary>
		/// Reading position
		/// </summary>
		public Int64 currentPos_;
		/// <summary>
		/// 現在の空きバイト数を参照するデータ。
		/// </summary>
		private Int64 freeBytes_;
		/// <summary>
		/// 遅延を示すデータ
		/// </summary>
		private Int64 delay_;
		/// <summary>
		/// 一時停止中であることを示すデータです。
		/// </summary>
		private bool isPausing_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="begin">Set the initial value of available storage start point is within a ring buffer of memory</param>
		/// <param name="end">Initial value set storage location in their memory ring buffer is contained</param>
		/// <param name="currentPos">Set the initial value of the reading position</param>
		public StreamPosition(Int64 begin, Int64 end, Int64 currentPos)
		{
			// The free-byte count, delay and pausing flag are private and always start at zero or
			// false.
			begin_ = begin;
			end_ = end;
			currentPos_ = currentPos;
			freeBytes_ = 0x00;
			delay_ = 0x00;
			isPausing_ = false;
		} // コンストラクタ

		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public StreamPosition()
		{
			begin_ = 0x00;
			end_ = 0x00;
			currentPos_ = 0x00;
			freeBytes_ = 0x00;
			delay_ = 0x00;
			isPausing_ = false;
		} //コンストラクタ

		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		public virtual StreamPosition Assign(StreamPosition info)
		{
			// Only the three public positions are copied; freeBytes_, delay_ and isPausing_ keep
			// the target's values.
			if (this != info)
			{
				begin_ = info.begin_;
				end_ = info.end_;
				currentPos_ = info.currentPos_;
			}

			return (this);
		} // Assign
	} // CppRascal.StreamPosition
} // CppRascal
