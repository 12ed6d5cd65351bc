using System;

namespace Ixtevik.MoveSDK
{
    // Disk information
    /// <summary>
    /// Structure of disc information
    /// </summary> 
    public struct PxDiscInfo
    {
        /// <summary>
        /// Type of the disc.
        /// </summary>
        public PX_DISC_TYPE nMediaType;
        /// <summary>
        /// State of the disc.
        /// </summary>
        public PX_MEDIUM_STATUS nDiscStatus;
        /// <summary>
        /// UDF version of the disc.
        /// </summary>
        public Int32 nUDFVer;

        /// <summary>
        /// Native code fills this structure field by field, so the declared order and sizes define
        /// the layout. This 4-byte field keeps bNeedFormat and the later fields at their expected
        /// offsets. Removing or moving it would shift every value after nUDFVer, including both
        /// Int64 space counters.
        /// </summary>
        public Int32 nExtra;

        /// <summary>
        /// Requires formatting.
        /// </summary>
        public Boolean bNeedFormat;
        /// <summary>
        /// Can be formatted.
        /// </summary>
        public Boolean bIsFormattable;
        /// <summary>
        /// Remaining space of the disc.
        /// </summary>
        public Int64 llFreeDiscSpace;
        /// <summary>
        /// Total capacity on the disc (not considering defects).
        /// </summary> 
        public Int64 llDiscCapacity;
    };




    /// <summary>
    /// Play list info  
    /// </summary> 
    /// <param name="nInTime">StartTime(unit:msec)</param> 
    /// <param name="nOutTime">EndTime  (unit:msec)</param> 
    /// <param name="bIsInTimeChapter">Whether the chapter is set in the first</param> 
    public struct PxPlayItem
    {
        //InTime
        public Int32 nInTime;
        //OutTime
        public Int32 nOutTime;
        //Whether the chapter is set in the first
        public Int32 bIsInTimeChapter;
    };
}
