using System;
using System.Runtime.InteropServices;

namespace CppRascal
{//use $5.2.6.1 エンコード用パラメータ情報取得
	/// <summary>
	/// Information in the encoding parameters with reference type that represents a structure
	/// 有効な値について調べる場合は#GetEncodeRangeInformationを使用してください。
	/// </summary>
	public class MpegEncodeInformation {
		/// <summary>
		/// System bit rate [bit/sec] (in the pseudo-VBR value) のMPEG2システム全体のビットレート（VBR時は平均値）
		/// </summary>
		public uint systemBitrate_;
		/// <summary>
		/// Peak System bit rate (total) in [bit/sec] (VBR時は最大値)
		/// </summary>
		public uint systemPeekBitrate_;
		/// <summary>
		/// GOP length [pieces] ピクチャ数を表し、GOPの対象単位
		/// </summary>
		public uint gopSize_;
		/// <summary>
		/// TRUE: A closed G.o.p. FALSE: An open GOP
		/// </summary>
		public bool isClosedGop_;
		/// <summary>
		/// Video mode.  値は"#ENCODE_MPEG_VIDEO_MODE"を参照してください
		/// </summary>
		public uint videoMode_;
		/// <summary>
		/// Video resolution in the horizontal direction [pixels].
		/// </summary>
		public uint videoXResolution_;
		/// <summary>
		/// Video resolution in the vertical direction [lines].
		/// </summary>
		public uint videoYResolution_;
		public uint audioFormat_;
		public uint audioOutputMode_;
		/// <summary>
		/// Audio bit rate [bit/sec]
		/// </summary>
		public uint audioBitrate_;
		/// <summary>
		/// Audio sampling rate [Hz]
		/// </summary>
		public uint audioSamplingRate_;
		/// <summary>
		/// TRUE: A CRC enabled FALSE: Disable CRC生成の有無
		/// </summary>
		public bool audioCrc_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nativeInfo">The initial value of the body of the structure of the reference type.</param>
		internal unsafe MpegEncodeInformation(SMPEG_ENCODE_PARAMETERS* nativeInfo)
		{
			//初期化
			systemBitrate_ = (uint)*(int *)nativeInfo;
			// The structure is packed: four-byte ints with one-byte bools and no padding between
			// them.
			systemPeekBitrate_ = (uint)*(int *)((IntPtr)nativeInfo+sizeof(int));
			gopSize_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 2);
			// Only exactly 1 counts as true; any other nonzero byte reads as false.
			isClosedGop_ = (1 == *(byte *)((IntPtr)nativeInfo + sizeof(int) * 3)) ? true : false;
			// The one-byte closed-GOP flag shifts every later field by one, so videoMode starts at
			// 13 instead of 16.
			videoMode_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 3 + sizeof(byte));
			videoXResolution_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 4 + sizeof(byte));
			videoYResolution_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 5 + sizeof(byte));
			audioFormat_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 6 + sizeof(byte));
			audioOutputMode_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 7 + sizeof(byte));
			audioBitrate_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 8 + sizeof(byte));
			audioSamplingRate_ = (uint)*(int *)((IntPtr)nativeInfo + sizeof(int) * 9 + sizeof(byte));
			// The CRC flag is the final byte, at offset 41 (10 * 4 + 1), giving a 42-byte
			// structure.
			audioCrc_ = (1 == *(byte *)((IntPtr)nativeInfo + sizeof(int) * 10 + sizeof(byte))) ? true : false;
		} // コンストラクタ

		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value.
		/// </summary>
		public MpegEncodeInformation()
		{
			//初期化
			systemBitrate_ = 0x00;
			// All fields start at zero, meaning unset; none of these are valid encoder values.
			systemPeekBitrate_ = 0x00;
			gopSize_ = 0x00;
			isClosedGop_ = false;
			videoMode_ = 0x00;
			videoXResolution_ = 0x00;
			videoYResolution_ = 0x00;
			audioFormat_ = 0x00;
			audioOutputMode_ = 0x00;
			audioBitrate_ = 0x00;
			audioSamplingRate_ = 0x00;
			audioCrc_ = false;
		} // コンストラクタ

		/// <summary>
		/// Cook the value of the reference type passed to the native to create the information
		/// </summary>
		/// <param name="dst">Storage destination of the value of the native created</param>
		/// <return>The value can be native creation used</return>
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool Convert(SMPEG_ENCODE_PARAMETERS* dst)
		{	//SMPEG_ENCODE_PARAMETERS

			//ユーザー情報から、ネイティブフィールドに格納
			*(int *)dst = (int)systemBitrate_;
			*(int *)((IntPtr)dst + sizeof(int) * 1) = (int)systemPeekBitrate_;
			*(int *)((IntPtr)dst + sizeof(int) * 2) = (int)gopSize_;
			*(sbyte *)((IntPtr)dst + sizeof(int) * 3) = isClosedGop_ ? (sbyte)1 : (sbyte)0;
			*(int*)((IntPtr)dst + sizeof(int) * 3 + sizeof(byte)) = (int)videoMode_;
			*(int*)((IntPtr)dst + sizeof(int) * 4 + sizeof(byte)) = (int)videoXResolution_;
			*(int*)((IntPtr)dst + sizeof(int) * 5 + sizeof(byte)) = (int)videoYResolution_;
			*(int*)((IntPtr)dst + sizeof(int) * 6 + sizeof(byte)) = (int)audioFormat_;
			*(int*)((IntPtr)dst + sizeof(int) * 7 + sizeof(byte)) = (int)audioOutputMode_;
			*(int*)((IntPtr)dst + sizeof(int) * 8 + sizeof(byte)) = (int)audioBitrate_;
			*(int*)((IntPtr)dst + sizeof(int) * 9 + sizeof(byte)) = (int)audioSamplingRate_;
			*(sbyte *)((IntPtr)dst + sizeof(int) * 10 + sizeof(byte)) = audioCrc_ ? (sbyte)1 : (sbyte)0;

			// Always true; nothing is validated before writing.
			return(true);
		} // Convert
	} // CppRascal.MpegEncodeInformation
} // CppRascal
