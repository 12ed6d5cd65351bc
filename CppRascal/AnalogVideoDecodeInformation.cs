namespace CppRascal
{//use $5.3.7 アナログビデオ デコード
	/// <summary>
	/// Manage analog video decode information.
	/// </summary>
	public class AnalogVideoDecodeInformation
	{
		//SANALOG_VIDEO_DECODE_INFO2
		/// <summary>
		/// the lock status of the horizontal synchronizing signal
		/// </summary>
		public HorizontalLockState lockState_;
		/// <summary>
		/// Number of scanning lines
		/// </summary>
		public int numberOfScanningLine_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="lockState">lock status of the horizontal synchronizing signal initial value to be set in the detection information of defined values</param>
		/// <param name="numberOfScanningLine">初期化値の検出情報の物理スキャン線本数</param>
		public AnalogVideoDecodeInformation(HorizontalLockState lockState, int numberOfScanningLine)
		{
			// Values are stored without any range check.
			lockState_ = lockState;
			numberOfScanningLine_ = numberOfScanningLine;
		}

		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public AnalogVideoDecodeInformation()
		{
			// The zeroed state reports an unlocked signal with no scanning lines.
			lockState_ = HorizontalLockState.Unlocked;
			numberOfScanningLine_ = 0x00;
		} // コンストラクタ

		/// <summary>
		/// A dynamic assignment, the assignment of the target value.
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		public virtual AnalogVideoDecodeInformation Assign(AnalogVideoDecodeInformation info)
		{
			// Reference check; self-assignment is skipped, and a null argument throws.
			if(this != info)
			{
				lockState_ = info.lockState_;
				numberOfScanningLine_ = info.numberOfScanningLine_;
			}

			// Returns this so that assignments can be chained.
			return(this);
		} // Assign
	} // CppRascal.AnalogVideoDecodeInformation
} // CppRascal
