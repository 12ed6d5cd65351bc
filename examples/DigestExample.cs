using System;
using System.Runtime.InteropServices;
using Ixtevik.TotalTV.Logic.Digest;
using Ixtevik.TotalTV.Logic.Digest.BelviZa;

static unsafe class DigestExample
{
    // The host's native filter: a function table whose message slot records what it receives.
    delegate uint ReleaseSlot(global::IAnalyzerFilter* self);
    delegate int MessageSlot(global::IAnalyzerFilter* self, Guid* plugIn, char* fileName);

    /// <summary>
    /// The delegates sit in static fields so they stay reachable, and their function pointers
    /// valid, for as long as native code may call them.
    /// </summary>
    static readonly ReleaseSlot release = self =>
    {
        Console.WriteLine("filter released");
        return 0;
    };
    static readonly MessageSlot message = (self, plugIn, fileName) =>
    {
        Console.WriteLine($"filter received: plug-in {*plugIn}, output file {new string(fileName)}");
        return 0;
    };

    public static void Run()
    {
        Console.WriteLine("== Digest: a plug-in message reaches the host's analyzer filter");
        IAnalyzerFilterVtbl* vtbl = (IAnalyzerFilterVtbl*)Marshal.AllocHGlobal(sizeof(IAnalyzerFilterVtbl));
        *vtbl = default(IAnalyzerFilterVtbl);
        vtbl->Release = (void*)Marshal.GetFunctionPointerForDelegate(release);
        vtbl->SetPlugInOutputFile = (void*)Marshal.GetFunctionPointerForDelegate(message);
        global::IAnalyzerFilter* native = (global::IAnalyzerFilter*)Marshal.AllocHGlobal(sizeof(global::IAnalyzerFilter));
        native->lpVtbl = vtbl;

        // Outside the library's namespace the bare name is the native struct, so the wrapper is named in full.
        var filter = new Ixtevik.TotalTV.Logic.Digest.IAnalyzerFilter(native, AnalyzerPosition.DecodedVideo);
        int hr = filter.SendMessageToPlugIn(new Guid("6f1d2c3b-4a59-4e68-9d7c-0b1a2f3e4d5c"), new SetOutputFileMessage("digest_0001.dat"));
        Console.WriteLine($"result code: 0x{hr:X8}");
        filter.Dispose();

        // Freed only after Dispose, so no call made through the wrapper reaches freed memory.
        Marshal.FreeHGlobal((IntPtr)native);
        Marshal.FreeHGlobal((IntPtr)vtbl);
    }
}
