using System;

namespace Ixtevik.MoveSDK
{
	// Burning event code
	/// <summary>
	/// Event ID of a progress notification (nEventID of _OnMoveEventHandler).
	/// </summary>
	public enum PX_BURNING_EVENT_CODE : int {
	}

	// Disk type
	/// <summary>
	/// Determines the type of optical disc.
	/// </summary> 
	public enum PX_DISC_TYPE : int {
		/// <summary>
		/// Type of a DVD-RAM.
		/// </summary>
		DVD_RAM = 7,
		/// <summary>
		/// Type of a DVD-RW.
		/// </summary>
		DVD_RW = 4,
		/// <summary>
		/// Type of a DVD-R.
		/// </summary>
		DVD_R = 3,
		/// <summary>
		/// Type of a CD-RW.
		/// </summary>
		CD_RW = 2,
		/// <summary>
		/// Type of a CD-R.
		/// </summary>
		CD_R = 1,
		/// <summary>
		/// No disc exists. Getting the value in the tray closed state, and there is no disc present.
		/// </summary>
		NO_DISC = 16,
		/// <summary>
		/// Type of a HD-DVD-RW.
		/// </summary>
		HDDVD_RW = 15,
		/// <summary>
		/// Type of a HD-DVD-R.
		/// </summary>
		HDDVD_R = 14,
		/// <summary>
		/// Type of a BD-RE.
		/// </summary>
		BD_RE = 13,
		/// <summary>
		/// Type of a BD-R.
		/// </summary>
		BD_R = 12,
		/// <summary>
		/// Type of a DVD +R Double Layer disc.
		/// </summary>
		DVD_PLUS_R_DL = 11,
		/// <summary>
		/// Type of a DVD-R Double Layer LJ-mode disc.
		/// </summary>
		DVD_R_DL_LJ = 10,
		/// <summary>
		/// Type of a DVD-R Double Layer disc.
		/// </summary>
		DVD_R_DL = 9,
		/// <summary>
		/// Type of a DVD-ROM.
		/// </summary>
		ROM = 8,
		/// <summary>
		/// Type of a DVD+RW.
		/// </summary>
		DVD_PLUS_RW = 6,
		/// <summary>
		/// Type of a DVD+R.
		/// </summary>
		DVD_PLUS_R = 5,
		/// <summary>
		/// Unknown disc type.
		/// </summary>
		UNKNOWN = 0,
	}

	// Drive type
	/// <summary>
	/// Discriminates device types.
	/// </summary> 
	public enum PX_DRIVE_TYPE : int {
		/// <summary>
		/// Memory card drive.
		/// </summary>
		SD_CARD = 1,
		/// <summary>
		/// Optical disc drive.
		/// </summary>
		OPTICAL_DISC = 0,

	}

	// Move function result type
	/// <summary>
	/// Type of error occurred during the move function.
	/// </summary>
	public enum PX_FUNCTION_RESULT_TYPE : int {
		/// <summary>
		/// Overlapping numbers exceed the limit.
		/// </summary>
		ERROR_TITLE_OUT_OF_LIMIT = 6,
		/// <summary>
		/// The write-protect setting for the media. (The write-protect cartridge of the DVD-RAM disc is locked.)
		/// </summary>
		ERROR_WRITE_PROTECTED = 5,
		/// <summary>
		/// More than the allowed number of unrecorded sectors in the inner circumference of the disc require formatting.
		/// This error will occur when you try to write to DVD-RAM or DVD-RW media.
		/// </summary>
		ERROR_DISC_NEED_FORMATTED = 4,
		/// <summary>
		/// No disc is inserted in the device, or the device recognizes the state as closed while the tray is open.
		/// </summary>
		ERROR_NO_DISC = 3,
		/// <summary>
		/// The inserted disc is not erasable, either because the disc is physically damaged and incapable of being read and written, or because the disc is physically incapable of being written.
		/// </summary>
		ERROR_DISC_IS_BAD = 2,
		/// <summary>
		/// The inserted disc is a type that is not supported by the device.
		/// </summary>
		ERROR_DISC_NOT_SUPPORTED = 1,
		/// <summary>
		/// Ran the CheckDisc function ,the disc does not fit the write process, such as not being formatted.
		/// </summary>
		ERROR_CHECK_DISCK_ERROR = 0,
		/// <summary>
		/// No errors occurred.
		/// </summary>
		ERROR_NOERROR = -1,

	}

	// Key type
	/// <summary>
	/// License types
	/// </summary>
	public enum PX_KEY_TYPE : int {
		/// <summary>
		/// CPRM
		/// </summary>
		CPRM_DVD_KEY = 0,
		/// <summary>
		/// AACS
		/// </summary>
		AACS_KEY = 1,
	}

