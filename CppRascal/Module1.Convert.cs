/*
 * Copies -VR program strings and dates into their fixed native fields, and expands a native
 * setting range into a list of ints. Each string copy passes NativeConverter.CopyString the size
 * of its target array struct, so the text is cut to that size less one byte and then
 * zero-terminated. CopySettingRange takes its layout from the range's first int.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CppRascal;

/// <summary>
/// The native conversion helpers of the module: setting ranges into lists, and the -VR program
/// strings and dates into their native fields.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// The ANSI copies of the -VR program strings, cut to fit their 65-, 65-, 129- and 257-byte
    /// buffers.
    /// </summary>
    internal unsafe static void CopyProgramTitle(string src, CharArray65* dst)
    {
        // sizeof(CharArray65) is 65, so at most 64 ANSI bytes are written before the terminating
        // zero.
        NativeConverter.CopyString(src, (sbyte*)dst, sizeof(CharArray65));
    }

    internal unsafe static void CopyGenreInfo(string src, CharArray65* dst)
    {
        NativeConverter.CopyString(src, (sbyte*)dst, sizeof(CharArray65));
    }

    internal unsafe static void CopySourceInfo(string src, CharArray129* dst)
    {
        NativeConverter.CopyString(src, (sbyte*)dst, sizeof(CharArray129));
    }

    internal unsafe static void CopyOtherInfo(string src, CharArray257* dst)
    {
        NativeConverter.CopyString(src, (sbyte*)dst, sizeof(CharArray257));
    }

    /// <summary>
    /// Writes a boxed DateTime into the native date-time.
    /// </summary>
    internal unsafe static void CopyDateTime(ValueType src, SDVD_MINUS_VR_DATE_TIME* dst)
    {
        // src must be a boxed DateTime, or this cast throws InvalidCastException; each part fits
        // its field.
        DateTime time = (DateTime)src;
        dst->year = (ushort)time.Year;
        dst->month = (byte)time.Month;
        dst->day = (byte)time.Day;
        dst->hour = (byte)time.Hour;
        dst->minute = (byte)time.Minute;
        dst->second = (byte)time.Second;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CopySettingRange(SSETTING_RANGE* src, List<int> dst)
    {
        // Kind 1 is a stepped range, and kinds 2 and 3 are listed values; any other kind adds
        // nothing.
        switch (*(int*)src)
        {
        case 1:
        {
            // The minimum is at byte 8, the maximum at 12 and the step at 16; the minimum 2000000,
            // maximum 8000000 and step 2000000 give 2000000, 4000000, 6000000 and 8000000.
            int value = *((int*)src + 8 / 4);
            if (value <= *((int*)src + 12 / 4))
            {
                int* step = (int*)src + 16 / 4;
                do
                {
                    dst.Add(value);
                    value = *step + value;
                }
                while (value <= *((int*)src + 12 / 4));
            }
            break;
        }
        case 2:
        {
            int i = 0;
            // The count is one byte at offset 8, so the ints start unaligned at byte 9; a count of
            // 3 with 32000, 44100 and 48000 adds those three.
            if (*(byte*)((int*)src + 8 / 4) > 0U)
            {
                int* valuePtr = (int*)((byte*)src + 9);
                do
                {
                    dst.Add(*valuePtr);
                    i++;
                    valuePtr++;
                }
                while (i < *(byte*)((int*)src + 8 / 4));
            }
            break;
        }
        case 3:
        {
            int j = 0;
            if (*(byte*)((int*)src + 8 / 4) > 0U)
            {
                int* valuePtr = (int*)((byte*)src + 9);
                do
                {
                    dst.Add(*valuePtr);
                    j++;
                    valuePtr++;
                }
                while (j < *(byte*)((int*)src + 8 / 4));
            }
            break;
        }
        }
        // The result is true whatever kind was read.
        return true;
    }
}
