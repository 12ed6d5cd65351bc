/*
 * Gathers a record format, a volume label and a quick-format flag, together with a progress
 * callback whose bool result marshals as one byte and a caller object.
 */
using System;
using System.Runtime.InteropServices;

namespace CppRascal
{
	public class FormatInfo
	{
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool FormatProgress(uint number, IntPtr param);

        public RecordDriveInfo.RecordFormat recordFormat_;
		public string volumeLabel_;
		public FormatProgress callback_;
		public bool isQuickFormat_;
		public object callbackParam_;
	};
}
