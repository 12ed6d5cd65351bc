using System;
using System.Runtime.InteropServices;

namespace CppRascal
{//use $5.2.6.2 "ソース"作成のための情報
	/// <summary>
	/// ソース生成に使用する情報の管理を行う参照型
	///  データ型構造体_SSOURCE_CREATE_INFO2
	/// </summary>
	public class SourceCreateInformation
	{
		//SSOURCE_CREATE_INFO2
		/// <summary>
		/// ソースの動作モード の取得
		/// </summary>
		internal OperationMode operationMode_;
		/// <summary>
		/// デバイス情報の取得
		/// </summary>
		internal DeviceInformation deviceInfo_;
		/// <summary>
		/// ウィンドウ情報の取得
		/// </summary>
		internal WindowInformation windowInfo_;
		/// <summary>
		/// タイムシフトキャプチャバッファ容量[MBytes]の取得
		/// </summary>
		internal uint timeShiftCapacity_;
		/// <summary>
		/// タイムシフトキャプチャ+再生+一時停止動作時の動画ダンプファイルへの書き込み先パスの取得。
		/// </summary>
		internal string timeShiftPath_;
		/// <summary>
		/// ポーズ モードで使用するバッファ容量[MBytes]の取得。現在の実装では動作対象外です。
		/// </summary>
		private uint pauseBufferSize_;
		/// <summary>
		/// ビデオ レンダラー タイプの取得
		/// </summary>
		internal VideoRendererType		videoRendererType_;
		/// <summary>
		/// オーディオ レンダラー タイプの取得
		/// </summary>
		internal AudioRendererType		audioRendererType_;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="operationMode">ソースの動作モードを設定する値</param>
		/// <param name="deviceInfo">デバイス情報を設定する値</param>
		/// <param name="windowInfo">ウィンドウ情報を設定する参照型</param>
		/// <param name="timeShiftCapacity">タイムシフトキャプチャバッファ容量[MBytes]を設定する値</param>
		/// <param name="timeShiftPath">タイムシフトキャプチャ＋再生＋一時停止時の動画ダンプ ファイルへの書き込み先パスを設定する値</param>
		/// <param name="videoRendererType">ビデオ レンダラー タイプを設定する値</param>
		/// <param name="audioRendererType">オーディオ レンダラー タイプを設定する値</param>
		public SourceCreateInformation(OperationMode operationMode, DeviceInformation deviceInfo, WindowInformation windowInfo, uint timeShiftCapacity, string timeShiftPath, VideoRendererType	videoRendererType, AudioRendererType	audioRendererType)
		{ 
			operationMode_= operationMode;
			deviceInfo_= deviceInfo;
			windowInfo_= windowInfo;
			timeShiftCapacity_= timeShiftCapacity;
			timeShiftPath_= timeShiftPath;
			pauseBufferSize_ = 0x00;
			videoRendererType_ = videoRendererType;
			audioRendererType_ = audioRendererType;
		} // コンストラクタ

		/// <summary>
		/// 参照型の値をネイティブに渡す情報に変換する
		/// </summary>
		/// <param name="dst">作成したネイティブの値の格納先</param>
		/// <return>値がネイティブ創成に使用できるかどうか</return>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Convert(SSOURCE_CREATE_INFO2* dst)
		{ 
			*(int*)dst = (int)operationMode_; //動作モード
			
			// The device block starts at offset 4 and spans 536 bytes (4 to 539), so the window
			// block begins at 540.
			deviceInfo_.Convert((SDEVICE_INFORMATION*)((IntPtr)dst+4)); //IDを含むデバイスへの情報
			// The window block spans 69 bytes (540 to 608); the fields after it are therefore
			// packed at odd offsets starting at 609.
			windowInfo_.Convert((SWINDOW_INFORMATION*)((IntPtr)dst + 540)); //ウィンドウへの情報
			*(int*)((IntPtr)dst + 609) = (int)timeShiftCapacity_; //タイムシフトキャプチャバッファ容量
			// The path slot runs from 613 to 872, a 260-byte string, before the next int at 873.
			NativeConverter.CopyString(timeShiftPath_, (sbyte*)((IntPtr)dst + 613)); //ファイル格納先
			*(int*)((IntPtr)dst + 873) = (int)pauseBufferSize_; //未実装
			*(int*)((IntPtr)dst + 877) = (int)videoRendererType_; //ビデオシステム
			*(int*)((IntPtr)dst + 881) = (int)audioRendererType_;
			// Both trailing 260-byte string slots, at 885 and 1145, are always written empty.
			NativeConverter.CopyString("", (sbyte*)((IntPtr)dst + 885)); // 未実装
			NativeConverter.CopyString("", (sbyte*)((IntPtr)dst + 1145)); // 未実装

			// Always true, even when deviceInfo_ or windowInfo_ is null, in which case the calls
			// above throw instead.
			return(true);
		} // Convert
	} // CppRascal.SourceCreateInformation
} // CppRascal
