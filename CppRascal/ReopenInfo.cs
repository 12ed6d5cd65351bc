/*
 * Pairs a progress callback, whose bool result marshals as one byte, with a caller object.
 */
using System;
using System.Runtime.InteropServices;

namespace CppRascal
{
	public class ReopenInfo
	{
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool ReopenProgress(uint number, IntPtr param);

        public ReopenProgress callback_;
		public object callbackParam_;
	};
}
