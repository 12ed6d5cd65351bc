using System;
using System.Collections.Generic;

namespace CppRascal
{//use $5.2.6.1 エンコード用パラメータ情報取得
	/// <summary>
	/// Information in the encoding parameters with reference type that represents a structure
	/// </summary>
	public class EncodeInformation
	{
		/// <summary>
		/// Both type fields default to Unknown until the native constructor or Assign sets them.
		/// </summary>
		public MpegType mpegType_= MpegType.Unknown;
		public MpegEncodeInformation mpegEncodeInfo_;
		public List<MpegType> mpegTypeList_;
		public MpegType defaultMpegType_ = MpegType.Unknown;
		//SENCODE_PARAM_INFO
		public Dictionary<MpegType, MpegEncodeParamRange> mpegEncodeParamRanges_;
		public MpegEncodeParamRange dynamicModifiableRange_;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nativeInfo">The initial value of the body of the structure of the reference type</param>
		internal unsafe EncodeInformation(SENCODE_PARAM_INFO* nativeInfo)
		{ 
			//初期化
			mpegType_ = (MpegType)(*(int *)nativeInfo);
			// The default type follows the 42-byte current parameters: 4 + 42 = 46, the same as
			// sizeof(int) * 12 + 2.
			defaultMpegType_ = (MpegType)(*(int *)((IntPtr)nativeInfo + sizeof(int) * 12 + sizeof(byte) * 2));
			mpegEncodeInfo_ = new MpegEncodeInformation((SMPEG_ENCODE_PARAMETERS*)((IntPtr)nativeInfo+ sizeof(int))); 

			//リストの設定
			mpegTypeList_ = new List<MpegType>();
			mpegEncodeParamRanges_ = new Dictionary<MpegType, MpegEncodeParamRange>();
			// The count is a single byte at 54, so at most 255 types are read; the type IDs follow
			// as ints from 55.
			for(int i = 0; i < *(byte*)((IntPtr)nativeInfo + 54) ; i++) //設定可能なエンコード タイプの数
			{
				mpegTypeList_.Add((MpegType)(*(int*)((IntPtr)nativeInfo + 55 + sizeof(int) * i))); //リストの構築
				// The ranges begin at 311, one 3180-byte block per type. A duplicate type ID makes
				// Dictionary.Add throw.
				mpegEncodeParamRanges_.Add(mpegTypeList_[i], new MpegEncodeParamRange((SMPEG_ENC_PARAMS_RANGE*)((IntPtr)nativeInfo + 311 + 3180 * i)));
			} //for

			// The dynamically changeable range comes directly after the last per-type block; with
			// two types it sits at 311 + 6360 = 6671.
			dynamicModifiableRange_ = new MpegEncodeParamRange((SMPEG_ENC_PARAMS_RANGE*)((IntPtr)nativeInfo + mpegTypeList_.Count * 3180 + 311));
		}

		/// <summary>
		/// Constructor where it contains an internal technology initialized to the zero value
		/// </summary>
		public EncodeInformation()
		{
			mpegEncodeInfo_ = new MpegEncodeInformation(); 
			mpegTypeList_ = new List<MpegType>();
			mpegEncodeParamRanges_ = new Dictionary<MpegType, MpegEncodeParamRange>();
			dynamicModifiableRange_ = new MpegEncodeParamRange();
		}
		
		/// <summary>
		/// A dynamic assignment, the assignment of the target value
		/// </summary>
		/// <param name="info">The value of the substitution destination. More strictly, the value held by the classes</param>
		internal virtual EncodeInformation Assign(EncodeInformation info)
		{ 
			if(this != info)
			{
				mpegType_ = info.mpegType_;
				// Assign shares references, so the list, dictionary and range objects are then
				// shared between both instances.
				mpegEncodeInfo_ = info.mpegEncodeInfo_;
				mpegTypeList_ = info.mpegTypeList_;
				defaultMpegType_ = info.defaultMpegType_;
				mpegEncodeParamRanges_ = info.mpegEncodeParamRanges_;
				dynamicModifiableRange_ = info.dynamicModifiableRange_;
			}
			return(this);
		} // Assign
	} // CppRascal.EncodeInformation
} // CppRascal
