using System;

/// <summary>
/// The native analyzer filter's COM interface. The filter belongs to the host (the TV application's
/// filter graph), which hands it in; this library only calls it through its function table.
/// </summary>
public unsafe struct IAnalyzerFilter
{
    public IAnalyzerFilterVtbl* lpVtbl;
}

/// <summary>
/// IUnknown's slots first, then the slot through which a plug-in message reaches the filter. Each
/// slot is a stdcall function pointer, held as void* (Mono crashes laying out a struct whose fields
/// are function pointer types); callers cast it to the signature given beside it.
/// </summary>
public unsafe struct IAnalyzerFilterVtbl
{
    public void* QueryInterface;      // int (IAnalyzerFilter*, Guid*, void**)
    public void* AddRef;              // uint (IAnalyzerFilter*)
    public void* Release;             // uint (IAnalyzerFilter*)
    /// <summary>
    /// int (IAnalyzerFilter*, Guid* plugIn, char* fileName): hands the plug-in named by the GUID
    /// its output file name and returns the filter's result code.
    /// </summary>
    public void* SetPlugInOutputFile;
}

/// <summary>
/// The native play range of a digest.
/// </summary>
public struct DigestPlayRange
{
    public int begin_;
    public int end_;
}
