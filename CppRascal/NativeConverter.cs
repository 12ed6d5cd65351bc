using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CppRascal
{
    /// <summary>
    /// Copies managed strings into the fixed ANSI character slots of the native structures.
    /// </summary>
    internal static class NativeConverter
    {
        /// <summary>
        /// Writes src into a 260-byte slot, which the readers take back with new string(sbyte*).
        /// </summary>
        internal static unsafe void CopyString(string src, sbyte* dst)
        {
            CopyString(src, dst, 260);
        }

        /// <summary>
        /// Writes src in the ANSI code page, cut to size - 1 bytes and zero-terminated.
        /// </summary>
        internal static unsafe void CopyString(string src, sbyte* dst, int size)
        {
            byte[] bytes = Encoding.Default.GetBytes(src);
            int length = Math.Min(bytes.Length, size - 1);
            Marshal.Copy(bytes, 0, (IntPtr)dst, length);
            dst[length] = 0;
        }
    }
}
