using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The COM task allocator's free. pv is a 32-bit pointer.
    /// </summary>
    internal static void CoTaskMemFree(int pv)
    {
        Marshal.FreeCoTaskMem((IntPtr)pv);
    }
}
