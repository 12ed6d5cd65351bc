using System;
using System.Collections.Generic;

namespace CppRascal
{
	/// <summary>
	/// 利用可能範囲のパラメータ値を配列で管理するクラスです。
	/// </summary>
	public class MpegEncodeParamRange
	{
		/// <summary>
		/// Encoding parameters default information.
		/// </summary>
		public MpegEncodeInformation defaultParameter_;
		/// <summary>
		/// System bit rate [bit/sec] Information about the range ((pseudo) VBR) Bitrate
		/// </summary>
		public List<int> systemBitrate_;
		/// <summary>
		/// Peak System bit rate (total) in [bit/sec (for CBR value is insignificant)
		/// </summary>
		public List<int> systemPeekBitrate_;
		/// <summary>
		/// GOP length [pieces]
		/// </summary>
		public List<int> gopSize_;
		/// <summary>
		/// TRUE: A closed G.o.p. FALSE: open GOP
		/// </summary>
		public List<int> isClosedGop_;
		/// <summary>
		/// Video mode range.
		/// </summary>
		public List<int> videoMode_;
		/// <summary>
		/// Video horizontal resolution range.
		/// </summary>
		public List<int> videoXResolution_;
		/// <summary>
		/// Video vertical resolution range.
		/// </summary>
		public List<int> videoYResolution_;
		/// <summary>
		/// Format of audio available.
		/// </summary>
		public List<int> audioFormat_;
		/// <summary>
		/// Audio output mode range.
		/// </summary>
		public List<int> audioOutputMode_;
		/// <summary>
		/// Audio bit rate range [bit/sec]. Does not depend on audio type.
		/// </summary>
		public List<int> audioBitrate_;
		/// <summary>
		/// Audio sampling frequency range [Hz] Does not depend on audio type.
		/// </summary>
		public List<int> audioSamplingRate_;
		/// <summary>
		/// Availability setting of CRC generation
		/// </summary>
		public List<int> audioCrc_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nativeInfo">The initial value</param>
		internal unsafe MpegEncodeParamRange(SMPEG_ENC_PARAMS_RANGE* nativeInfo)
		{ 
			//初期化
			defaultParameter_ = new MpegEncodeInformation()
			{
				systemBitrate_ = (uint)*(int *)((IntPtr)nativeInfo + 4),
				systemPeekBitrate_ = (uint)*(int *)((IntPtr)nativeInfo + 269),
				gopSize_ = (uint)*(int *)((IntPtr)nativeInfo + 534),
				isClosedGop_ = (1 == *(int *)((IntPtr)nativeInfo + 799)) ? true : false,
				videoMode_ = (uint)*(int *)((IntPtr)nativeInfo + 1064),
				videoXResolution_ = (uint)*(int *)((IntPtr)nativeInfo + 1329),
				videoYResolution_ = (uint)*(int *)((IntPtr)nativeInfo + 1594),
				audioFormat_ = (uint)*(int *)((IntPtr)nativeInfo + 1859),
				audioOutputMode_ = (uint)*(int *)((IntPtr)nativeInfo + 2124),
				audioBitrate_ = (uint)*(int *)((IntPtr)nativeInfo + 2389),
				audioSamplingRate_ = (uint)*(int *)((IntPtr)nativeInfo + 2654),
				audioCrc_ = (1 == *(int *)((IntPtr)nativeInfo + 2919)) ? true : false
			};

			//リストの初期化
			systemBitrate_ = new List<int>();
			// The lists are created before CopySettingRange fills them, so each one holds exactly
			// the entries reported for its range.
			systemPeekBitrate_ = new List<int>();
			gopSize_ = new List<int>();
			isClosedGop_ = new List<int>();
			videoMode_ = new List<int>();
			videoXResolution_ = new List<int>();
			videoYResolution_ = new List<int>();
			audioFormat_ = new List<int>();
			audioOutputMode_ = new List<int>();
			audioBitrate_ = new List<int>();
			audioSamplingRate_ = new List<int>();
			audioCrc_ = new List<int>();

			//リストの設定
			Module1.CopySettingRange((SSETTING_RANGE*)nativeInfo, systemBitrate_);
			// Each setting range is 265 bytes long, so range n begins at n * 265; for example
			// audioCrc is range 11, at 2915.
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 265), systemPeekBitrate_);
			// Every default value lives 4 bytes into its range; gopSize's range starts at 530, so
			// its default is read at 534.
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 530), gopSize_);
			// The closed-GOP default is read as a full int and compared with 1, unlike the
			// one-byte flag used in SMPEG_ENCODE_PARAMETERS.
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 795), isClosedGop_);
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 1060), videoMode_);
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 1325), videoXResolution_);
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 1590), videoYResolution_);
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 1855), audioFormat_);
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 2120), audioOutputMode_);
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 2385), audioBitrate_);
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 2650), audioSamplingRate_);
			// Twelve ranges at 265 bytes each make 3180 bytes, the per-type stride that
			// EncodeInformation relies on.
			Module1.CopySettingRange((SSETTING_RANGE*)((IntPtr)nativeInfo + 2915), audioCrc_);
		} // コンストラクタ

		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public MpegEncodeParamRange()
		{
			// The defaults and all twelve lists are empty here rather than null, so callers can
			// enumerate them without checks.
			defaultParameter_ = new MpegEncodeInformation();
			systemBitrate_ = new List<int>();
			systemPeekBitrate_ = new List<int>();
			gopSize_ = new List<int>();
			isClosedGop_ = new List<int>();
			videoMode_ = new List<int>();
			videoXResolution_ = new List<int>();
			videoYResolution_ = new List<int>();
			audioFormat_ = new List<int>();
			audioOutputMode_ = new List<int>();
			audioBitrate_ = new List<int>();
			audioSamplingRate_ = new List<int>();
			audioCrc_ = new List<int>();
		} // コンストラクタ
	} // CppRascal.MpegEncodeParamRange
} // CppRascal
