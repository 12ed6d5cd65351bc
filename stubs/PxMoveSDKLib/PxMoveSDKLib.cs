// Stand-in for the disc-move SDK's interfaces (PxMoveSDKLib), which cannot be had (see the README).
// Each is declared as the COM interface it is: a pointer to a function table whose first slots are
// IUnknown's. Only what MoveEng calls is here: IUnknown's slots, of which it calls Release.
// Slots are held as void* (Mono crashes laying out fields of function pointer type); MoveEng
// casts Release to its stdcall signature, given beside each slot.
// Ixtevik.MoveSDK compiles this file in.
using System;

namespace PxMoveSDKLib
{
    public unsafe struct IPxMoveSDK
    {
        public IPxMoveSDKVtbl* lpVtbl;
    }

    public unsafe struct IPxMoveSDKVtbl
    {
        public void* QueryInterface;  // int (IPxMoveSDK*, Guid*, void**)
        public void* AddRef;          // uint (IPxMoveSDK*)
        public void* Release;         // uint (IPxMoveSDK*)
    }

    public unsafe struct IPxMoveSDK2
    {
        public IPxMoveSDK2Vtbl* lpVtbl;
    }

    public unsafe struct IPxMoveSDK2Vtbl
    {
        public void* QueryInterface;  // int (IPxMoveSDK2*, Guid*, void**)
        public void* AddRef;          // uint (IPxMoveSDK2*)
        public void* Release;         // uint (IPxMoveSDK2*)
    }

    public unsafe struct IPxMoveSDK3
    {
        public IPxMoveSDK3Vtbl* lpVtbl;
    }

    public unsafe struct IPxMoveSDK3Vtbl
    {
        public void* QueryInterface;  // int (IPxMoveSDK3*, Guid*, void**)
        public void* AddRef;          // uint (IPxMoveSDK3*)
        public void* Release;         // uint (IPxMoveSDK3*)
    }
}
