/*
 * Keeps the load, unload and exit bookkeeping for a module that mixes managed and native code, and
 * declares the native routines it calls. It also has helpers that keep managed objects reachable
 * from native memory, and hand-written routines for vectors, sorting and heaps that work on raw
 * memory. InitializeModule raises LoadCount. ReleaseOnFailure or OnAppDomainUnload lowers it
 * again, and xi runs only when the count drops to zero. Each native structure is read through
 * fixed byte offsets that assume 4-byte pointers. For example, every vector keeps its begin, end
 * and capacity-end pointers at offsets 4, 8 and 12.
 */
#pragma warning disable 1699

using System;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for the life of the domain, so native
	/// code can keep a pointer to it. Only the first unload handler to exchange it from 0 to 1 runs
	/// the teardown.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitGuard;

	/// <summary>
	/// Progress marker for the load stage. ResetLoadProgress sets it back to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static Host.Progress.State LoadProgress;

	/// <summary>
	/// Registration flag. ResetRegistered clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsRegistered;

	[FixedAddressValueType]
	internal static Host.Progress.State InitProgress;

	/// <summary>
	/// OnAppDomainUnload does its teardown only while this is nonzero. ResetDomainUnloading sets it
	/// back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int IsDomainUnloading;

	[FixedAddressValueType]
	internal static Host.Progress.State RegisterProgress;

	[FixedAddressValueType]
	internal static Host.Progress.State UnregisterProgress;

	/// <summary>
	/// Capacity, in entries, of the per-domain exit list. _initatexit_app_domain sets it to 32.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list. It is stored encoded by _encode_pointer, so it must go
	/// through _decode_pointer before it is dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// One past the last used entry of the per-domain exit list, also stored encoded. It equals the
	/// start while the list is empty.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds a GCHandle as a raw pointer. When it is null, GetManagedHandleValue reports no handle.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ManagedHandle;

	/// <summary>
	/// Counts EnsureManagedHandle calls that DecrementInitDepth has not yet matched.
	/// EnsureManagedHandle sets it back to 0 whenever it creates a new lock object.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitDepth;

	/// <summary>
	/// _encode_pointer and _decode_pointer are inverses. Every exit-list pointer written through
	/// the first must be read back through the second.
	/// </summary>
	[DllImport("MSVCR80.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_encode_pointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* ptr);

	[DllImport("MSVCR80.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_decode_pointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* ptr);

	[DllImport("MSVCR80.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_encoded_null")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* _getFiberPtrId();

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _amsg_exit(int rterrnum);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void __security_init_cookie();

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void Sleep(uint dwMilliseconds);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void LogMessageWithException(string message, Exception innerException);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void LogMessage(string message);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void ValidateLanguageSupport();

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void CombineExceptions(Exception innerException, Exception nestedException);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void RegisterUnloadHandler(EventHandler handler);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _cexit();

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void terminate();

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* pExPtrs);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void InitializeNativeState();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void ReleaseNativeState();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructDebugLogSink(CDebugLogSink* sink);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static PX_DEBUG_LEVEL GetDebugLevel();

	/// <summary>
	/// Native allocation paired with delete. CreateSdkInstance and the vector helpers release with
	/// delete what came from here or from the allocate helpers.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* @new(uint size);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int __CxxQueryExceptionSize();

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxDetectRethrow(void* pExceptionPointers);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CloseHandle(void* hObject);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void OutputDebugStringA(sbyte* lpOutputString);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static HINSTANCE__* GetModuleHandleA(sbyte* lpModuleName);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetModuleFileNameA(HINSTANCE__* hModule, sbyte* lpFilename, uint nSize);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* FindLastChar(sbyte* str, int c);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void __CxxUnregisterExceptionObject(void* pStorage, int bRethrow);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void delete(void* block);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static uint GetLastError();

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int strcpy_s(sbyte* strDestination, uint numberOfElements, sbyte* strSource);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxExceptionFilter(void* pExceptionPointers, void* pType, int adjectives, void* pBuildObj);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int vsprintf_s(sbyte* buffer, uint numberOfElements, sbyte* format, sbyte* argptr);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int vswprintf_s(char* buffer, uint numberOfElements, char* format, sbyte* argptr);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetPrivateProfileIntA(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int __CxxRegisterExceptionObject(void* pExceptionPointers, void* pStorage);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void OutputDebugStringW(char* lpOutputString);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int QueryNativeValue(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static Logging.AutoLog* ConstructAutoLog(Logging.AutoLog* p0, char* p1, int* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructAutoLog(Logging.AutoLog* log);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* DeleteMoveFilter(CPxMoveFilter* filter, uint flags);

	/// <summary>
	/// ThisCall constructors and destructors take the object's storage as their first argument and
	/// build or tear down the object in place. Each returns that same pointer, where it returns
	/// one.
	/// </summary>
	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.NarrowString* ConstructNarrowString(std.NarrowString* str, sbyte* text);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.NarrowString* ConstructNarrowString(std.NarrowString* str, std.NarrowString* source);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructNarrowString(std.NarrowString* str);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* GetNarrowStringChars(std.NarrowString* str);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.WideString* ConstructWideString(std.WideString* str);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructWideString(std.WideString* str);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.WideString* AssignWideString(std.WideString* str, char* text);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static char* GetWideStringCharAt(std.WideString* str, uint index);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static char* GetWideStringChars(std.WideString* str);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetWideStringLength(std.WideString* str);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void SetWideStringLength(std.WideString* str, uint length);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int strncpy_s(sbyte* strDest, uint numberOfElements, sbyte* strSource, uint count);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static uint GetCurrentThreadId();

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CPxMoveFilter* ConstructMoveFilter(CPxMoveFilter* filter, IUnknown* punk, IPxProxyResolver* resolver, int* phr);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructMoveFilter(CPxMoveFilter* filter);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CBasePin* GetMoveFilterPin(CPxMoveFilter* filter, int n);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int GetMoveFilterPinCount(CPxMoveFilter* filter);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int MoveFilterQueryInterface(CPxMoveFilter* filter, _GUID* riid, void** ppv);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int DllEntryPoint(HINSTANCE__* hInstance, uint ulReason, void* pv);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int RunBaseFilter(CBaseFilter* filter, CRefTime* start);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int PauseBaseFilter(CBaseFilter* filter);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void FreeNativeMemory(void* block);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void _invalid_parameter_noinfo();

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetFileAttributesA(sbyte* lpFileName);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int TerminateThread(void* hThread, uint dwExitCode);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructBaseObject(CBaseObject* obj);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static uint GetTickCount();

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static CUnknown* ConstructUnknown(CUnknown* unknown, char* pName, IUnknown* punk);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int UnknownQueryInterface(CUnknown* unknown, _GUID* riid, void** ppv);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint UnknownAddRef(CUnknown* unknown);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint UnknownRelease(CUnknown* unknown);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.exception* ConstructException(std.exception* exception, std.exception* source);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.exception* ConstructException(std.exception* exception, sbyte** message);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.exception* ConstructException(std.exception* exception);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DestructException(std.exception* exception);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static sbyte* GetExceptionMessage(std.exception* exception);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int AMovieDllRegisterServer2(int bRegister);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int memmove_s(void* dest, uint numberOfElements, void* src, uint count);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int _purecall();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void DeleteMediaType(_AMMediaType* pmt);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int CoCreateInstance(_GUID* rclsid, IUnknown* pUnkOuter, uint dwClsContext, _GUID* riid, void** ppv);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.WideString* ConstructWideString(std.WideString* str, char* text);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.WideString* AppendWideString(std.WideString* str, char* text);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int FindNextFileW(void* hFindFile, _WIN32_FIND_DATAW* lpFindFileData);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static int FindClose(void* hFindFile);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static void* FindFirstFileW(char* lpFileName, _WIN32_FIND_DATAW* lpFindFileData);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.WideString* ConstructWideString(std.WideString* str, std.WideString* source);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static std.WideString* AssignWideStringText(std.WideString* str, char* text);

	[DllImport("", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetWideStringSize(std.WideString* str);

	[DllImport("", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public extern static ushort towupper(ushort c);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetPrivateProfileIntW(char* lpAppName, char* lpKeyName, int nDefault, char* lpFileName);

	[DllImport("", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe extern static uint GetPrivateProfileStringW(char* lpAppName, char* lpKeyName, char* lpDefault, char* lpReturnedString, uint nSize, char* lpFileName);

	/// <summary>
	/// Returns false only when __native_dllmain_reason is 0 or 1 and __native_vcclrit_reason is
	/// uint.MaxValue. Example: a dllmain reason of 3 skips the first two returns, makes num3 = 1,
	/// and returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldSkipCleanup()
	{
		int num;
		// uint.MaxValue in the dllmain reason means no reason was recorded. That case returns true
		// straight away.
		if (Module1.__native_dllmain_reason == uint.MaxValue)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		checked
		{
			if (num == 0)
			{
				return true;
			}
			int num2;
			if (Module1.__native_vcclrit_reason == uint.MaxValue)
			{
				num2 = 0;
			}
			else
			{
				num2 = 1;
			}
			if (num2 != 0)
			{
				return true;
			}
			int num3;
			// The flag is 1 when the reason is neither 1 nor 0. So reasons 0 and 1 are the only
			// ones that lead to a false result.
			if (((Module1.__native_dllmain_reason != 1u) ? 0 : 1) == 0 && ((Module1.__native_dllmain_reason != 0u) ? 0 : 1) == 0)
			{
				num3 = 1;
			}
			else
			{
				num3 = 0;
			}
			return num3 != 0;
		}
	}

	/// <summary>
	/// Ignores its argument and returns 0. The value passed to GC.KeepAlive is a boxed constant,
	/// not the cookie.
	/// </summary>
	internal unsafe static int KeepCookieAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True in two cases: when wo() holds and ga is clear, or when wp() holds, gc is clear and
	/// __native_startup_state is still __uninitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int num;
		if (Module1.wo() && !Module1.ga)
		{
			num = 1;
		}
		else if (Module1.wp() && !Module1.gc && Module1.__native_startup_state == __enative_startup_state.__uninitialized)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Each Reset method clears one flag or progress marker back to its starting value, with no
	/// locking.
	/// </summary>
	internal static void ResetDomainUnloading()
	{
		Module1.IsDomainUnloading = 0;
	}

	internal static void ResetExitGuard()
	{
		Module1.ExitGuard = 0;
	}

	internal static void ResetRegistered()
	{
		Module1.IsRegistered = false;
	}

	internal static void ResetRegisterProgress()
	{
		Module1.RegisterProgress = Host.Progress.State.Uninitialized;
	}

	internal static void ResetInitProgress()
	{
		Module1.InitProgress = Host.Progress.State.Uninitialized;
	}

	internal static void ResetUnregisterProgress()
	{
		Module1.UnregisterProgress = Host.Progress.State.Uninitialized;
	}

	internal static void ResetLoadProgress()
	{
		Module1.LoadProgress = Host.Progress.State.Uninitialized;
	}

	/// <summary>
	/// The message is stored in the context's handle slot before wr runs. If wr throws, a caller
	/// reading the slot gets the text for this stage.
	/// </summary>
	internal unsafe static void InitializeDefaultAppDomain(Host.LanguageSupport* t)
	{
		Module1.SetHandleMessage((HandleSlot*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.wr();
	}

	/// <summary>
	/// Sets the stage message and then registers OnAppDomainUnload. A failure while registering is
	/// therefore reported with the unload-events text.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEvents(Host.LanguageSupport* t)
	{
		checked
		{
			Module1.SetHandleMessage((HandleSlot*)t, "The C++ module failed to load during registration for the unload events.\n");
			Module1.RegisterUnloadHandler(new EventHandler(Module1.OnAppDomainUnload));
		}
	}

	internal static void RunAppExitCallback()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and then clears ga and gc. _cexit runs only when gg is set, and in that
	/// case the startup state also goes back to __uninitialized so NeedsInitialization can see it.
	/// Always returns 0.
	/// </summary>
	internal unsafe static int OnProcessExit(void* cookie)
	{
		Module1._exit_callback();
		Module1.ga = false;
		if (Module1.gg)
		{
			Module1._cexit();
			Module1.__native_startup_state = __enative_startup_state.__uninitialized;
			Module1.gg = false;
		}
		Module1.gc = false;
		return 0;
	}

	/// <summary>
	/// Runs at most once per domain. The exchange on ExitGuard blocks re-entry, and the final
	/// decrement of LoadCount decides whether xi also runs.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		checked
		{
			// Both conditions must hold. The Interlocked.Exchange makes sure that only one caller
			// per domain gets past this test, even if the handler is raised more than once.
			if (Module1.IsDomainUnloading != 0 && Interlocked.Exchange(ref Module1.ExitGuard, 1) == 0)
			{
				int num = 0;
				try
				{
				}
				finally
				{
					// The decrement sits in a finally block so that a thread abort cannot skip it
					// and leave LoadCount too high.
					num = Interlocked.Decrement(ref Module1.LoadCount);
				}
				bool flag;
				if (num == 0)
				{
					flag = true;
				}
				else
				{
					flag = false;
				}
				// _app_exit_callback runs on every path through this branch. xi runs after it, and
				// only on the last release.
				Module1._app_exit_callback();
				if (flag)
				{
					Module1.xi();
				}
			}
		}
	}

	/// <summary>
	/// Undoes InitializeModule's increment after a failure. Any exception thrown during this
	/// cleanup is passed to CombineExceptions with the original one, so neither exception is lost.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void ReleaseOnFailure(Host.LanguageSupport* t, Exception innerException)
	{
		checked
		{
			try
			{
				// Zero after the decrement means this was the last load, and that decides whether
				// xi runs below.
				bool flag = Interlocked.Decrement(ref Module1.LoadCount) == 0;
				Module1.RunAppExitCallback();
				if (flag)
				{
					Module1.xi();
				}
			}
			catch (Exception ex)
			{
				Module1.CombineExceptions(innerException, ex);
			}
			catch
			{
				Module1.CombineExceptions(innerException, null);
			}
		}
	}

	/// <summary>
	/// LoadCount is raised inside a constrained finally block, and flag records that this happened.
	/// ReleaseOnFailure therefore decrements only when the increment really took place.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void InitializeModule(Host.LanguageSupport* t)
	{
		checked
		{
			bool flag = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				// Setting the message first means a failure before xf or inside it is logged with
				// this generic load text.
				Module1.SetHandleMessage((HandleSlot*)t, "The C++ module failed to load.\n");
				RuntimeHelpers.PrepareConstrainedRegions();
				try
				{
				}
				finally
				{
					Interlocked.Increment(ref Module1.LoadCount);
					flag = true;
				}
				Module1.xf(t);
			}
			catch (Exception ex)
			{
				if (flag)
				{
					Module1.ReleaseOnFailure(t, ex);
				}
				// The log call reads the message from the slot at this point. Whatever stage
				// message was stored last is the one reported.
				Module1.LogMessageWithException(Module1.GetHandleMessage((HandleSlot*)t), ex);
			}
			catch
			{
				if (flag)
				{
					Module1.ReleaseOnFailure(t, null);
				}
				Module1.LogMessageWithException(Module1.GetHandleMessage((HandleSlot*)t), null);
			}
		}
	}

	/// <summary>
	/// Gives the context its own GCHandle slot. DestroyModuleContext must free that slot later, or
	/// the handle leaks.
	/// </summary>
	internal unsafe static Host.LanguageSupport* CreateModuleContext(Host.LanguageSupport* t)
	{
		Module1.AllocHandleSlot((HandleSlot*)t);
		return t;
	}

	internal unsafe static void DestroyModuleContext(Host.LanguageSupport* t)
	{
		Module1.FreeHandleSlot((HandleSlot*)t);
	}

	[DebuggerStepThrough]
	internal unsafe static HandleSlot* AllocHandleSlot(HandleSlot* t)
	{
		// Allocates a normal handle with no target and stores it in the first 4 bytes of the slot.
		// SetHandleMessage can later change the target without allocating again.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)t = (int)intPtr;
		return t;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot. Any later Get or Set on this slot would cast 0
	/// back to a handle, so the slot must not be used until it is allocated again.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeHandleSlot(HandleSlot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(int*)t = 0;
	}

	/// <summary>
	/// Replaces the handle's target in place. The slot must already hold a handle from
	/// AllocHandleSlot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static HandleSlot* SetHandleMessage(HandleSlot* t, string data)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Target = data;
		return t;
	}

	/// <summary>
	/// Casts the target to string, so the slot must hold a string or nothing.
	/// </summary>
	internal unsafe static string GetHandleMessage(HandleSlot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (string)gcHandle.Target;
	}

	/// <summary>
	/// Returns the boxed GCHandle built from ManagedHandle, or null when ManagedHandle is null.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetManagedHandleValue()
	{
		if (Module1.ManagedHandle != null)
		{
			IntPtr intPtr = new IntPtr(Module1.ManagedHandle);
			return GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	/// <summary>
	/// The result depends only on whether GetManagedHandleTarget returns null.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasManagedHandle()
	{
		int num;
		if (Module1.GetManagedHandleTarget() == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return num != 0;
	}

	/// <summary>
	/// Creates a fresh lock object only when none is reachable, and resets InitDepth to 0 at that
	/// point. Every call then adds one. Example: two calls on a fresh module leave InitDepth at 2.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void EnsureManagedHandle()
	{
		if (!Module1.HasManagedHandle())
		{
			object obj = new object();
			Module1.ManagedHandle = null;
			Module1.SetManagedHandleTarget(obj);
			Module1.InitDepth = 0;
		}
		Module1.InitDepth = checked(Module1.InitDepth + 1);
	}

	/// <summary>
	/// The result tells the caller whether Monitor.Enter ran. ExitHandleLock should be called only
	/// when this returned true.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterHandleLock()
	{
		bool result = false;
		if (Module1.HasManagedHandle())
		{
			Monitor.Enter(Module1.GetManagedHandleTarget());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Releases the monitor on the same target object that TryEnterHandleLock locked. If the target
	/// changed in between, Monitor.Exit would fail.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitHandleLock()
	{
		bool result = false;
		if (Module1.HasManagedHandle())
		{
			Monitor.Exit(Module1.GetManagedHandleTarget());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Makes sure the lock object exists, raises InitDepth, and then reports whether a target is
	/// now reachable.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitHandleLock()
	{
		Module1.EnsureManagedHandle();
		return Module1.HasManagedHandle();
	}

	/// <summary>
	/// When the depth reaches zero, FreeManagedHandle runs to release what EnsureManagedHandle set
	/// up.
	/// </summary>
	[DebuggerStepThrough]
	internal static void DecrementInitDepth()
	{
		Module1.InitDepth = checked(Module1.InitDepth - 1);
		if (Module1.InitDepth == 0)
		{
			Module1.FreeManagedHandle();
		}
	}

	/// <summary>
	/// Returns 1 only when the lock object is available. In that case it sets up an empty exit list
	/// of 32 entries, where 128 bytes hold 32 pointers of 4 bytes each.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int num = 0;
		if (Module1.InitHandleLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			Module1.__onexitbegin_m = (delegate*<void>*)Module1._encode_pointer(intPtr.ToPointer());
			// Begin and end are the same encoded value, which marks the list as empty.
			Module1.__onexitend_m = Module1.__onexitbegin_m;
			Module1.__exit_list_size = 32u;
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Same setup as _initatexit_m, but for the per-domain list. It returns 1 even when
	/// InitHandleLock fails, and in that case the list fields keep their old values.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (Module1.InitHandleLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1._encode_pointer(intPtr.ToPointer());
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// Uses the module that holds Host.ThisModule. Tokens passed to ResolveMethodPointer must
		// be method tokens from this same module.
		return typeof(Host.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming value is used as a metadata token, not as an address. It is resolved against
	/// this module, and the method's real function pointer is returned.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal unsafe static sbyte* strrchr(sbyte* _Str, int _Ch)
	{
		return Module1.FindLastChar(_Str, _Ch);
	}

	/// <summary>
	/// Queues yh on the exit list that _initatexit_m set up.
	/// </summary>
	internal unsafe static void RegisterAtExitHandler()
	{
		Module1._atexit_m((delegate*<void>)&Module1.yh);
	}

	/// <summary>
	/// The section must be set up here before EnterLockGuard uses it, and DeleteLockSection must
	/// not run while a guard still holds it.
	/// </summary>
	internal unsafe static CMyCriticalSection* InitLockSection(CMyCriticalSection* t)
	{
		Module1.InitializeCriticalSection((_RTL_CRITICAL_SECTION*)t);
		return t;
	}

	internal unsafe static void DeleteLockSection(CMyCriticalSection* t)
	{
		Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)t);
	}

	/// <summary>
	/// Saves the critical section pointer in the guard's first 4 bytes and then enters it.
	/// LeaveLockGuard reads the same slot to know which section to leave.
	/// </summary>
	internal unsafe static CMyAutoLock* EnterLockGuard(CMyAutoLock* t, CMyCriticalSection* pCritSec)
	{
		checked
		{
			*(int*)t = (int)((long)pCritSec);
			Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)pCritSec);
			return t;
		}
	}

	/// <summary>
	/// Leaves the section that EnterLockGuard recorded. It must be called exactly once for each
	/// EnterLockGuard.
	/// </summary>
	internal unsafe static void LeaveLockGuard(CMyAutoLock* t)
	{
		checked
		{
			Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)t));
		}
	}

	/// <summary>
	/// The low bit of flags selects whether the memory is freed after destruction, so the same
	/// routine serves stack and heap objects.
	/// </summary>
	internal unsafe static void* DeleteDebugLogSink(CDebugLogSink* t, uint flags)
	{
		checked
		{
			Module1.DestructDebugLogSink(t);
			if ((flags & 1u) != 0u)
			{
				Module1.delete(t);
			}
			return t;
		}
	}

	/// <summary>
	/// Compares the two GUIDs byte by byte over 16 bytes and returns 1 if they are equal and 0 if
	/// not. It stops at the first byte that differs.
	/// </summary>
	internal unsafe static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		sbyte* left = (sbyte*)rguid1;
		sbyte* right = (sbyte*)rguid2;
		for (uint i = 0u; i < 16u; i++)
		{
			if (left[i] != right[i])
			{
				return 0;
			}
		}
		return 1;
	}

	internal unsafe static void DeleteCriticalSectionWrapper(CCritSec* t)
	{
		Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)t);
	}

	internal unsafe static void EnterCriticalSectionWrapper(CCritSec* t)
	{
		Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)t);
	}

	internal unsafe static void LeaveCriticalSectionWrapper(CCritSec* t)
	{
		Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)t);
	}

	/// <summary>
	/// Like LeaveLockGuard, this reads the saved critical section pointer from the first 4 bytes of
	/// the lock object.
	/// </summary>
	internal unsafe static void LeaveAutoLock(CAutoLock* t)
	{
		checked
		{
			Module1.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(int*)t));
		}
	}

	/// <summary>
	/// The base object begins 4 bytes into the object. A null pointer stays null instead of
	/// becoming the address 4.
	/// </summary>
	internal unsafe static void DestructUnknown(CUnknown* t)
	{
		CUnknown* ptr;
		if (t != null)
		{
			ptr = (CUnknown*)((byte*)t + 4);
		}
		else
		{
			ptr = null;
		}
		Module1.DestructBaseObject((CBaseObject*)ptr);
	}

	/// <summary>
	/// The body is empty: placement delete has nothing to release. ConstructPlaylist calls it when
	/// a copy constructor throws.
	/// </summary>
	internal unsafe static void delete(void* t, void* __unused)
	{
	}

	internal unsafe static sbyte* GetLogicErrorMessage(std.logic_error* t)
	{
		// The narrow string sits at offset 12 of the error object. The returned characters belong
		// to that string.
		return Module1.GetNarrowStringChars((std.NarrowString*)((byte*)t + 12));
	}

	/// <summary>
	/// Allocates 1808 bytes and builds the instance in place. The finally block frees the memory if
	/// the constructor throws. If the allocation returned null, *phr is set to a negative failure
	/// code and null is returned.
	/// </summary>
	internal unsafe static CUnknown* CreateSdkInstance(IUnknown* punk, int* phr)
	{
		checked
		{
			CEvvoNor* ptr = (CEvvoNor*)Module1.@new(1808u);
			bool flag = false;
			CEvvoNor* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructEvvoNor(ptr, punk, phr);
					// Setting the flag only after the constructor returns is what tells the
					// finally block whether construction finished.
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(ptr);
				}
			}
			if (ptr2 == null)
			{
				*phr = -2147024882;
			}
			return (CUnknown*)ptr2;
		}
	}

	/// <summary>
	/// The vector inside the playlist begins at offset 1048. Its storage is freed and all three
	/// pointers are zeroed, so the vector reads as empty afterwards.
	/// </summary>
	internal unsafe static void ClearOriginalPlaylist(PX_STREAM_CONFIG.ORG_PLST* t)
	{
		std.LongVector* ptr = (std.LongVector*)((byte*)t + 1048);
		uint num = (uint)(*(int*)((byte*)ptr + 4));
		if (num != 0u)
		{
			Module1.delete((void*)num);
		}
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		*(int*)((byte*)ptr + 12) = 0;
	}

	internal unsafe static void DestructHrError(Errors.__l21.HRError* t)
	{
		Module1.DestructException((std.exception*)t);
	}

	/// <summary>
	/// Converts str to an ANSI copy in unmanaged memory, copies it into the caller's buffer bounded
	/// by dwBufSize, and frees the copy again.
	/// </summary>
	internal unsafe static void CopyStringToBuffer(sbyte* pszBuffer, uint dwBufSize, string str)
	{
		checked
		{
			IntPtr hglobalAnsi = Marshal.StringToHGlobalAnsi(str);
			sbyte* ptr = (sbyte*)hglobalAnsi.ToPointer();
			Module1.strncpy_s(pszBuffer, dwBufSize, ptr, uint.MaxValue);
			Marshal.FreeHGlobal(hglobalAnsi);
		}
	}

	/// <summary>
	/// Frees the element block if one exists and zeroes begin, end and capacity. Calling it again
	/// on an empty vector does nothing.
	/// </summary>
	internal unsafe static void ClearLongVector(std.LongVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num != 0u)
		{
			Module1.delete((void*)num);
		}
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		*(int*)((byte*)t + 12) = 0;
	}

	/// <summary>
	/// Builds an iterator of two 4-byte words: the owning vector and the begin pointer. The owner
	/// word is zeroed first, so if the check fails the iterator is left without an owner.
	/// </summary>
	internal unsafe static std.LongStream* CreateLongStreamFromStart(std.LongVector* t, std.LongStream* result)
	{
		long* ptr = (long*)(*(int*)((byte*)t + 4));
		*(int*)result = 0;
		// begin must not be past end. If it is, the runtime's invalid-parameter handler is called.
		if (!((uint)ptr <= (uint)(*(int*)((byte*)t + 8))))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = (int)t;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Same as CreateLongStreamFromStart, but the iterator points at end.
	/// </summary>
	internal unsafe static std.LongStream* CreateLongStreamFromEnd(std.LongVector* t, std.LongStream* result)
	{
		long* ptr = (long*)(*(int*)((byte*)t + 8));
		*(int*)result = 0;
		if (!((uint)(*(int*)((byte*)t + 4)) <= (uint)ptr))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = (int)t;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	internal unsafe static void ClearPlayItemVector(std.PlayItemVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num != 0u)
		{
			Module1.delete((void*)num);
		}
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		*(int*)((byte*)t + 12) = 0;
	}

	/// <summary>
	/// Reads the first 4 bytes of the iterator as a pointer.
	/// </summary>
	internal unsafe static ATL.dq* GetIteratorTarget(ATL.dp* t)
	{
		checked
		{
			return (ATL.dq*)(*(int*)t);
		}
	}

	/// <summary>
	/// Compares two iterators by their position word at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PlayItemRangesNotEqual(std.PlayItemRange* t, std.PlayItemRange* _Right)
	{
		uint num = (uint)(*(int*)t);
		// Both iterators must name the same non-null owner in their first word. Otherwise the
		// invalid-parameter handler runs before the positions are compared.
		if (num == 0u || (int)num != *(int*)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int*)((byte*)t + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// The element count (end - begin) / 8. Example: begin 0x1000 and end 0x1020 gives 4.
	/// </summary>
	internal unsafe static uint GetLongVectorSize(std.LongVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		int num2;
		if (num == 0u)
		{
			num2 = 0;
		}
		else
		{
			num2 = *(int*)((byte*)t + 8) - (int)num >> 3;
		}
		return (uint)num2;
	}

	/// <summary>
	/// Starts from an empty vector. A capacity of 0 returns false without allocating anything.
	/// Otherwise it allocates the capacity, sets end equal to begin, and sets capacity-end to begin
	/// + capacity * 8.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReserveLongVector(std.LongVector* t, uint _Capacity)
	{
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		*(int*)((byte*)t + 12) = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		// 536870911 is the largest count whose size in bytes, 8 per element, still fits in 32
		// bits: 536870911 * 8 = 4294967288.
		if (536870911u < _Capacity)
		{
			Module1.LongVectorTooLong();
		}
		long* ptr = Module1.AllocateLongs((std.LongAllocator*)t, _Capacity);
		*(int*)((byte*)t + 4) = (int)ptr;
		*(int*)((byte*)t + 8) = (int)ptr;
		*(int*)((byte*)t + 12) = (int)(_Capacity * 8u) + (int)ptr;
		return true;
	}

	internal unsafe static void ClearLongVectorStorage(std.LongVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num != 0u)
		{
			Module1.delete((void*)num);
		}
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		*(int*)((byte*)t + 12) = 0;
	}

	/// <summary>
	/// Writes *_Val into _Count slots in a row and returns the pointer just past them. Example:
	/// filling 3 slots from 0x1000 returns 0x1018. A count of 0 writes nothing and returns _Ptr.
	/// </summary>
	internal unsafe static long* FillLongRange(std.LongVector* t, long* _Ptr, uint _Count, long* _Val)
	{
		uint num = _Count;
		long* ptr2 = _Ptr;
		if (_Count > 0u)
		{
			do
			{
				*ptr2 = *_Val;
				num -= 1u;
				ptr2++;
			}
			while (num > 0u);
		}
		return (long*)((byte*)_Ptr + (int)(_Count * 8u));
	}

	internal unsafe static void FreeLongAllocation(std.LongAllocator* t, long* _Ptr, uint __unused)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Elements are 24 bytes each. Example: begin 0x2000 and end 0x2048 gives 72 / 24 = 3 items. A
	/// null begin gives 0.
	/// </summary>
	internal unsafe static uint GetPlayItemCount(std.PlayItemVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		int num2;
		if (num == 0u)
		{
			num2 = 0;
		}
		else
		{
			num2 = (*(int*)((byte*)t + 8) - (int)num) / 24;
		}
		return (uint)num2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReservePlayItems(std.PlayItemVector* t, uint _Capacity)
	{
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		*(int*)((byte*)t + 12) = 0;
		if (_Capacity == 0u)
		{
			return false;
		}
		// 178956970 * 24 = 4294967280 still fits in 32 bits. One element more would overflow the
		// byte size.
		if (178956970u < _Capacity)
		{
			Module1.PlayItemVectorTooLong();
		}
		PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM* ptr = Module1.AllocatePlayItems((std.PlayItemAllocator*)t, _Capacity);
		*(int*)((byte*)t + 4) = (int)ptr;
		*(int*)((byte*)t + 8) = (int)ptr;
		*(int*)((byte*)t + 12) = (int)(_Capacity * 24u) + (int)ptr;
		return true;
	}

	internal unsafe static void ClearPlayItemStorage(std.PlayItemVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num != 0u)
		{
			Module1.delete((void*)num);
		}
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		*(int*)((byte*)t + 12) = 0;
	}

	/// <summary>
	/// Playlists are 1096 bytes each. Example: a gap of 2192 bytes between end and begin gives 2.
	/// </summary>
	internal unsafe static uint GetPlaylistCount(std.PlaylistVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		int num2;
		if (num == 0u)
		{
			num2 = 0;
		}
		else
		{
			num2 = (*(int*)((byte*)t + 8) - (int)num) / 1096;
		}
		return (uint)num2;
	}

	/// <summary>
	/// Runs the destructor of each playlist from begin up to end, in order, then frees the block
	/// and zeroes the three pointers.
	/// </summary>
	internal unsafe static void ClearPlaylists(std.PlaylistVector* t)
	{
		uint num = (uint)(*(int*)((byte*)t + 4));
		if (num != 0u)
		{
			PX_STREAM_CONFIG.UserPlaylist* ptr = (PX_STREAM_CONFIG.UserPlaylist*)num;
			PX_STREAM_CONFIG.UserPlaylist* ptr2 = (PX_STREAM_CONFIG.UserPlaylist*)(*(int*)((byte*)t + 8));
			if (ptr != ptr2)
			{
				do
				{
					Module1.DestructPlaylist(ptr);
					ptr = (PX_STREAM_CONFIG.UserPlaylist*)((byte*)ptr + 1096);
				}
				while (ptr != ptr2);
			}
			Module1.delete((void*)(*(int*)((byte*)t + 4)));
		}
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		*(int*)((byte*)t + 12) = 0;
	}

	internal unsafe static void FreePlayItemAllocation(std.PlayItemAllocator* t, PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM* _Ptr, uint __unused)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Destroys each playlist in [_First, _Last) but frees no memory. The caller still owns the
	/// block.
	/// </summary>
	internal unsafe static void DestroyPlaylistRange(std.PlaylistVector* t, PX_STREAM_CONFIG.UserPlaylist* _First, PX_STREAM_CONFIG.UserPlaylist* _Last)
	{
		PX_STREAM_CONFIG.UserPlaylist* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.DestructPlaylist(ptr);
				ptr = (PX_STREAM_CONFIG.UserPlaylist*)((byte*)ptr + 1096);
			}
			while (ptr != _Last);
		}
	}

	internal unsafe static void FreePlaylistAllocation(std.PlaylistAllocator* t, PX_STREAM_CONFIG.UserPlaylist* _Ptr, uint __unused)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.LongBounds* CreateLongStreamFromStart(std.LongVector* t, std.LongBounds* result)
	{
		long* ptr = (long*)(*(int*)((byte*)t + 4));
		*(int*)result = 0;
		if (!((uint)ptr <= (uint)(*(int*)((byte*)t + 8))))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = (int)t;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	internal unsafe static std.LongBounds* CreateLongStreamFromEnd(std.LongVector* t, std.LongBounds* result)
	{
		long* ptr = (long*)(*(int*)((byte*)t + 8));
		*(int*)result = 0;
		if (!((uint)(*(int*)((byte*)t + 4)) <= (uint)ptr))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = (int)t;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Same iterator layout and begin/end check as the long-vector version, used here for play
	/// items.
	/// </summary>
	internal unsafe static std.PlayItemRange* CreatePlayItemRangeFromStart(std.PlayItemVector* t, std.PlayItemRange* result)
	{
		PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM* ptr = (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)t + 4));
		*(int*)result = 0;
		if (!((uint)ptr <= (uint)(*(int*)((byte*)t + 8))))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = (int)t;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	internal unsafe static std.PlayItemRange* CreatePlayItemRangeFromEnd(std.PlayItemVector* t, std.PlayItemRange* result)
	{
		PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM* ptr = (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)t + 8));
		*(int*)result = 0;
		if (!((uint)(*(int*)((byte*)t + 4)) <= (uint)ptr))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = (int)t;
		*(int*)((byte*)result + 4) = (int)ptr;
		return result;
	}

	/// <summary>
	/// Copies the range with memmove_s, so the source and destination may overlap. Returns _Dest
	/// plus the number of bytes copied. An empty or reversed range copies nothing.
	/// </summary>
	internal unsafe static long* CopyLongRangeForward(long* _First, long* _Last, long* _Dest)
	{
		int num = (int)((long)_Last - (long)_First >> 3);
		int num2 = num * 8;
		long* ptr = (long*)((byte*)_Dest + num2);
		if (num > 0)
		{
			Module1.memmove_s(_Dest, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Same copy as CopyLongRangeForward. The vector argument is not read.
	/// </summary>
	internal unsafe static long* CopyLongRangeToBuffer(std.LongVector* t, long* _First, long* _Last, long* _Ptr)
	{
		uint num = (uint)(int)((long)_Last - (long)_First >> 3);
		int num2 = (int)num * 8;
		long* ptr = (long*)((byte*)_Ptr + num2);
		if (num > 0u)
		{
			Module1.memmove_s(_Ptr, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// _Dest marks the end of the destination. The data is copied to just before it, and the
	/// returned pointer is the new start.
	/// </summary>
	internal unsafe static long* CopyLongRangeBackward(long* _First, long* _Last, long* _Dest)
	{
		int num = (int)((long)_Last - (long)_First >> 3);
		int num2 = num * 8;
		long* ptr = (long*)((byte*)_Dest - num2);
		if (num > 0)
		{
			Module1.memmove_s(ptr, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Copies _Right into t. If _Right fits within t's current size, it is copied over the old
	/// data. If it fits within the capacity, the existing part is overwritten and the rest is
	/// appended. Otherwise t is freed and given new storage. Assigning a vector to itself does
	/// nothing.
	/// </summary>
	internal unsafe static std.LongVector* AssignLongVector(std.LongVector* t, std.LongVector* _Right)
	{
		if (t != _Right)
		{
			uint num = (uint)(*(int*)((byte*)_Right + 4));
			long* ptr = null;
			int num2 = 0;
			if (num != 0u)
			{
				ptr = (long*)(*(int*)((byte*)_Right + 8));
				num2 = (int)ptr - (int)num >> 3;
			}
			// An empty source empties t, while t may keep its storage.
			if (num2 == 0)
			{
				Module1.EraseAllLongs(t);
			}
			else
			{
				long* ptr2 = (long*)(*(int*)((byte*)t + 4));
				int num4;
				if (ptr2 == null)
				{
					num4 = 0;
				}
				else
				{
					num4 = *(int*)((byte*)t + 8) - (int)ptr2 >> 3;
				}
				// Example: t holds 5 items and _Right holds 3. All 3 are copied to the front and
				// end is moved to begin + 24. The 2 extra items are dropped, and longs need no
				// destructor.
				if ((uint)num2 <= (uint)num4)
				{
					Module1.CopyLongRangeForward((long*)num, ptr, ptr2);
					uint num5 = (uint)(*(int*)((byte*)_Right + 4));
					int num6;
					if (num5 == 0u)
					{
						num6 = 0;
					}
					else
					{
						num6 = *(int*)((byte*)_Right + 8) - (int)num5 >> 3;
					}
					*(int*)((byte*)t + 8) = num6 * 8 + *(int*)((byte*)t + 4);
				}
				else
				{
					int num8;
					if (ptr2 == null)
					{
						num8 = 0;
					}
					else
					{
						num8 = *(int*)((byte*)t + 12) - (int)ptr2 >> 3;
					}
					// Example: t holds 2 items with capacity 4, and _Right holds 3. ptr3 points at
					// _Right's third item. The first two overwrite t's items, the third is
					// appended, and end becomes begin + 24.
					if ((uint)num2 <= (uint)num8)
					{
						long* ptr3 = (long*)(Module1.GetLongVectorSize(t) * 8u + num);
						Module1.CopyLongRangeForward((long*)num, ptr3, ptr2);
						*(int*)((byte*)t + 8) = (int)Module1.CopyLongsToBuffer(t, ptr3, (long*)(*(int*)((byte*)_Right + 8)), (long*)(*(int*)((byte*)t + 8)));
					}
					else
					{
						if (ptr2 != null)
						{
							Module1.delete(ptr2);
						}
						// ReserveLongVector zeroes the three pointers first, so after the free
						// above the vector is never left pointing at released memory.
						if (Module1.ReserveLongVector(t, Module1.GetLongVectorSize(_Right)))
						{
							*(int*)((byte*)t + 8) = (int)Module1.CopyLongsToBuffer(t, (long*)(*(int*)((byte*)_Right + 4)), (long*)(*(int*)((byte*)_Right + 8)), (long*)(*(int*)((byte*)t + 4)));
						}
					}
				}
			}
		}
		return t;
	}

	/// <summary>
	/// Same three-way assignment as AssignLongVector, with elements of 24 bytes instead of 8.
	/// </summary>
	internal unsafe static std.PlayItemVector* AssignPlayItemVector(std.PlayItemVector* t, std.PlayItemVector* _Right)
	{
		if (t != _Right)
		{
			uint num = (uint)(*(int*)((byte*)_Right + 4));
			PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM* ptr = null;
			int num2 = 0;
			if (num != 0u)
			{
				ptr = (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)_Right + 8));
				num2 = ((int)ptr - (int)num) / 24;
			}
			if (num2 == 0)
			{
				Module1.EraseAllPlayItems(t);
			}
			else
			{
				PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM* ptr2 = (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)t + 4));
				int num4;
				if (ptr2 == null)
				{
					num4 = 0;
				}
				else
				{
					num4 = (*(int*)((byte*)t + 8) - (int)ptr2) / 24;
				}
				if ((uint)num2 <= (uint)num4)
				{
					Module1.CopyPlayItemRangeForward((PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)num, ptr, ptr2);
					uint num5 = (uint)(*(int*)((byte*)_Right + 4));
					int num6;
					if (num5 == 0u)
					{
						num6 = 0;
					}
					else
					{
						num6 = (*(int*)((byte*)_Right + 8) - (int)num5) / 24;
					}
					*(int*)((byte*)t + 8) = num6 * 24 + *(int*)((byte*)t + 4);
				}
				else
				{
					int num9;
					if (ptr2 == null)
					{
						num9 = 0;
					}
					else
					{
						num9 = (*(int*)((byte*)t + 12) - (int)ptr2) / 24;
					}
					if ((uint)num2 <= (uint)num9)
					{
						PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM* ptr3 = (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(Module1.GetPlayItemCount(t) * 24u + num);
						Module1.CopyPlayItemRangeForward((PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)num, ptr3, ptr2);
						*(int*)((byte*)t + 8) = (int)Module1.CopyPlayItemsToBuffer(t, ptr3, (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)_Right + 8)), (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)t + 8)));
					}
					else
					{
						if (ptr2 != null)
						{
							Module1.delete(ptr2);
						}
						if (Module1.ReservePlayItems(t, Module1.GetPlayItemCount(_Right)))
						{
							*(int*)((byte*)t + 8) = (int)Module1.CopyPlayItemsToBuffer(t, (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)_Right + 4)), (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)_Right + 8)), (PX_STREAM_CONFIG.UserPlaylist.PLAY_ITEM*)(*(int*)((byte*)t + 4)));
						}
					}
				}
			}
		}
		return t;
	}

	/// <summary>
	/// Copy-builds a playlist in place at _Ptr. A null _Ptr does nothing. If the copy throws, the
	/// finally block calls the empty placement delete, so no memory is released here.
	/// </summary>
	internal unsafe static void ConstructPlaylist(std.PlaylistAllocator* t, PX_STREAM_CONFIG.UserPlaylist* _Ptr, PX_STREAM_CONFIG.UserPlaylist* _Val)
	{
		void* pNewLocation = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
			}
			else
			{
				Module1.CopyConstructPlaylist(_Ptr, _Val);
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.delete(_Ptr, pNewLocation);
			}
		}
	}

	/// <summary>
	/// Splits a range three ways around a median pivot. When it returns, the two words of t hold
	/// [ptr2, ptr3): every item there equals the pivot, items before ptr2 are smaller, and items
	/// from ptr3 on are larger. Equality is tested as neither a &lt; b nor b &lt; a.
	/// </summary>
	internal unsafe static std.LongRange* PartitionLongRange(std.LongRange* t, long* _First, long* _Last)
	{
		long* ptr = _First + (_Last - _First) / 2;
		Module1.MedianOfThreeLongs(_First, ptr, _Last - 1);
		long* ptr2 = ptr;
		long* ptr3 = ptr + 1;
		// Widens the run of items equal to the pivot leftward from the middle, before the main
		// loop begins.
		if (_First < ptr)
		{
			do
			{
				long num = *(ptr2 - 1);
				long num2 = *ptr2;
				if (num < num2 || num2 < num)
				{
					break;
				}
				ptr2--;
			}
			while (_First < ptr2);
		}
		// Does the same to the right. ptr3 ends just past the last item next to the pivot that
		// equals it.
		if (ptr3 < _Last)
		{
			long num3 = *ptr2;
			do
			{
				long num4 = *ptr3;
				if (num4 < num3 || num3 < num4)
				{
					break;
				}
				ptr3++;
			}
			while (ptr3 < _Last);
		}
		long* ptr4 = ptr3;
		long* ptr6 = ptr2;
		// Each pass scans right for an item smaller than the pivot and left for one larger than
		// it, moving equal items into the pivot run on the way. When both scans reach the range
		// ends, the loop stops.
		for (;;)
		{
			if (ptr4 < _Last)
			{
				do
				{
					long num6 = *ptr4;
					long num7 = *ptr2;
					if (num7 >= num6)
					{
						if (num6 < num7)
						{
							break;
						}
						long* ptr5 = ptr3;
						ptr3++;
						long num8 = *ptr5;
						*ptr5 = num6;
						*ptr4 = num8;
					}
					ptr4++;
				}
				while (ptr4 < _Last);
			}
			if (_First < ptr6)
			{
				do
				{
					long num9 = *(ptr6 - 1);
					long num10 = *ptr2;
					if (num9 >= num10)
					{
						if (num10 < num9)
						{
							break;
						}
						ptr2--;
						long num11 = *ptr2;
						*ptr2 = *(ptr6 - 1);
						*(ptr6 - 1) = num11;
					}
					ptr6--;
				}
				while (_First < ptr6);
			}
			// The left side is used up. If a smaller item was found on the right, the pivot run
			// slides one place right to make room for it on the left.
			if (ptr6 == _First)
			{
				if (ptr4 == _Last)
				{
					break;
				}
				if (ptr3 != ptr4)
				{
					long num12 = *ptr2;
					*ptr2 = *ptr3;
					*ptr3 = num12;
				}
				ptr3++;
				long* ptr5 = ptr4;
				long* ptr7 = ptr2;
				ptr2++;
				ptr4++;
				long num8 = *ptr7;
				*ptr7 = *ptr5;
				*ptr5 = num8;
			}
			else if (ptr4 == _Last)
			{
				// The right side is used up. The run slides one place left so the larger item
				// found on the left can move past it.
				ptr6--;
				ptr2--;
				if (ptr6 != ptr2)
				{
					long num7 = *ptr6;
					*ptr6 = *ptr2;
					*ptr2 = num7;
				}
				ptr3--;
				long num14 = *ptr2;
				*ptr2 = *ptr3;
				*ptr3 = num14;
			}
			else
			{
				// Both sides found an item on the wrong side, so they are swapped and both scans
				// continue.
				ptr6--;
				long num15 = *ptr4;
				*ptr4 = *ptr6;
				*ptr6 = num15;
				ptr4++;
			}
		}
		*(int*)t = (int)ptr2;
		*(int*)((byte*)t + 4) = (int)ptr3;
		return t;
	}

	/// <summary>
	/// Turns the range into a heap with the largest value at the front. Every parent is pushed
	/// down, starting from the last one. Example: 5 items have parents 1 and 0, so num3 goes 2→1,
	/// then 1→0.
	/// </summary>
	internal unsafe static void MakeLongHeap(long* _First, long* _Last)
	{
		int num = (int)((long)_Last - (long)_First >> 3);
		if (1 < num)
		{
			int num3 = num / 2;
			if (0 < num3)
			{
				do
				{
					num3--;
					Module1.PercolateDownLong(_First, num3, num, _First[num3]);
				}
				while (num3 > 0);
			}
		}
	}

	/// <summary>
	/// Copies [_First, _Last) to _Ptr with memmove_s and returns the end of what was written.
	/// AssignLongVector stores that result as the new end.
	/// </summary>
	internal unsafe static long* CopyLongsToBuffer(std.LongVector* t, long* _First, long* _Last, long* _Ptr)
	{
		uint num = (uint)(int)((long)_Last - (long)_First >> 3);
		int num2 = (int)num * 8;
		long* ptr = (long*)((byte*)_Ptr + num2);
		if (num > 0u)
		{
			Module1.memmove_s(_Ptr, (uint)num2, _First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Moves the median of the sample into *_Mid. _Last is the last item itself, not one past it.
	/// Up to 40 items, three items are sampled. Above that, the median of three medians is used:
	/// for 80 items the step is (80 + 1) / 8 = 10, so each group spans 20 items.
	/// </summary>
	internal unsafe static void MedianOfThreeLongs(long* _First, long* _Mid, long* _Last)
	{
		int num = (int)((long)_Last - (long)_First >> 3);
		// Each SortThreeLongs call orders one group. The three compare-swaps after them leave the
		// median of the group medians in *_Mid.
		if (40 < num)
		{
			uint num2 = (uint)((num + 1) / 8);
			int num3 = (int)(num2 * 16u);
			long* ptr = (long*)((byte*)_First + (int)(num2 * 8u));
			Module1.SortThreeLongs(_First, ptr, (long*)((byte*)_First + num3));
			Module1.SortThreeLongs((long*)((byte*)_Mid - (int)(num2 * 8u)), _Mid, (long*)((byte*)_Mid + (int)(num2 * 8u)));
			long* ptr2 = (long*)((byte*)_Last - (int)(num2 * 8u));
			Module1.SortThreeLongs((long*)((byte*)_Last - num3), ptr2, _Last);
			long num4 = *_Mid;
			long num5 = *ptr;
			if (num4 < num5)
			{
				*_Mid = num5;
				*ptr = num4;
			}
			long num7 = *ptr2;
			long num8 = *_Mid;
			if (num7 < num8)
			{
				*ptr2 = num8;
				*_Mid = num7;
			}
			long num10 = *_Mid;
			long num11 = *ptr;
			if (num10 < num11)
			{
				*_Mid = num11;
				*ptr = num10;
			}
		}
		else
		{
			long num13 = *_Mid;
			long num14 = *_First;
			if (num13 < num14)
			{
				*_Mid = num14;
				*_First = num13;
			}
			long num16 = *_Last;
			long num17 = *_Mid;
			if (num16 < num17)
			{
				*_Last = num17;
				*_Mid = num16;
			}
			long num19 = *_Mid;
			long num20 = *_First;
			if (num19 < num20)
			{
				*_Mid = num20;
				*_First = num19;
			}
		}
	}

	/// <summary>
	/// i is a byte count. Each pass moves the largest item to the back of the heap part and pushes
	/// the old last item down from the top. Example: 3 items run two passes, with heap sizes 2 and
	/// then 1.
	/// </summary>
	internal unsafe static void HeapSortRange(long* _First, long* _Last)
	{
		int num = (int)((long)_Last - (long)_First);
		int num2 = num >> 3;
		if (1 < num2)
		{
			int i = num;
			do
			{
				if (1 < num2)
				{
					long* ptr = (long*)((byte*)_First + i - 8);
					long num3 = *ptr;
					*ptr = *_First;
					Module1.PercolateDownLong(_First, 0, i - 8 >> 3, num3);
				}
				i -= 8;
				num2 = i >> 3;
			}
			while (1 < num2);
		}
	}

	/// <summary>
	/// Sorts the range in place in ascending order. Equal items keep their order, because a new
	/// item stops in front of the first item that is not larger than it.
	/// </summary>
	internal unsafe static void InsertionSortLongs(long* _First, long* _Last, long* __unused)
	{
		if (_First != _Last)
		{
			long* ptr = _First + 1;
			if (ptr != _Last)
			{
				do
				{
					long* ptr2 = ptr;
					long num = *ptr;
					// An item smaller than the first one goes to the front. The whole sorted
					// prefix moves right one place in a single memmove_s.
					if (num < *_First)
					{
						int num2 = (int)(ptr - _First);
						if (num2 > 0)
						{
							uint n = (uint)(num2 * 8);
							Module1.memmove_s(ptr - num2 + 1, n, _First, n);
						}
						*_First = num;
					}
					else
					{
						// Otherwise the item shifts left with no lower bound check. It cannot run
						// past _First, because *_First is not larger than it.
						long* ptr4 = ptr - 1;
						long num4 = *ptr4;
						if (num < num4)
						{
							long num5 = num4;
							do
							{
								*ptr2 = num5;
								ptr2 = ptr4;
								ptr4--;
								num5 = *ptr4;
							}
							while (num < num5);
						}
						*ptr2 = num;
					}
					ptr++;
				}
				while (ptr != _Last);
			}
		}
	}

	/// <summary>
	/// Three compare-swaps that leave the three values in ascending order. They run first-mid, then
	/// mid-last, then first-mid again.
	/// </summary>
	internal unsafe static void SortThreeLongs(long* _First, long* _Mid, long* _Last)
	{
		long num = *_Mid;
		long num2 = *_First;
		if (num < num2)
		{
			*_Mid = num2;
			*_First = num;
		}
		long num4 = *_Last;
		long num5 = *_Mid;
		if (num4 < num5)
		{
			*_Last = num5;
			*_Mid = num4;
		}
		long num7 = *_Mid;
		long num8 = *_First;
		if (num7 < num8)
		{
			*_Mid = num8;
			*_First = num7;
		}
	}

	/// <summary>
	/// Moves the hole down, always taking the larger child, until it reaches _Bottom. Then _Val
	/// rises from there toward the starting hole and stops under the first parent that is not
	/// smaller than it.
	/// </summary>
	internal unsafe static void PercolateDownLong(long* _First, int _Hole, int _Bottom, long _Val)
	{
		int num = _Hole;
		int num2 = _Hole * 2 + 2;
		if (num2 < _Bottom)
		{
			do
			{
				if (_First[num2] < _First[num2 - 1])
				{
					num2--;
				}
				_First[_Hole] = _First[num2];
				_Hole = num2;
				num2 = num2 * 2 + 2;
			}
			while (num2 < _Bottom);
		}
		// When only a left child exists at the last level, the hole takes that child's place.
		if (num2 == _Bottom)
		{
			_First[_Hole] = _First[_Bottom - 1];
			_Hole = _Bottom - 1;
		}
		// num keeps the starting hole. _Val never rises above it, so the part of the heap above
		// that point is not touched.
		int num3 = _Hole;
		int i = (_Hole - 1) / 2;
		if (num < _Hole)
		{
			for (;;)
			{
				long num4 = _First[i];
				if (num4 >= _Val)
				{
					break;
				}
				_First[num3] = num4;
				num3 = i;
				i = (i - 1) / 2;
				if (num >= num3)
				{
					break;
				}
			}
		}
		_First[num3] = _Val;
	}

	/// <summary>
	/// Returns a negative failure code for a null output pointer, and a different one when the
	/// handle at offset 60 has no target. Otherwise it copies the 8-byte size at offset 68 and
	/// returns 0.
	/// </summary>
	internal unsafe static int GetDeminerSourceSize(CPxMoveDeminer* t, ulong* pllSourceSize)
	{
		if (pllSourceSize == null)
		{
			return -2147467261;
		}
		IntPtr intPtr = new IntPtr(*(int*)((byte*)t + 60));
		GCHandle gcHandle = (GCHandle)intPtr;
		if (object.ReferenceEquals(gcHandle.Target, null))
		{
			return -2147418113;
		}
		*(long*)pllSourceSize = *(long*)((byte*)t + 68);
		return 0;
	}

	/// <summary>
	/// These three methods use a 4-byte handle slot in the same way as the message slot above. Set
	/// and Get need a handle that is already allocated, and Free zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeMoveDeminerHandle(MoveDeminerHandleSlot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(int*)t = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static MoveDeminerHandleSlot* SetMoveDeminerHandle(MoveDeminerHandleSlot* t, Ixtevik.TotalTV.Deminer.IMoveDeminer data)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Target = data;
		return t;
	}

	internal unsafe static Ixtevik.TotalTV.Deminer.IMoveDeminer GetMoveDeminerHandle(MoveDeminerHandleSlot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (Ixtevik.TotalTV.Deminer.IMoveDeminer)gcHandle.Target;
	}

	/// <summary>
	/// These three manage another slot with the same Free/Set/Get pattern, cast to the graph
	/// builder type.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreeGraphBuilderHandle(GraphBuilderHandleSlot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(int*)t = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static GraphBuilderHandleSlot* SetGraphBuilderHandle(GraphBuilderHandleSlot* t, Ixtevik.DShow.IGraphBuilder data)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Target = data;
		return t;
	}

	internal unsafe static Ixtevik.DShow.IGraphBuilder GetGraphBuilderHandle(GraphBuilderHandleSlot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (Ixtevik.DShow.IGraphBuilder)gcHandle.Target;
	}

	/// <summary>
	/// Free and Set for the pin slot follow the same pattern. This code has no Get for it.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void FreePinHandle(PinHandleSlot* t)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(int*)t = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static PinHandleSlot* SetPinHandle(PinHandleSlot* t, Ixtevik.DShow.IPin data)
	{
		IntPtr intPtr = new IntPtr(*(int*)t);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Target = data;
		return t;
	}

	/// <summary>
	/// Returns a pointer to the smaller value, not the value itself. When the values are equal,
	/// _Left is returned.
	/// </summary>
	internal unsafe static uint* MinUInt(uint* _Left, uint* _Right)
	{
		checked
		{
			uint* ptr;
			if ((uint)(*(int*)_Right) < (uint)(*(int*)_Left))
			{
				ptr = _Right;
			}
			else
			{
				ptr = _Left;
			}
			return ptr;
		}
	}

	/// <summary>
	/// Signed version of MinUInt. It also returns _Left when the values are equal.
	/// </summary>
	internal unsafe static int* MinInt(int* _Left, int* _Right)
	{
		checked
		{
			int* ptr;
			if (*_Right < *_Left)
			{
				ptr = _Right;
			}
			else
			{
				ptr = _Left;
			}
			return ptr;
		}
	}

	/// <summary>
	/// An empty wide string at offset 44 gives a failure code, and a null output pointer gives
	/// another. Otherwise the 8-byte size at offset 76 is copied out and 0 is returned.
	/// </summary>
	internal unsafe static int GetTestFileSourceSize(CPxTestFileSource* t, ulong* pllSourceSize)
	{
		if (pllSourceSize == null)
		{
			return -2147467261;
		}
		if (Module1.GetWideStringSize((std.WideString*)((byte*)t + 44)) == 0u)
		{
			return -2147418113;
		}
		*(long*)pllSourceSize = *(long*)((byte*)t + 76);
		return 0;
	}

	/// <summary>
	/// The three TestFileSource no-op methods ignore their arguments and always return 0.
	/// </summary>
	internal unsafe static int TestFileSourceNoOp1(CPxTestFileSource* t)
	{
		return 0;
	}

	internal unsafe static int TestFileSourceNoOp2(CPxTestFileSource* t, long pos)
	{
		return 0;
	}

	internal unsafe static int TestFileSourceNoOp3(CPxTestFileSource* t)
	{
		return 0;
	}
}