	// Load/Eject type
	/// <summary>
	/// Tray loading or ejecting the specified disk drive.
	/// </summary>
	public enum PX_LOAD_EJECT : int {
		/// <summary>
		/// Open the drive (eject the disc)
		/// </summary>
		EJECT = 1,
		/// <summary>
		/// Close the drive (load the disc)
		/// </summary>
		LOAD = 0,
	}

	// Disk status type
	/// <summary>
	/// Status of the disc.
	/// </summary>
	public enum PX_MEDIUM_STATUS : int {
		/// <summary>
		/// Other state.
		/// </summary>
		OTHERS = 3,
		/// <summary>
		/// The disc is complete.
		/// </summary>
		COMPLETE_DISC = 2,
		/// <summary>
		/// The disc is incomplete.
		/// </summary>
		INCOMPLETE_DISC = 1,
		/// <summary>
		/// The disc is empty.
		/// </summary>
		EMPTY_DISC = 0,
	}

	// Move error value
	/// <summary>
	/// An error value that expands the errors defined by COM.
	/// </summary>
	public enum PX_MOVESDK_HRESULT : int {
		/// <summary>
		/// Each literal carries the L suffix, so it is a long above int.MaxValue, and a checked
		/// cast would not compile. unchecked keeps the 32-bit pattern, which makes every member
		/// negative. Callers can therefore treat any value below zero as a failure, following the
		/// COM convention that a set high bit means an error.
		/// </summary>
		HRESULT_E_FAIL = unchecked((int)0x80004005L),
		/// <summary>
		/// Like E_FAIL, this is a standard COM code with facility 0 (high word 0x8000). It is
		/// defined here so native results can be compared directly against the enum.
		/// </summary>
		HRESULT_E_POINTER = unchecked((int)0x80004003L),
		HRESULT_E_NOTIMPL = unchecked((int)0x80004001L),
		/// <summary>
		/// A high word of 0x8007 marks a Win32 error wrapped as an HRESULT. For example, 0x80070057
		/// carries Win32 code 0x57 (87) in its low word, and 0x8007000E below carries code 14.
		/// </summary>
		HRESULT_E_INVALIDARG = unchecked((int)0x80070057L),
		HRESULT_E_OUTOFMEMORY = unchecked((int)0x8007000EL),
		/// <summary>
		/// 0x8000FFFF is the one standard code here whose low word is all ones. It still fits the
		/// negative int range after the unchecked cast.
		/// </summary>
		HRESULT_E_UNEXPECTED = unchecked((int)0x8000FFFFL),
		/// <summary>
		/// High word 0x8004 is the interface-specific facility. Library-defined failures below
		/// start here, each one lower than the last: 0x80043AA3, 0x80043AA2, and so on down to
		/// 0x80043A9A.
		/// </summary>
		E_TEMP_DIR_CREATE_FAIL = unchecked((int)0x80043AA3L),
		E_DISK_FULL = unchecked((int)0x80043AA2L),
		E_OVERLAP_PLAYITEM = unchecked((int)0x80043AA1L),
		E_INVALID_OUT_TIME = unchecked((int)0x80043AA0L),
		E_INVALID_IN_TIME = unchecked((int)0x80043A9FL),
		E_LESS_THAN_MIN_INTERVAL = unchecked((int)0x80043A9EL),
		E_INCONSISTENT_CHRS = unchecked((int)0x80043A9DL),
		E_EXCEED_MAX_CHAPTER = unchecked((int)0x80043A9CL),
		E_EXCEED_MAX_PLAYITEM = unchecked((int)0x80043A9BL),
		E_EXCEED_MAX_PLAYLIST = unchecked((int)0x80043A9AL),
		/// <summary>
		/// The E_KS_ codes form a separate block from 0x80043A04 down to 0x80043A01.
		/// </summary>
		E_KS_SUPPORT_EXPIRED = unchecked((int)0x80043A04L),
		E_KS_FAILED_TO_CONNECT = unchecked((int)0x80043A03L),
		E_KS_INVALID_RESPONSE = unchecked((int)0x80043A02L),
		E_KS_SERVER_KEY_EMPTY = unchecked((int)0x80043A01L),
		/// <summary>
		/// The _LOCAL variants sit exactly 0x10 above their counterparts, so 0x8004269C pairs with
		/// 0x8004268C.
		/// </summary>
		E_CPRM_KEY_REVOKED_LOCAL = unchecked((int)0x8004269CL),
		E_AACS_KEY_REVOKED_LOCAL = unchecked((int)0x8004269BL),
		/// <summary>
		/// The WILL_EXPIRED values are one lower than the EXPIRED values (0x...96 against 0x...97),
		/// so the members are not listed in numeric order.
		/// </summary>
		E_AACS_WILL_EXPIRED_LOCAL = unchecked((int)0x80042696L),
		E_AACS_EXPIRED_LOCAL = unchecked((int)0x80042697L),
		/// <summary>
		/// E_CPRM_INIT_FAIL continues the 0x80043Axx block even though it is declared among the key
		/// codes.
		/// </summary>
		E_CPRM_INIT_FAIL = unchecked((int)0x80043A99L),
		E_CPRM_KEY_REVOKED = unchecked((int)0x8004268CL),
		E_AACS_KEY_REVOKED = unchecked((int)0x8004268BL),
		E_AACS_WILL_EXPIRED = unchecked((int)0x80042686L),
		E_AACS_EXPIRED = unchecked((int)0x80042687L),
		/// <summary>
		/// E_AACS_INIT_FAIL (0x80042685) is the lowest value in the key-related group.
		/// </summary>
		E_AACS_INIT_FAIL = unchecked((int)0x80042685L),
	}

