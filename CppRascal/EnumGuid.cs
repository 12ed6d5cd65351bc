using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CppRascal
{//use $5.2.1.15 ガード値
	/// <summary>
	/// ネイティブのGUID列挙を管理型のリストに変換する型
	/// </summary>
	public class EnumGuid
	{
		/// <summary>
		/// プラグインの最大数
		/// </summary>
		static internal int maximumPlugInNumber = 3;

		/// <summary>
		/// ネイティブのGUID列挙から、GUIDのリストを作成します
		/// </summary>
		/// <param name="src">ネイティブのGUID列挙</param>
		/// <param name="dst">作成したGUIDを格納するリスト</param>
		/// <returns>bool</returns>
		[return:MarshalAs(UnmanagedType.U1)]
		static public unsafe bool CreateList(SENUM_GUID* src, List<Guid> dst)
		{
			// A null destination returns false; new entries are appended to whatever dst already
			// holds.
			if(dst == null)
				return(false);

			// The count follows the array address; a count of zero or a negative count adds nothing.
			for(int i = 0; i < *(int *)((IntPtr)src + IntPtr.Size); i++)
			{
				// The array address is read at offset 0, then indexed in 16-byte GUID steps.
				dst.Add(new RascalGuid((_GUID *)(*(IntPtr *)src) + i).guid_);
			}

			return(true);
		} // CreateList
	} // CppRascal.EnumGuid
} // CppRascal
