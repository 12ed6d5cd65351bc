/*
 * Holds the start position for time-shift playback as one signed 64-bit value. An internal
 * constructor sets it, the public one defaults it to zero, and the internal Assign copies it
 * between instances.
 */
using System;
namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// タイムシフト再生用情報
    /// </summary>
    public class TimeShiftPosition
    {
        public long startPosition_;


        internal TimeShiftPosition(Int64 startPosition)
        {
            startPosition_ = startPosition;
        }
        

        public TimeShiftPosition()
        {
            startPosition_ = 0;
        }

        internal virtual TimeShiftPosition Assign(TimeShiftPosition info)
        {
            if (this != info)
            {
                startPosition_ = info.startPosition_;
            }
            return this;
        }
    }
    #endregion
}
