using System.Runtime.InteropServices;

namespace CppRascal
{
	/// <summary>
	/// Device power management information
	/// </summary>
	public class DevicePowerInformation
	{
		/// <summary>
		/// On / Off state. TRUE: In the ON state. FALSE: In the OFF state
		/// </summary>
		public bool isTurnOn_;
		/// <summary>
		/// Ability to control such device power source. TRUE: Control enabled状態. FALSE: Control disabled状態
		/// </summary>
		public bool isEnable_;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="isTurnOn">The initial value</param>
		/// <param name="isEnable">The initial value</param>
		public DevicePowerInformation([MarshalAs(UnmanagedType.U1)]bool isTurnOn, [MarshalAs(UnmanagedType.U1)] bool isEnable)
		{ 
			// The parameters are marshalled as single bytes to match the native one-byte BOOL
			// layout.
			isTurnOn_= isTurnOn;
			isEnable_= isEnable;
		}

		/// <summary>
		/// Constructor where it contains an internal technology initialized to FALSE.
		/// </summary>
		public DevicePowerInformation()
		{ 
			isTurnOn_= false;
			isEnable_= false;
		}

		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="powerInfo">The value of the substitution destination. More strictly, the value held by the classes</param>
		public virtual DevicePowerInformation Assign(DevicePowerInformation powerInfo)
		{
			// Reference comparison; self-assignment is skipped, and a null argument throws when
			// its fields are read.
			if(this != powerInfo)
			{
				isTurnOn_ = powerInfo.isTurnOn_;
				isEnable_ = powerInfo.isEnable_;
			}

			// Returns this so that assignments can be chained.
			return(this);
		} //public DevicePowerInformation Assign(DevicePowerInformation powerInfo)
	} // CppRascal.DevicePowerInformation
} // CppRascal
