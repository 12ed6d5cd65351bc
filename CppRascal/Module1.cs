/*
 * Module1 holds the module's load and unload state in fixed-address static fields, declares the
 * native calls it uses into the wrapper DLL, the C runtime and Win32, and runs the managed side of
 * module startup and teardown. InitializeModule stores a failure message in a GCHandle slot inside
 * a language-support block, increments ax, and calls ce. If that fails, Cleanup undoes the
 * increment and the stored message is passed to ThrowModuleLoadException. InitializeUninitializer
 * registers DomainUnload, which runs the app-domain exit callback once and calls ch when ax
 * reaches zero. The two exit lists are allocated only after a lock reference has been taken, and
 * every AddLockRef must be matched by one RemoveLockRef so that cu runs when the count returns to
 * zero.
 */
using RascalManaged;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// DomainUnload sets this to 1 with an atomic exchange, so only the first unload that finds it
    /// at 0 goes on to do any work. ResetUninitialized sets it back to 0. FixedAddressValueType
    /// keeps the boxed field at one address for its whole lifetime.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;

    /// <summary>
    /// In this file only ResetInitializedVtables writes this field, returning it to the
    /// __unfinished state.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State initializedVtables;

    /// <summary>
    /// Cleared by ResetIsDefaultDomain, and no method here reads it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    /// <summary>
    /// Returned to __unfinished by ResetInitializedNative, and nothing shown here moves it on from
    /// that state.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State initializedNative;

    /// <summary>
    /// DomainUnload does nothing while this is 0, so it must be set nonzero before an unload can
    /// tear the module down. ResetInitialized clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int initialized;

    /// <summary>
    /// Returned to __unfinished by ResetInitializedPerProcess.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State initializedPerProcess;

    /// <summary>
    /// Returned to __unfinished by ResetInitializedPerAppDomain.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State initializedPerAppDomain;

    /// <summary>
    /// Capacity of the app-domain exit list, counted in entries. _initatexit_app_domain sets it to
    /// 32, which matches its 128-byte allocation of four-byte slots.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Holds the list start only in encoded form, as returned by _encode_pointer. It has to go
    /// through _decode_pointer before it can be dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Copied from the encoded start when the list is allocated, so begin and end are equal while
    /// the list is empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value for the lock object. GetLockHandle converts it back only when it is
    /// non-null, and AddLockRef sets it to null before it calls cs.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// Counts AddLockRef calls that have not yet been matched by RemoveLockRef. It is changed with
    /// plain ++ and -- rather than Interlocked.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// The C runtime export that returns an encoded form of p0. The exit-list starts are stored
    /// only in this form. The reliability contract lets it be called inside constrained regions.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encode_pointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _encode_pointer(void* p0);

    /// <summary>
    /// Reverses _encode_pointer within the same process. Any encoded list pointer must be passed
    /// through this before use.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_decode_pointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _decode_pointer(void* p0);

    /// <summary>
    /// Returns the encoded form of null. A stored encoded pointer is compared against this value,
    /// not against a plain null.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _encoded_null();

    /// <summary>
    /// The entry point is the exact C++ decorated export name, so it must match the DLL's export
    /// character for character. The "./" path makes the loader look relative to the current
    /// directory. The callback delegate is marshalled as a function pointer, so the caller must
    /// keep it alive for as long as native code may call it.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcReopenMvrMedium@@YA_NPBVNativeWrapper@@Q6GHKPAX@Z1AAVErrorParams@@@Z")]
    public unsafe static extern bool NativeReopenMvrMedium(NativeWrapper* p0, CppRascal.ReopenInfo.ReopenProgress p1, nint p2, ErrorParams* p3);

    /// <summary>
    /// Has the same shape as NativeReopenMvrMedium: wrapper, progress callback, an nint passed
    /// alongside the callback, and an ErrorParams pointer for failure details.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcBlankMedium@@YA_NPBVNativeWrapper@@Q6GHKPAX@Z1AAVErrorParams@@@Z")]
    public unsafe static extern bool NativeBlankMedium(NativeWrapper* p0, CppRascal.BlankInfo.BlankProgress p1, nint p2, ErrorParams* p3);

    /// <summary>
    /// The bool p1 has no MarshalAs, so it is marshalled as a four-byte Win32 BOOL. No
    /// CallingConvention is given, so the platform default applies.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcFinalizeMedia@@YA_NPBVNativeWrapper@@_NQ6GHKPAX@Z2AAVErrorParams@@@Z")]
    public unsafe static extern bool NativeFinalizeMedia(NativeWrapper* p0, bool p1, CppRascal.FinalizeInfo.FinalizeProgress p2, nint p3, ErrorParams* p4);

    /// <summary>
    /// p2 is a raw pointer to UTF-16 characters, so the caller must fix or pin the string for the
    /// length of the call. The bool p4 is marshalled as a four-byte BOOL.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcFormatMedia@@YA_NPBVNativeWrapper@@W4ERECORDING_FORMAT_TYPE@@PB_WQ6GHKPAX@Z_N3AAVErrorParams@@@Z")]
    public unsafe static extern bool NativeFormatMedia(NativeWrapper* p0, uint p1, char* p2, CppRascal.FormatInfo.FormatProgress p3, bool p4, nint p5, ErrorParams* p6);

    /// <summary>
    /// p2, p3 and p4 are out values written through pointers, so they need addresses that stay
    /// valid for the whole call. IntPtr and nint are the same type here.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcGetSelectedRecDrive@@YA_NPBVNativeWrapper@@KAAKAAW4ERECORDING_FORMAT_TYPE@@AAW4EDDR_AUDIO_FORMAT_TYPE@@AAP6GH_JKPAX4@Z5AAVErrorParams@@@Z")]
    public unsafe static extern bool NativeGetSelectedRecDrive(NativeWrapper* p0, uint p1, uint* p2, ERECORDING_FORMAT_TYPE* p3, EDDR_AUDIO_FORMAT_TYPE* p4, CppRascal.RecordDriveInfo.DdrProgress p5, IntPtr p6, ErrorParams* p7);

    /// <summary>
    /// Takes the same format and audio-format values as inputs, passed as uint, and uses the same
    /// DdrProgress callback type as NativeGetSelectedRecDrive.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcSelectRecordDrive@@YA_NPBVNativeWrapper@@KKW4ERECORDING_FORMAT_TYPE@@W4EDDR_AUDIO_FORMAT_TYPE@@Q6GH_JKPAX3@Z4AAVErrorParams@@@Z")]
    public unsafe static extern bool NativeSelectRecordDrive(NativeWrapper* p0, uint p1, uint p2, uint p3, uint p4, CppRascal.RecordDriveInfo.DdrProgress p5, nint p6, ErrorParams* p7);

    /// <summary>
    /// p3 is passed as a bare address with p4 beside it. The memory it names must stay valid and
    /// unmoved until the call returns, and p5 receives a uint written back through a pointer.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcGetStillImage@@YA_NPBVNativeWrapper@@KKPAXKAAIAAVErrorParams@@@Z")]
    public unsafe static extern bool NativeGetStillImage(NativeWrapper* p0, uint p1, uint p2, nint p3, uint p4, uint* p5, ErrorParams* p6);

    /// <summary>
    /// The GUID goes by pointer, so a stack copy must stay in scope for the call.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcSendPlugInMessage@@YA_NPBVNativeWrapper@@KW4ESEND_PULAGIN_POS@@ABU_GUID@@KPAXAAVErrorParams@@@Z")]
    public unsafe static extern bool NativeSendPlugInMessage(NativeWrapper* p0, uint p1, ESEND_PULAGIN_POS p2, _GUID* p3, uint p4, nint p5, ErrorParams* p6);

    /// <summary>
    /// p6 is a 64-bit value passed by value, and two nint values follow the
    /// TrackBackRecordingProgress callback.
    /// </summary>
    [DllImport("./RascalNative.dll", EntryPoint = "?PxcStreamControl2@@YA_NPBVNativeWrapper@@KW4ESTREAM_CTRL_MODE@@KKK_JQ6GJ_J3JJ@ZJJAAVErrorParams@@@Z")]
    public unsafe static extern bool NativeStreamControl2(NativeWrapper* p0, uint p1, uint p2, uint p3, uint p4, uint p5, long p6, CppRascal.TrackBackRecordingInfo.TrackBackRecordingProgress p7, nint p8, nint p9, ErrorParams* p10);

    /// <summary>
    /// Declared with MethodImplOptions.Unmanaged rather than DllImport, so its body is native code.
    /// PreserveSig keeps the signature exactly as written.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _getFiberPtrId();

    /// <summary>
    /// Takes a single int and returns nothing.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    /// <summary>
    /// Declared native in the same way as _getFiberPtrId.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// The Win32 Sleep call, with StdCall and an argument in milliseconds.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// InitializeModule calls this overload with the message read by GcRootGet and the caught
    /// exception. It passes null when the thrown object was not an Exception.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    /// <summary>
    /// The overload that takes a message only.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ModuleLoadFailed();

    /// <summary>
    /// Cleanup calls this with the load failure as p0 and the cleanup failure as p1. Either
    /// argument can be null.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    /// <summary>
    /// InitializeUninitializer passes DomainUnload here as a new EventHandler.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(EventHandler p0);

    /// <summary>
    /// DefaultDomainExitCallback calls this only while ba is set, and clears ba straight after.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    /// <summary>
    /// Takes a pointer to exception information and returns an int, in the form used by exception
    /// filters.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Win32 UTF-16 to multibyte conversion. The arguments go in order: code page, flags, source,
    /// source length, destination, destination size in bytes, default character, and a flag that
    /// receives whether the default was used. It returns the number of bytes written, or 0 on
    /// failure.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    /// <summary>
    /// Copies up to p1 bytes describing the GDI object p0 into p2, and returns the byte count.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int GetObjectA(void* p0, int p1, void* p2);

    [DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* GetStockObject(int p0);

    /// <summary>
    /// p1 is the destination size in characters, not bytes. A return of 0 means the copy succeeded.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int wcscpy_s(char* p0, uint p1, char* p2);

    /// <summary>
    /// Writes the window's client area into p1.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.StdCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int GetClientRect(HWND__* p0, tagRECT* p1);

    /// <summary>
    /// This and the next three __Cxx declarations take untyped pointers and int codes.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int __CxxDetectRethrow(void* p0);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// With ThisCall, p0 is passed as the C++ this pointer, so it must point to a constructed
    /// NativeWrapper. The U1 return reads the one-byte C++ bool; without it the runtime would read
    /// a four-byte BOOL. SetLastError lets Marshal.GetLastWin32Error read the error code after the
    /// call.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetStreamTime(NativeWrapper* p0, uint p1, long p2, ErrorParams* p3);

    /// <summary>
    /// The stream time comes back through p2, so the caller supplies a long to receive it. Failure
    /// details go into p3.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetStreamTime(NativeWrapper* p0, uint p1, long* p2, ErrorParams* p3);

    /// <summary>
    /// The window handle is passed as a raw HWND__ pointer.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetOwnerWindow(NativeWrapper* p0, HWND__* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetVica2Effect(NativeWrapper* p0, uint p1, SVICA2_EFFECT* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetVica2Effect(NativeWrapper* p0, uint p1, SVICA2_EFFECT* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetMaxxBassInfo(NativeWrapper* p0, uint p1, SMAXX_BASS_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetLcdVcfSetting(NativeWrapper* p0, uint p1, SLCD_VCF_SETTING_INFO* p2, ErrorParams* p3);

    /// <summary>
    /// Two sizes are written back through p2 and p3.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetVideoSize(NativeWrapper* p0, uint p1, tagSIZE* p2, tagSIZE* p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetChapterMakerInfo(NativeWrapper* p0, SDVD_PVR_CHAPTER_MAKER_INFO* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetChapterMakerInfo(NativeWrapper* p0, SDVD_PVR_CHAPTER_MAKER_INFO* p1, ErrorParams* p2);

    /// <summary>
    /// Takes only the wrapper and the error block, which makes it the step that applies earlier PVR
    /// settings.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool ApplyDvdPvrSettings(NativeWrapper* p0, ErrorParams* p1);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdPvrTitleInfo(NativeWrapper* p0, SDVD_PVR_TITLE_INFO* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetDvdPvrTitleInfo(NativeWrapper* p0, uint p1, SDVD_PVR_TITLE_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdPvrPageInfo(NativeWrapper* p0, SDVD_PVR_PAGE_INFO* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetDvdPvrPageInfo(NativeWrapper* p0, uint p1, SDVD_PVR_PAGE_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdPvrMenuInfo(NativeWrapper* p0, SDVD_PVR_MENU_INFO* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdPvrDiscInfo(NativeWrapper* p0, SDVD_PVR_DISC_INFO* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetDvdPvrMenuValue(NativeWrapper* p0, uint p1, uint p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdMinusVrProgramInfo(NativeWrapper* p0, SDVD_MINUS_VR_PROGRAM_INFO* p1, ErrorParams* p2);

    /// <summary>
    /// The index is a byte, so only entries 0 to 255 can be addressed.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdMinusVrProgramInfoByIndex(NativeWrapper* p0, byte p1, SDVD_MINUS_VR_PROGRAM_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdMinusVrDiscInfo(NativeWrapper* p0, SDVD_MINUS_VR_DISC_INFO* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SendData(NativeWrapper* p0, void* p1, uint p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetCurrentSource(NativeWrapper* p0, uint p1, ErrorParams* p2);

    /// <summary>
    /// All ten results come back through pointers. p8 is a UTF-16 character buffer whose capacity
    /// the caller must provide.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetMediumInfo(NativeWrapper* p0, EFILE_SYSTEM_TYPE* p1, ushort* p2, ERECORDING_FORMAT_TYPE* p3, uint* p4, uint* p5, uint* p6, uint* p7, char* p8, int* p9, ErrorParams* p10);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetIntegerSetting(NativeWrapper* p0, uint p1, int* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetIntegerSetting(NativeWrapper* p0, uint p1, int p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetIntegerOption(NativeWrapper* p0, uint p1, int* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetIntegerOption(NativeWrapper* p0, uint p1, int p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool ResetDevice(NativeWrapper* p0, uint p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDvdDeviceInfo(NativeWrapper* p0, uint p1, SDVD_DEVICE_INFO* p2, uint p3, uint* p4, ErrorParams* p5);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool OpenDevices(NativeWrapper* p0, ErrorParams* p1);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool CloseDevices(NativeWrapper* p0, ErrorParams* p1);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetAudioSettings(NativeWrapper* p0, uint p1, int* p2, int* p3, EOUT_AUDIO_CHANNEL* p4, ErrorParams* p5);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetAudioSettings(NativeWrapper* p0, uint p1, uint p2, int p3, int p4, EOUT_AUDIO_CHANNEL p5, ErrorParams* p6);

    /// <summary>
    /// Fills two ints and an SSETTING_RANGE, which is the layout CopySettingRange reads to list the
    /// allowed values.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetRangeSettingPair(NativeWrapper* p0, uint p1, int* p2, int* p3, SSETTING_RANGE* p4, ErrorParams* p5);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetSettingPair(NativeWrapper* p0, uint p1, int p2, int p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetVideoRendererSettings(NativeWrapper* p0, uint p1, bool* p2, bool* p3, EVIDEO_RENDERER_TYPE* p4, bool* p5, ErrorParams* p6);

    /// <summary>
    /// Each bool parameter carries U1, so it goes across as one byte to match C++ bool, unlike the
    /// four-byte BOOLs in the RascalNative imports.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetVideoRendererSettings(NativeWrapper* p0, uint p1, uint p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4, EVIDEO_RENDERER_TYPE p5, [MarshalAs(UnmanagedType.U1)] bool p6, ErrorParams* p7);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetVideoWindow(NativeWrapper* p0, uint p1, uint* p2, HWND__** p3, bool* p4, tagRECT* p5, int* p6, tagRECT* p7, tagRECT* p8, ErrorParams* p9);

    /// <summary>
    /// The rectangles go by pointer, and p4 is a raw window handle.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetVideoWindow(NativeWrapper* p0, uint p1, uint p2, uint p3, HWND__* p4, [MarshalAs(UnmanagedType.U1)] bool p5, tagRECT* p6, int p7, tagRECT* p8, tagRECT* p9, ErrorParams* p10);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetDeinterlaceInfo(NativeWrapper* p0, uint p1, SDEINTERLACE_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDeinterlaceInfo(NativeWrapper* p0, uint p1, SDEINTERLACE_INFO* p2, ErrorParams* p3);

    /// <summary>
    /// Writes the current value to p2 and the range to p3. CopySettingRange can expand that range
    /// into a list.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetRangeSetting(NativeWrapper* p0, uint p1, int* p2, SSETTING_RANGE* p3, ErrorParams* p4);

    /// <summary>
    /// The option counterpart of GetRangeSetting, with the same layout.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetRangeOption(NativeWrapper* p0, uint p1, int* p2, SSETTING_RANGE* p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetIndexedValue(NativeWrapper* p0, uint p1, uint p2, int* p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetIndexedOption(NativeWrapper* p0, uint p1, uint p2, int* p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetPlugInStreamMode(NativeWrapper* p0, uint p1, ESEND_PULAGIN_POS p2, PlugIn.PlugInStreamMode p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetPlugInInfo(NativeWrapper* p0, uint p1, ESEND_PULAGIN_POS p2, _GUID* p3, SPLUGIN_INFO* p4, ErrorParams* p5);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool EnumPlugIns(NativeWrapper* p0, uint p1, ESEND_PULAGIN_POS* p2, SENUM_GUID* p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool UnloadPlugIns(NativeWrapper* p0, uint p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetCipherInfo(NativeWrapper* p0, uint p1, SCIPHER_INFO* p2, ErrorParams* p3);

    /// <summary>
    /// p2 and p3 are pointers to single-byte characters and must stay fixed during the call.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool ApplyCipherSetting(NativeWrapper* p0, uint p1, sbyte* p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, ErrorParams* p5);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetStreamStatus(NativeWrapper* p0, uint p1, ESTREAM_STATUS* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetPlaybackRate(NativeWrapper* p0, uint p1, double p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetPlaybackRange(NativeWrapper* p0, uint p1, long p2, long p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetStreamPositions(NativeWrapper* p0, uint p1, long* p2, long* p3, long* p4, long* p5, long* p6, int* p7, ErrorParams* p8);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetStreamFlag(NativeWrapper* p0, uint p1, int p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetStreamFlag(NativeWrapper* p0, uint p1, int* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool StopAllStreams(NativeWrapper* p0, ErrorParams* p1);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetCoppStatus(NativeWrapper* p0, SCOPP_STATUS* p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool StartStream(NativeWrapper* p0, uint p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool StopStream(NativeWrapper* p0, uint p1, ErrorParams* p2);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetVideoRendererInfo(NativeWrapper* p0, uint p1, SVIDEO_RENDERER_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetIntegerArray(NativeWrapper* p0, uint p1, int* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetCopyProtectInfo(NativeWrapper* p0, uint p1, SCOPY_PROTECT_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetValuePair(NativeWrapper* p0, uint p1, int* p2, int* p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetPhysicalConnectors(NativeWrapper* p0, uint p1, SPHYSICAL_CONNECTOR_TYPE* p2, uint p3, uint* p4, ErrorParams* p5);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SelectConnector(NativeWrapper* p0, uint p1, uint p2, int p3, [MarshalAs(UnmanagedType.U1)] bool p4, ErrorParams* p5);

    /// <summary>
    /// There are thirteen int outputs from p2 to p14, all written through pointers. Each one needs
    /// a separate variable.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetVideoProcAmp(NativeWrapper* p0, uint p1, int* p2, int* p3, int* p4, int* p5, int* p6, int* p7, int* p8, int* p9, int* p10, int* p11, int* p12, int* p13, int* p14, ErrorParams* p15);

    /// <summary>
    /// p2 comes before thirteen int values; the values run from p3 to p15.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetVideoProcAmp(NativeWrapper* p0, uint p1, uint p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, int p13, int p14, int p15, ErrorParams* p16);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetEncodeParam(NativeWrapper* p0, uint p1, SENCODE_PARAM_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetEncodeParam(NativeWrapper* p0, uint p1, SENCODE_PARAM_INFO* p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetFlagPair(NativeWrapper* p0, uint p1, bool* p2, bool* p3, ErrorParams* p4);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetFlag(NativeWrapper* p0, uint p1, [MarshalAs(UnmanagedType.U1)] bool p2, ErrorParams* p3);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool DeleteSource(NativeWrapper* p0, uint p1, ErrorParams* p2);

    /// <summary>
    /// The new source's id is written back through p3.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool CreateSource(NativeWrapper* p0, uint p1, SSOURCE_CREATE_INFO2* p2, uint* p3, ErrorParams* p4);

    /// <summary>
    /// Fills an array of SDEVICE_INFORMATION and writes the count through p4.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool GetDeviceInformation(NativeWrapper* p0, SDEVICE_INFORMATION* p1, uint p2, uint p3, uint* p4, ErrorParams* p5);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool SetSourceValue(NativeWrapper* p0, uint p1, uint p2, int p3, ErrorParams* p4);

    /// <summary>
    /// Runs on an existing wrapper object passed as this.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool InitializeWrapper(NativeWrapper* p0, ErrorParams* p1);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool ShowPropertyPage(NativeWrapper* p0, HWND__* p1, sbyte* p2, ushort p3, [MarshalAs(UnmanagedType.U1)] bool p4, ErrorParams* p5);

    /// <summary>
    /// Returns the same kind of pointer it receives, so the ErrorParams memory must already exist
    /// before the call.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern ErrorParams* ConstructErrorParams(ErrorParams* p0);

    /// <summary>
    /// Takes only the this pointer. After it runs, the wrapper memory must not be used again
    /// through the other ThisCall methods.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void DestroyWrapper(NativeWrapper* p0);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool IsWrapperInitialized(NativeWrapper* p0);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static extern bool IsWrapperReady(NativeWrapper* p0);

    [DllImport("", CallingConvention = CallingConvention.ThisCall, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern NativeWrapper* ConstructWrapper(NativeWrapper* p0);

    /// <summary>
    /// Frees memory by address. It takes void*, so no type information travels with the pointer.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void delete(void* p0);

    /// <summary>
    /// Allocates p0 bytes and returns the address as void*.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* @new(uint p0);

    /// <summary>
    /// p1 is the destination capacity and p3 the byte count to copy. A nonzero result reports an
    /// error, for example when p3 exceeds p1.
    /// </summary>
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern int memcpy_s(void* p0, uint p1, void* p2, uint p3);

    /// <summary>
    /// Checks the native load reasons; uint.MaxValue in a field is read as "no reason recorded".
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckStartupReason()
    {
        // No DllMain reason recorded means startup did not come through DllMain, so the check
        // passes.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            // The DllMain reason equals uint.MaxValue here, so the vcclrit reason is not
            // consulted.
            return true;
        }
        // A recorded vcclrit reason lets the check pass whatever the DllMain reason is. For
        // example, DllMain reason 1 with vcclrit reason 3 still returns true. With vcclrit at
        // uint.MaxValue and DllMain reason 2, the final test also returns true, but DllMain reason
        // 1 returns false.
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        // Otherwise the check passes only when the DllMain reason is neither 0 nor 1.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Keeps the GC.KeepAlive call in place so the exit path touches managed code; the return value
    /// 0 is what the exit callback expects.
    /// </summary>
    internal static unsafe int KeepAliveOnExit(void* cookie)
    {
        // The argument is a boxed constant that is never read back, so only the call itself
        // matters.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Initialization is needed either when bm() holds and au is not yet set, or when bn() holds,
    /// aw is not set and native startup is still uninitialized.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // Either clause alone is enough. When bm() is false and bn() is true, the result depends
        // on aw and on the native startup state, and DefaultDomainExitCallback sets both back to
        // values that make this clause true again.
        return (bm() && !au) || (bn() && !aw && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    internal static void ResetInitialized()
    {
        // With initialized at 0, DomainUnload skips its teardown until the flag is set again.
        initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        // After this, the next DomainUnload wins its exchange again, so it can run the exit
        // callback a second time.
        uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetInitializedPerProcess()
    {
        // __unfinished is the only value any reset method here writes into a progress-state field.
        initializedPerProcess = b.Progress.State.__unfinished;
    }

    internal static void ResetInitializedNative()
    {
        initializedNative = b.Progress.State.__unfinished;
    }

    internal static void ResetInitializedPerAppDomain()
    {
        initializedPerAppDomain = b.Progress.State.__unfinished;
    }

    internal static void ResetInitializedVtables()
    {
        initializedVtables = b.Progress.State.__unfinished;
    }

    /// <summary>
    /// Sets the failure message first, so an error thrown by bp() reports that default-domain setup
    /// failed.
    /// </summary>
    internal unsafe static void InitializeDefaultAppDomain(b.LanguageSupport* t)
    {
        // Each GcRootAssign on the same t replaces the message before it, so an exception reports
        // the text of the step that was running when it was thrown.
        GcRootAssign((c*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        bp();
    }

    /// <summary>
    /// Sets the failure message first, then registers DomainUnload so the module is torn down when
    /// the domain unloads.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void InitializeUninitializer(b.LanguageSupport* t)
    {
        GcRootAssign((c*)t, "The C++ module failed to load during registration for the unload events.\n");
        // DomainUnload ignores the event until initialized is nonzero, so registering it early
        // does not start any teardown.
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    internal static void RunAppExitCallback()
    {
        // Cleanup calls this after its decrement, whether or not ax has reached zero.
        _app_exit_callback();
    }

    /// <summary>
    /// Exit callback for the default domain. Per-process exit runs first, then au and aw are
    /// cleared so a later load starts over.
    /// </summary>
    internal unsafe static int DefaultDomainExitCallback(void* cookie)
    {
        // _exit_callback runs before au and aw are cleared, so anything it does still sees both
        // flags set.
        _exit_callback();
        au = false;
        // The CRT is torn down with _cexit only when ba is set. The startup state goes back to
        // uninitialized and ba is cleared, so this teardown runs at most once for each setup.
        if (ba)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            ba = false;
        }
        // aw is cleared last, after the optional CRT teardown, so NeedsInitialization can return
        // true again through its second clause.
        aw = false;
        // 0 is the only value this callback returns.
        int result = 0;
        return result;
    }

    /// <summary>
    /// Runs when the domain unloads. The exchange on uninitialized allows only the first call to
    /// run, and only after initialized has been set.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // For example, with initialized at 1 and two unload events, the first call swaps
        // uninitialized from 0 to 1 and goes on, while the second reads back 1 and does nothing.
        if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
        {
            // ax counts live module instances. Only the call that brings it to zero runs ch(),
            // after the app-domain exit list has run.
            bool num = Interlocked.Decrement(ref ax) == 0;
            // This runs on the first unload even when ax is still above zero. Only ch waits for
            // the last decrement.
            _app_exit_callback();
            if (num)
            {
                ch();
            }
        }
    }

    /// <summary>
    /// Undoes InitializeModule's reference after a load failure. An error thrown while cleaning up
    /// is reported together with the original failure instead of hiding it.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Cleanup(b.LanguageSupport* t, Exception innerException)
    {
        // The try covers the decrement, the callback and ch together, so a failure in any of them
        // is turned into a nested load exception.
        try
        {
            // The decrement matches the one increment in InitializeModule, which calls Cleanup
            // only after that increment is done. Taking the zero test here keeps ch to a single
            // call.
            bool flag = Interlocked.Decrement(ref ax) == 0;
            RunAppExitCallback();
            if (flag)
            {
                ch();
            }
        }
        catch (Exception ex)
        {
            // innerException is null when InitializeModule reached here from its catch for
            // non-Exception throws, so the nested report may carry only the cleanup error.
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            // This catch takes thrown objects that are not Exception. It passes null because there
            // is no Exception object to pass on.
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Loads the module. GcRootAssign records the message that is reported if a later step throws.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void InitializeModule(b.LanguageSupport* t)
    {
        // flag records whether ax was incremented, and so whether Cleanup has anything to undo.
        bool flag = false;
        // Preparing the constrained region readies the finally block ahead of time, so its
        // increment is not stopped by a failure to prepare that code.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The generic message is stored before anything else. If ce throws, this text, or
            // whatever ce stored later, is what the load exception reports.
            GcRootAssign((c*)t, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in a finally block of a constrained region so that it cannot be
            // interrupted halfway. That keeps flag in step with ax, and Cleanup decrements only
            // when this call actually incremented.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref ax);
                flag = true;
            }
            // ce runs only after the increment, so any exception it throws goes through Cleanup
            // and brings ax back down.
            ce(t);
            return;
        }
        catch (Exception ex)
        {
            // If GcRootAssign threw, the increment never ran and flag is still false, so ax is
            // left unchanged.
            if (flag)
            {
                Cleanup(t, ex);
            }
            // After cleanup the failure is rethrown as a module load exception that carries the
            // stored message.
            ThrowModuleLoadException(GcRootGet((c*)t), ex);
            return;
        }
        catch
        {
            // This catch takes non-Exception throws and repeats the same steps without an inner
            // exception.
            if (flag)
            {
                Cleanup(t, null);
            }
            ThrowModuleLoadException(GcRootGet((c*)t), (Exception)null);
            return;
        }
    }

    internal unsafe static b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* t)
    {
        // The GCHandle slot sits at the start of t and must exist before any GcRootAssign on it.
        // DestroyLanguageSupport frees it again.
        GcRootConstruct((c*)t);
        return t;
    }

    internal unsafe static void DestroyLanguageSupport(b.LanguageSupport* t)
    {
        // This must run exactly once for each ConstructLanguageSupport on the same t.
        GcRootDestroy((c*)t);
    }

    /// <summary>
    /// Stores a new, empty GCHandle in the first 4 bytes of t. The handle is held as a 32-bit int,
    /// so this layout assumes 32-bit pointers.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static c* GcRootConstruct(c* t)
    {
        // GCHandle.Alloc(null) makes a normal handle with no target, and GcRootAssign fills it in
        // later. The handle value, not an object reference, is stored in native memory.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)t = value.ToInt32();
        return t;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. Calling this twice, or on a slot that was never
    /// constructed, would free a handle that is not valid.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void GcRootDestroy(c* t)
    {
        // The int in the slot is widened back to IntPtr and converted to a GCHandle with the
        // explicit operator.
        IntPtr value = new IntPtr(*(int*)t);
        GCHandle gchandle = (GCHandle)value;
        // Freeing the handle drops the reference to any stored message string, which can then be
        // collected. Zeroing the slot afterwards marks it empty.
        gchandle.Free();
        *(int*)t = 0;
    }

    /// <summary>
    /// Makes the handle in x point to the string t so it survives collection while native code
    /// holds x, and returns x so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static c* GcRootAssign(c* x, string t)
    {
        // This assumes GcRootConstruct has already run on x. A zero slot would not convert to a
        // usable handle.
        IntPtr value = new IntPtr(*(int*)x);
        GCHandle gchandle = (GCHandle)value;
        // Setting Target replaces any earlier string, which then becomes collectible.
        gchandle.Target = t;
        return x;
    }

    /// <summary>
    /// Reads back the string stored with GcRootAssign; the result is null if nothing was assigned.
    /// </summary>
    internal unsafe static string GcRootGet(c* t)
    {
        IntPtr value = new IntPtr(*(int*)t);
        GCHandle gchandle = (GCHandle)value;
        // GcRootAssign stores only strings, so this cast holds for handles that were filled
        // through it.
        return (string)gchandle.Target;
    }

    /// <summary>
    /// Returns the boxed GCHandle for the lock, or null when lockHandle is not set.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        // When lockHandle is null the method returns null instead of a handle, so callers must
        // check for null first.
        if (lockHandle != null)
        {
            IntPtr value = new IntPtr(lockHandle);
            GCHandle gchandle = GCHandle.FromIntPtr(value);
            // Returning the GCHandle as ValueType boxes it. The caller has to unbox it to use it.
            return gchandle;
        }
        return null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool IsLockInitialized()
    {
        int result;
        // The result depends only on whether ct() returns null: non-null gives true, null gives
        // false.
        if (ct() == null)
        {
            int num = 0;
            result = num;
        }
        else
        {
            int num2 = 1;
            result = num2;
        }
        return result != 0;
    }

    /// <summary>
    /// The first reference creates the lock object and restarts the count at zero; every call then
    /// adds one. No locking guards this, so calls must not run concurrently.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void AddLockRef()
    {
        if (!IsLockInitialized())
        {
            object o = new object();
            // lockHandle is cleared before cs(o) runs, so GetLockHandle returns null until
            // something sets it again.
            lockHandle = null;
            cs(o);
            // The count restarts at zero and the next line makes it 1, so the first call leaves
            // lockRefCount at 1 and a second call makes it 2.
            lockRefCount = 0;
        }
        lockRefCount++;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool AddLockRefAndCheck()
    {
        // The count goes up even when the lock is still absent afterwards, so a false result here
        // still leaves a reference to remove.
        AddLockRef();
        return IsLockInitialized();
    }

    /// <summary>
    /// The lock is released when the count reaches zero, so each AddLockRef needs exactly one
    /// matching call here.
    /// </summary>
    [DebuggerStepThrough]
    internal static void RemoveLockRef()
    {
        // For example, a count of 2 drops to 1 and nothing else happens, while a count of 1 drops
        // to 0 and cu runs. Called at 0, the count goes to -1 and cu is not called.
        lockRefCount--;
        if (lockRefCount == 0)
        {
            cu();
        }
    }

    /// <summary>
    /// Allocates the per-process exit list: 128 bytes, which is 32 four-byte entries, matching be =
    /// 32. The start pointer is stored encoded, and the end equals the start, so the list begins
    /// empty.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        // The result is 0 when the lock could not be set up, leaving the list unallocated.
        int num = 0;
        // The lock reference is taken before the allocation, so both exit lists depend on the lock
        // count set up by AddLockRef.
        if (AddLockRefAndCheck() == true)
        {
            // AllocHGlobal throws OutOfMemoryException on failure rather than returning zero, so
            // the later lines do not run with a null buffer.
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            // Only the encoded address is kept. Code that walks the list must decode it first.
            bf = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            // End is set equal to start, which marks the list as empty.
            bg = bf;
            // 32 entries times four bytes equals the 128 bytes allocated above.
            be = 32u;
            num = 1;
        }
        return num;
    }

    /// <summary>
    /// Same setup for the app-domain exit list. Unlike _initatexit_m, it returns 1 even when the
    /// lock check fails.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        if (AddLockRefAndCheck() == true)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            // This follows the same encode-then-copy steps as _initatexit_m, but for the
            // app-domain list fields.
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            // Capacity 32 matches the 128-byte block at four bytes per entry.
            __exit_list_size_app_domain = 32u;
        }
        // The result is 1 whether or not the allocation happened, so callers cannot detect a lock
        // failure from it.
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // This is the module that defines b.ThisModule, so tokens resolve against that module's
        // metadata.
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the value passed in as a metadata method token of this module and returns that
    /// method's native entry point.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        // The handle is looked up on each call and is not cached.
        ModuleHandle moduleHandle = GetThisModuleHandle();
        // The token must belong to this module's metadata, or resolving it fails.
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        // GetFunctionPointer returns a callable entry address for the resolved method, which is
        // then reinterpreted as a pointer to a function returning void*.
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
