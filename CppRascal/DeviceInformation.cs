using System;
using System.IO;
using System.Runtime.InteropServices;

namespace CppRascal
{
	/// <summary>
	/// デバイス情報の管理を行う参照型
	///  データ型構造体_SDEVICE_INFORMATION
	/// ファイルのデバイス情報の場合情報の欄は以下の通り格納されています。
	/// - ソースの種類 : SOURCE_TYPE_MEDIAFILE
	/// - デバイスID : 0xffffffff
	/// - デバイス名 : ファイル名
	/// - デバイスのファイルパス : フルパス
	/// - 動作モード : ダイレクトレコーディング | タイムシフトレコーディング
	/// - システムのデバイス種別ID : 0x00000000
	/// </summary>
	public class DeviceInformation : IComparable
	{
		/// <summary>
		/// ソースの種類。データ型 SourceType
		/// </summary>
		public SourceType sourceType_;
		/// <summary>
		/// ID.  デバイスを識別するためのID番号
		/// </summary>
		public uint deviceId_;
		/// <summary>
		/// デバイス名。NULL終端されたASCII文字列
		/// </summary>
		public string friendlyName_;
		/// <summary>
		/// デバイスのファイルパス。NULL終端されたASCII文字列
		/// </summary>
		public string devicePath_;
		/// <summary>
		/// 装置が動作可能なモードを示すデータ
		/// </summary>
		public SupportedOperationMode supportOperateMode_;
		/// <summary>
		/// システムのデバイス種別ID
		/// </summary>
		public uint deviceTypeId_;
		/// <summary>
		/// 多重定義 ファイルパス(ファイル名を含む)で初期化
		/// </summary>
		/// <param name="fullPath">作成するデバイスのフルパス</param>
		public DeviceInformation(string fullPath) {
			//初期化
			sourceType_		  = SourceType.MediaFile;
			// File sources have no hardware ID; 0xffffffff marks them, and CompareTo orders file
			// entries after every device with a smaller ID.
			deviceId_		  = 0xffffffff;
			supportOperateMode_		= SupportedOperationMode.DirectRecord | SupportedOperationMode.TimeShift;
			deviceTypeId_		  = 0x00;
			// The friendly name is only the last path segment; for a path ending in a separator
			// Path.GetFileName returns an empty string.
			friendlyName_	  = Path.GetFileName(fullPath);
			devicePath_		  = fullPath;
		} // コンストラクタ

		/// <summary>
		/// 管理参照型を作成して初期化するコンストラクタ
		/// </summary>
		/// <param name="deviceInfo">初期化を行う情報の参照型へのポインタ</param>
		public unsafe DeviceInformation(SDEVICE_INFORMATION* deviceInfo) {
			//初期化
			sourceType_		  = (SourceType)(*(int   *)(deviceInfo));
			// Layout offsets: sourceType at 0, deviceId at 4, friendlyName at 8 (260 bytes),
			// devicePath at 268 (260 bytes), mode at 528, deviceTypeId at 532.
			deviceId_		  = (uint      )*(int   *)((IntPtr)deviceInfo+4);
			// The name is read as a null-terminated 8-bit string; without the terminator inside
			// the 260-byte field the read runs past it.
			friendlyName_	  = new string((sbyte *)((IntPtr)deviceInfo+8)); //deviceInfo->friendlyName_
			devicePath_		  = new string((sbyte *)((IntPtr)deviceInfo+268)); //deviceInfo->devicePath_
			supportOperateMode_		= (SupportedOperationMode)(*(int	 *)((IntPtr)deviceInfo+528));
			deviceTypeId_		  = (uint	  )*(int	*)((IntPtr)deviceInfo+532); //deviceInfo->deviceTypeId_[DWORD int]
		} // コンストラクタ
		/// <summary>
		/// 参照型の値をネイティブに渡す情報に変換する
		/// </summary>
		/// <param name="dst">作成したネイティブの値の格納先</param>
		/// <return>値がネイティブ創成に使用できるかどうか</return>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Convert(SDEVICE_INFORMATION* dst)
		{ 
			*(int*)dst = (int)sourceType_; //ネイティブのソース
			*(int*)((IntPtr)dst+4) = (int)deviceId_; //ネイティブのデバイスID
			
			// Both strings are written into the same fixed 260-byte slots they are read from, so
			// the offsets here must stay in step with the constructor.
			NativeConverter.CopyString(friendlyName_, (sbyte*)((IntPtr)dst+8)); //このデバイスを表す分かりやすい名前
			NativeConverter.CopyString(devicePath_, (sbyte*)((IntPtr)dst + 268)); //デバイスを表す実際の物理的なパス名
			*(int*)((IntPtr)dst + 528) = (int)supportOperateMode_; //動作可能なモード
			*(int*)((IntPtr)dst + 532) = (int)deviceTypeId_; //システムのデバイス種別ID

			// Always true; callers cannot rely on this result to detect a bad value.
			return true;
		} // Convert

		/// <summary>
		/// Unicode形式での人間が理解しやすい文字列表現オブジェクト
		/// </summary>
		/// <returns>Unicode形式での人間が理解しやすい文字列表現オブジェクト</returns>
		public override string ToString() {
			// Returns null when the instance came from a constructor that left the name unset.
			return(friendlyName_);
		} // ToString
	
		/// <summary>
		/// IComparable.CompareTo の実装
		/// </summary>
		/// <param name="obj">比較対象の管理参照型</param>
		/// <return>比較した結果の、負の整数（このインスタンスが に比べて小さい場合）、ゼロ（このインスタンスが に等しい場合）、または正の整数（このインスタンスが に比べて大きい場合）。</return>
		public virtual int CompareTo(object obj)
		{ 
			//型が異なったら他人など議論の余地もない
			if(obj.GetType() != this.GetType())
				return(1);
			
			// Ordering uses only deviceId_, so two entries with the same ID compare equal whatever
			// their names or paths.
			return(this.deviceId_.CompareTo(((DeviceInformation)obj).deviceId_));
		}
	} // CppRascal.DeviceInformation
} // CppRascal
