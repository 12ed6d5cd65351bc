using System;
using System.Runtime.InteropServices;
using CppRascal;

/// <summary>
/// Lays out a native device-information block and an MPEG setting range in memory of its own,
/// reads them through the CppRascal wrappers and writes the device back with Convert.
/// </summary>
static class CppRascalExample
{
    public static unsafe void Run()
    {
        Console.WriteLine("== CppRascal: native SDK structures to managed objects and back");
        int deviceSize = sizeof(SDEVICE_INFORMATION);
        int rangeSize = sizeof(SMPEG_ENC_PARAMS_RANGE);
        IntPtr memory = Marshal.AllocHGlobal(2 * deviceSize + rangeSize);
        try
        {
            Marshal.Copy(new byte[2 * deviceSize + rangeSize], 0, memory, 2 * deviceSize + rangeSize);
            byte* device = (byte*)memory;
            byte* written = device + deviceSize;
            byte* range = written + deviceSize;

            // The device block: source type, ID, 260-byte name and path, modes, type ID.
            *(int*)device = 1;
            *(int*)(device + 4) = 3;
            Put(device + 8, "Analog Capture");
            Put(device + 268, "/dev/video0");
            *(int*)(device + 528) = (int)(SupportedOperationMode.DirectRecord | SupportedOperationMode.TimeShift);
            *(int*)(device + 532) = 0x10;

            // Twelve 265-byte setting ranges; the system bit rate is a stepped range (kind 1) with
            // its default at 4, and the audio sampling rate (range 10) a listed one (kind 2).
            *(int*)range = 1;
            *(int*)(range + 4) = 6000000;
            *(int*)(range + 8) = 2000000;
            *(int*)(range + 12) = 8000000;
            *(int*)(range + 16) = 2000000;
            byte* sampling = range + 10 * 265;
            *(int*)sampling = 2;
            sampling[8] = 3;
            Marshal.Copy(new[] { 32000, 44100, 48000 }, 0, (IntPtr)(sampling + 9), 3);

            DeviceInformation info = new DeviceInformation((SDEVICE_INFORMATION*)device);
            Console.WriteLine("device read:    id {0}, name \"{1}\", path \"{2}\", modes {3}",
                info.deviceId_, info, info.devicePath_, info.supportOperateMode_);

            MpegEncodeParamRange ranges = new MpegEncodeParamRange((SMPEG_ENC_PARAMS_RANGE*)range);
            Console.WriteLine("bit rates:      {0} (default {1})",
                string.Join(", ", ranges.systemBitrate_), ranges.defaultParameter_.systemBitrate_);
            Console.WriteLine("sampling rates: {0}", string.Join(", ", ranges.audioSamplingRate_));

            info.friendlyName_ = "Analog Capture (renamed)";
            info.Convert((SDEVICE_INFORMATION*)written);
            DeviceInformation back = new DeviceInformation((SDEVICE_INFORMATION*)written);
            Console.WriteLine("written back:   id {0}, name \"{1}\", path \"{2}\", type 0x{3:x}",
                back.deviceId_, back, back.devicePath_, back.deviceTypeId_);
        }
        finally
        {
            Marshal.FreeHGlobal(memory);
        }
    }

    static unsafe void Put(byte* dst, string text)
    {
        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text + "\0");
        Marshal.Copy(bytes, 0, (IntPtr)dst, bytes.Length);
    }
}
