/*
 * Bundles a close flag, a progress callback whose bool result marshals as one byte, and a caller
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace CppRascal
{
	public class FinalizeInfo
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public delegate bool FinalizeProgress(uint number, IntPtr param);

		public bool beClosed_;
		public FinalizeProgress callback_;
		public object callbackParam_;
	};
}
