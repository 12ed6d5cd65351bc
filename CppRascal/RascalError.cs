using System;
using System.Runtime.InteropServices;
using CppRascal;

namespace CppRascal
{
	/// <summary>
	/// 関数処理の成否とエラーコードを保持する型
	/// </summary>
	public class RascalError
	{
		/// <summary>
		/// 成否の取得。
		/// </summary>
		public bool isSuccess_;
		/// <summary>
		/// エラーコードの取得。
		/// </summary>
		public uint errorCode_;
		/// <summary>
		/// この関数処理に於ける影響を考慮すべきエラーコードの取得。正常終了、または不明な場合や影響がない場合は0が格納されます。
		/// </summary>
		public uint exErrorCode_;
		/// <summary>
		/// 多重定義 取得した値で初期化するコンストラクタ
		/// </summary>
		/// <param name="isSuccess">成否最後に実行した関数が正常に終了したかどうかを示す値</param>
		/// <param name="error">エラーコードを記録したネイティブの構造体へのポインタ</param>
		internal unsafe RascalError([MarshalAs(UnmanagedType.U1)] bool isSuccess, ErrorParams* error)
		{
			isSuccess_ = isSuccess;
			// The native error structure starts with the error code as a 32-bit value, so it is
			// read from offset 0.
			errorCode_ = (uint)(*(int*)error); //ここで、*(int*)error; は、errorのerrorCodeを表します
			// The extended code sits right after the error code, at byte offset 4, which is why
			// the pointer is advanced by sizeof(Int32) as bytes through IntPtr.
			exErrorCode_ = (uint)(*(int*)((IntPtr)error+sizeof(Int32))); //ここで、*((int*)error+sizeof(Int32)); は、errorのexErrorCodeを表します
		}
		/// <summary>
		/// 多重定義 取得した値で初期化するコンストラクタ
		/// </summary>
		/// <param name="isSuccess">成否最後に実行した関数が正常に終了したかどうかを示す値</param>
		internal RascalError([MarshalAs(UnmanagedType.U1)] bool isSuccess)
		{
			isSuccess_ = isSuccess;
			errorCode_ = 0x00;
			exErrorCode_ = 0x00;
		}
		/// <summary>
		/// コンストラクタ 未初期化のエラーで初期化するコンストラクタです。
		/// </summary>
		internal RascalError() {
			// This constructor represents a not-yet-initialized result, so it always reports
			// failure with the fixed code set below.
			isSuccess_ = false;
			errorCode_ = 0xC013;
			exErrorCode_ = 0x00;
		}
		/// <summary>
		/// 暗黙的なキャスト演算子
		/// </summary>
		/// <param name="error">キャスト対象の値</param>
		/// <return>値の成否</return>
		[return: MarshalAs(UnmanagedType.U1)]
		public static implicit operator bool(RascalError error)
		{ 
			// The conversion dereferences error without a null check, so converting a null
			// RascalError throws.
			return error.isSuccess_; 
		}
	} //class_RascalError
} //CppRascal