	// MOVE_FLAG
	/// <summary>
	/// In some functions used when the disk is the last operation, these flags determine whether or not the tray is open.
	/// </summary>
	public enum PX_MOVE_FLAG : int {
		/// <summary> Do not open the tray when processing is completed (leave the tray as is). </summary>
		LEAVE_DISC_OPENED = 4,
		/// <summary> Open the tray when processing is completed. </summary>
		EJECT_DISC = 2,
		/// <summary> Erase the disc. </summary>
		ERASE_DISC = 1,
	}

	/// <summary> Video format </summary>		
	public enum PX_MOVE_FORMAT_TYPE : int {
		/// <summary> Video file with any format. (Using the old Ixtevik pixproc EDTMX file in an MPEG2 BDAV format is prohibited)</summary>		
		ANY = 7,
		///<summary> MPEG2-TS format (for AVCHD 2.0) </summary>		
		BDAV = 4,
		///<summary> AVCREC format (for AVCHD 1.0) </summary>		
		AVCREC = 2,
		///<summary> DVD-VR format </summary>		
		DVDVR = 1,
		///<summary> Setting from file, video file of any format </summary>		
		ANY_FROM_FILE = 23,
		///<summary> Setting from file, Video file of MPEG2-TS format (for AVCHD 2.0) </summary>		
		BDAV_FROM_FILE = 20,
		///<summary> Setting from file, Video file of AVCREC format (for AVCHD 1.0) </summary>		
		AVCREC_FROM_FILE = 18,
		///<summary> Setting from file, Video file of DVD-VR format </summary>		
		DVDVR_FROM_FILE = 17
	}

	///<summary> Setting option (The table below indicates a bit mask for the OptionFlag value.) </summary>
	public enum PX_OPTION_FLAG : int {
		/// <summary> Setting by profile (DVD-RAM) </summary>
		DISABLE_DVD_RAM = 1,
		/// <summary> Setting by profile (DVD-RW) </summary>
		DISABLE_DVD_RW = 2,
		/// <summary> Setting by profile (DVD-R) </summary>
		DISABLE_DVD_R = 4,
		/// <summary> Setting by profile (BD-RE) </summary>
		DISABLE_BD_RE = 16,
		/// <summary> Setting by profile (BD-R) </summary>
		DISABLE_BD_R = 32,
	}

	///<summary> Used in GetSetProfileOption method </summary>
	public enum PX_SET_PROFILE_TYPE : int {
		/// <summary> "Set Construction and Quality" (Video quality settings: It can be set by specifying a preset construction type and video quality type. </summary>
		LINEAR = 1,
		/// <summary> "Separately specifying Construction and Quality ID" (Video quality settings: Setting a video quality ID determined by a general level, such as Fine/Good/Fair. </summary>
		DEFINED = 0,
	}

	///<summary> Used in GetSetProfileOption method and SetImageQualityDefinedLevel method </summary>
	public enum PX_SET_PROFILE_DEFINED_LEBEL : int {
		/// <summary> Quality setting "Fine" </summary>
		FINE = 0,
		/// <summary> Quality setting "Good" </summary>
		GOOD = 1,
		/// <summary> Quality setting "Fair" </summary>
		FAIR = 2,
	}

	/// <summary> Playlist type to be obtained in the GetPlayList method </summary>
	public enum PX_PLAYLIST_KIND : int {
		/// <summary> The playlist is in the original shooting order. </summary>
		ORIGINAL = 0,
		/// <summary> The playlist is in the user-defined order.  </summary>
		USER_DEFINED = 1,
	}

	/// <summary> Value setting for thread priority </summary>
	public enum PX_THREAD_PRIORITY : int {
		/// <summary> Idle priority </summary>
		IDLE = -15,
		/// <summary> Lowest priority </summary>
		LOWEST = -2,
		/// <summary> Below normal priority </summary>
		BELOW_NORMAL = -1,
		/// <summary> Normal priority </summary>
		NORMAL = 0,
		/// <summary> Above normal priority </summary>
		ABOVE_NORMAL = 1,
		/// <summary> Highest priority </summary>
		HIGHEST = 2,
		/// <summary> Time sensitive priority </summary>
		TIME_CRITICAL = 15
	}
}
