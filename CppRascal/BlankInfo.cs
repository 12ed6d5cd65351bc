/*
 * Pairs a progress callback, whose bool result marshals as one byte, with a caller-chosen object.
 */
using System;
using System.Runtime.InteropServices;

namespace CppRascal
{
	public class BlankInfo
	{
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool BlankProgress(uint number, IntPtr param);

        public BlankProgress callback_;
		public object callbackParam_;
	};
}
