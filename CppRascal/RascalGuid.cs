using System;
using System.Runtime.InteropServices;

namespace CppRascal {
	/// <summary>
	/// ネイティブのGUID構造体を参照する管理参照型
	/// </summary>
	internal class RascalGuid
	{
		internal Guid guid_;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nativeGuid">バインドされているネイティブGUID構造体</param>
		internal unsafe RascalGuid(_GUID* nativeGuid) {//use $5.2.1.15 ガード値
			// Native GUID layout: a 32-bit Data1, 16-bit Data2 at 4, 16-bit Data3 at 6, then 8
			// bytes from 8 to 15.
			guid_ = new Guid((uint)(*(int *)nativeGuid), *(ushort *)(((IntPtr)nativeGuid) + 4), *(ushort *)(((IntPtr)nativeGuid) + 6), *(byte *)(((IntPtr)nativeGuid) + 8), *(byte *)(((IntPtr)nativeGuid) + 9), *(byte *)(((IntPtr)nativeGuid) + 10), *(byte *)(((IntPtr)nativeGuid) + 11), *(byte *)(((IntPtr)nativeGuid) + 12), *(byte *)(((IntPtr)nativeGuid) + 13), *(byte *)(((IntPtr)nativeGuid) + 14), *(byte *)(((IntPtr)nativeGuid) + 15));
		} // コンストラクタ

		/// <summary>
		/// 多重定義 管理型のGUIDで初期化するコンストラクタ
		/// </summary>
		/// <param name="src">格納するGUID</param>
		internal RascalGuid(Guid src) {
			// Guid is a value type, so the struct is copied.
			guid_ = src;
		}
	} // CppRascal.RascalGuid
} // CppRascal
