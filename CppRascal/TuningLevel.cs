namespace CppRascal
{
	/// <summary>
	/// 放送波の受信強度を示す管理型
	/// </summary>
	public class TuningLevel
	{
		/// <summary>
		/// Sets the value indicating the reception level of the waves. Possible range of values depends on the device.
		/// </summary>
		public int level_;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="level">Set the initial value</param>
		public TuningLevel(int level)
		{ 
			// Stored as given; its range depends on the device.
			level_ = level;
		} // コンストラクタ

		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public TuningLevel()
		{ 
			level_ = 0x00;
		} // コンストラクタ

		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		public virtual TuningLevel Assign(TuningLevel info)
		{ 
			if(this != info)
			{
				// The single field is copied by value.
				level_ = info.level_;
			}

			return this;
		} // Assign
	} // CppRascal.TuningLevel
} // CppRascal
