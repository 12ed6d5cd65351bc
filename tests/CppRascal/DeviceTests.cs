/*
 * Tests DeviceInformation and SourceCreateInformation against native blocks built by hand, writing
 * values at fixed byte offsets and reading them back through the managed types. It then checks
 * that Convert lays the fields out again at the same offsets. The Native helper at the end writes
 * terminated strings and setting ranges into raw memory, and the other CppRascal test files use it
 * too.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace CppRascal.Tests
{
    public class DeviceTests
    {
        [Fact]
        public unsafe void DeviceInformationReadsItsBlockAndConvertWritesItBack()
        {
            // The block is laid out by hand: source type at 0, device ID at 4, friendly name at 8,
            // device path at 268, supported modes at 528 and type ID at 532, so each string slot
            // spans 260 bytes.
            byte* block = stackalloc byte[sizeof(SDEVICE_INFORMATION)];
            *(int*)block = 2;
            *(int*)(block + 4) = 7;
            Native.Put(block + 8, "Capture 1");
            Native.Put(block + 268, "/dev/video0");
            *(int*)(block + 528) = 3;
            *(int*)(block + 532) = 0x1234;

            DeviceInformation info = new DeviceInformation((SDEVICE_INFORMATION*)block);
            Assert.Equal((SourceType)2, info.sourceType_);
            Assert.Equal(7u, info.deviceId_);
            Assert.Equal("Capture 1", info.ToString());
            Assert.Equal("/dev/video0", info.devicePath_);
            // The mode value 3 is read as DirectRecord and TimeShift combined.
            Assert.Equal(SupportedOperationMode.DirectRecord | SupportedOperationMode.TimeShift, info.supportOperateMode_);
            Assert.Equal(0x1234u, info.deviceTypeId_);

            byte* copy = stackalloc byte[sizeof(SDEVICE_INFORMATION)];
            Assert.True(info.Convert((SDEVICE_INFORMATION*)copy));
            // The whole copy must equal the original byte for byte, including bytes past each
            // string's terminator, so the round trip through Convert loses nothing.
            Assert.Equal(Native.Bytes(block, sizeof(SDEVICE_INFORMATION)), Native.Bytes(copy, sizeof(SDEVICE_INFORMATION)));
        }

        [Fact]
        public void DeviceInformationOrdersByIdWithFilesLast()
        {
            // A path outside /dev is taken as a media file, and its friendly name is the last part
            // of the path.
            DeviceInformation file = new DeviceInformation("/media/rec/show.mpg");
            Assert.Equal(SourceType.MediaFile, file.sourceType_);
            Assert.Equal("show.mpg", file.friendlyName_);
            DeviceInformation device = new DeviceInformation("/dev/video0") { deviceId_ = 3 };
            DeviceInformation other = new DeviceInformation("/dev/video1") { deviceId_ = 3 };

            List<DeviceInformation> list = new List<DeviceInformation> { file, device };
            // Sort uses CompareTo, which must put the device ahead of the media file even though
            // the file was added first.
            list.Sort();
            Assert.Equal(new[] { device, file }, list);
            Assert.Equal(0, device.CompareTo(other));
            // Comparing with a plain string rather than a DeviceInformation is expected to give 1.
            Assert.Equal(1, device.CompareTo("/dev/video0"));
        }

        [Fact]
        public unsafe void SourceCreateInformationConvertLaysOutItsBlocks()
        {
            WindowInformation window = new WindowInformation(new IntPtr(0x5678), true, new RascalRect(1, 2, 3, 4), 200,
                new RascalRect(5, 6, 7, 8), new RascalRect(9, 10, 11, 12));
            SourceCreateInformation source = new SourceCreateInformation((OperationMode)1, new DeviceInformation("/tmp/a.mpg"),
                window, 64, new string('p', 300), (VideoRendererType)2, (AudioRendererType)3);
            byte* dst = stackalloc byte[sizeof(SSOURCE_CREATE_INFO2)];
            // The slot at 885 is seeded with text so the final check can show that Convert
            // overwrites it.
            Native.Put(dst + 885, "old");

            Assert.True(source.Convert((SSOURCE_CREATE_INFO2*)dst));
            // The operation mode sits at 0, and the device block follows at 4.
            Assert.Equal(1, *(int*)dst);
            Assert.Equal("a.mpg", new DeviceInformation((SDEVICE_INFORMATION*)(dst + 4)).friendlyName_);
            // The window block starts at 540. Inside it the handle is at 4 and the one-byte flag
            // at 8, followed by rectangles of 16 bytes each at 9, 29 and 45, with the int at 25
            // between the first two.
            byte* w = dst + 540;
            Assert.Equal(0x5678, *(int*)(w + 4));
            Assert.Equal(1, w[8]);
            RascalRect videoWndRect = new RascalRect((tagRECT*)(w + 9));
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { videoWndRect.left_, videoWndRect.top_, videoWndRect.right_, videoWndRect.bottom_ });
            Assert.Equal(200, *(int*)(w + 25));
            Assert.Equal(5, new RascalRect((tagRECT*)(w + 29)).left_);
            Assert.Equal(12, new RascalRect((tagRECT*)(w + 45)).bottom_);
            // The int 64 passed to the constructor lands at 609, just before the 260-byte path
            // slot at 613.
            Assert.Equal(64, *(int*)(dst + 609));
            // The path is cut to fit its 260-byte slot.
            Assert.Equal(new string('p', 259), new string((sbyte*)(dst + 613)));
            // The video renderer type is at 877 and the audio renderer type at 881.
            Assert.Equal(2, *(int*)(dst + 877));
            Assert.Equal(3, *(int*)(dst + 881));
            // Convert writes an empty string into the slot at 885, so the seeded "old" is gone.
            Assert.Equal("", new string((sbyte*)(dst + 885)));
        }
    }

    /// <summary>
    /// Writes test data into raw memory; callers must supply buffers big enough for each string
    /// with its terminator and for each range.
    /// </summary>
    internal static unsafe class Native
    {
        internal static void Put(byte* dst, string text)
        {
            // Put encodes ASCII with a trailing NUL at one byte per character, so "Capture 1"
            // takes 10 bytes.
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
            Marshal.Copy(bytes, 0, (IntPtr)dst, bytes.Length);
        }

        internal static void PutWide(byte* dst, string text)
        {
            // PutWide writes UTF-16 code units of two bytes each, including a two-byte NUL
            // terminator.
            char[] chars = (text + "\0").ToCharArray();
            Marshal.Copy(chars, 0, (IntPtr)dst, chars.Length);
        }

        internal static byte[] Bytes(byte* src, int length)
        {
            byte[] bytes = new byte[length];
            // Copies length bytes into a managed array so that whole blocks can be compared with
            // Assert.Equal.
            Marshal.Copy((IntPtr)src, bytes, 0, length);
            return bytes;
        }

        // A stepped setting range: kind 1, default at 4, start, inclusive maximum and step from 8.
        internal static void Stepped(byte* range, int defaultValue, int start, int max, int step)
        {
            *(int*)range = 1;
            *(int*)(range + 4) = defaultValue;
            *(int*)(range + 8) = start;
            *(int*)(range + 12) = max;
            *(int*)(range + 16) = step;
        }

        // A listed setting range: the kind, a one-byte count at 8 and the values from 9.
        internal static void Listed(byte* range, int kind, params int[] values)
        {
            *(int*)range = kind;
            // The count is a single byte, so the int values start unaligned at offset 9; an empty
            // values list writes a count of zero and nothing after it.
            range[8] = (byte)values.Length;
            Marshal.Copy(values, 0, (IntPtr)(range + 9), values.Length);
        }
    }
}
