using System;

namespace CppRascal
{
	/// <summary>
	/// Plug-in information
	/// </summary>
	public class PlugInInformation
	{
		/// <summary>
		/// Output pins name or storage filter name
		/// </summary>
		public string name_;
		/// <summary>
		/// Copyright information
		/// </summary>
		public string copyrightName_;
		/// <summary>
		/// Version information
		/// </summary>
		public string version_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nativeInfo">Initial value</param>
		internal unsafe PlugInInformation(SPLUGIN_INFO* nativeInfo)
		{
			// Each string is a 128-byte slot of null-terminated 16-bit characters, 64 chars at
			// most.
			name_ = new string((char *)nativeInfo);
			copyrightName_ = new string((char *)((IntPtr)nativeInfo + 128));
			version_ = new string((char *)((IntPtr)nativeInfo + 128 * 2));
		} // コンストラクタ
				
		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public PlugInInformation()
		{
			// All three strings start empty rather than null, so they can be used without checks.
			var empty = "";
			name_ = empty;
			copyrightName_ = empty;
			version_ = empty;
		} // コンストラクタ

		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		internal virtual PlugInInformation Assign(PlugInInformation info)
		{
			// Strings are immutable, so sharing references here is equivalent to copying them.
			if(this != info)
			{
				name_ = info.name_;
				copyrightName_ = info.copyrightName_;
				version_ = info.version_;
			}

			return(this);
		} //PlugInInformation Assign(PlugInInformation info)
	} // CppRascal.PlugInInformation
} // CppRascal
