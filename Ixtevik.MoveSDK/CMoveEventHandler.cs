using System;

/// <summary>
/// The native sink that receives the SDK's progress events for MoveEng. It is a COM object: a
/// pointer to a function table whose first slots are IUnknown's, held as void* and cast at the
/// call to the stdcall signature given beside each; MoveEng only releases it.
/// </summary>
internal unsafe struct CMoveEventHandler
{
    public CMoveEventHandlerVtbl* lpVtbl;
}

internal unsafe struct CMoveEventHandlerVtbl
{
    public void* QueryInterface;  // int (CMoveEventHandler*, Guid*, void**)
    public void* AddRef;          // uint (CMoveEventHandler*)
    public void* Release;         // uint (CMoveEventHandler*)
}
