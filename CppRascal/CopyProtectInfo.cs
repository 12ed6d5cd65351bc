using System;

namespace CppRascal
{
	/// <summary>
	/// Copy protection information
	/// </summary>
	public class CopyProtectInfo
	{
		//SCOPY_PROTECT_INFO
		/// <summary>
		/// Supported copy protect functions
		/// </summary>
		public MacroVisionSignal	macroVisionSupport_;
		/// <summary>
		/// Copy protect functions currently operating
		/// </summary>
		public MacroVisionSignal	macroVisionStatus_;
		/// <summary>
		/// CGMSをサポートしているかどうか
		/// </summary>
		public bool doSupportCgms_;
		/// <summary>
		/// It is stored in the current CGMS state signal
		/// </summary>
		public CgmsSignal			cgmsStatus_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">The initial value</param>
		internal unsafe CopyProtectInfo(SCOPY_PROTECT_INFO* info)
		{ 
			//初期化
			macroVisionSupport_ = (MacroVisionSignal)(*(byte *)((IntPtr)info));
			// Support and status are each one byte, at offsets 0 and 1.
			macroVisionStatus_ = (MacroVisionSignal)(*(byte *)((IntPtr)info + sizeof(byte)));
			// The CGMS support flag is at byte 2; any nonzero value means true.
			doSupportCgms_ = (*(byte *)((IntPtr)info + sizeof(byte) * 2)) == 0 ? false : true;
			// The CGMS status is 16 bits at the unaligned offset 3, which implies a packed native
			// layout.
			cgmsStatus_ = (CgmsSignal)(*(ushort *)((IntPtr)info + sizeof(byte) * 3));
		} // コンストラクタ
		
		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public CopyProtectInfo()
		{
			//初期化
			macroVisionSupport_ = MacroVisionSignal.NotDetect;
			// The zeroed state uses NotDetect for both signals.
			macroVisionStatus_ = MacroVisionSignal.NotDetect;
			doSupportCgms_ = false;
			cgmsStatus_ = CgmsSignal.NotDetect;
		} // コンストラクタ
		
		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		internal CopyProtectInfo Assign(CopyProtectInfo info)
		{ //代入演算子
			// Reference check; a null argument throws.
			if(this != info)
			{
				macroVisionSupport_ = info.macroVisionSupport_;
				macroVisionStatus_ = info.macroVisionStatus_;
				doSupportCgms_ = info.doSupportCgms_;
				cgmsStatus_ = info.cgmsStatus_;
			}
		
			return(this);
		} // Assign
	} // CppRascal.CopyProtectInfo
} // CppRascal
