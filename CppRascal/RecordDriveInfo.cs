/*
 * Holds a drive ID, the record and audio formats, and a progress callback with its caller object.
 * The constructor stores them, and Assign copies all five from another instance.
 */
using System;

namespace CppRascal
{
    // 録画情報内クラス
    public class RecordDriveInfo
    {
	    public enum RecordFormat
	    {
		    Data,
		    Minus,
		    Plus,
		    Video
	    }
	    // 音声タイプ
	    public enum AudioFormat
	    {
		    Unconvert,	// 変換しない
		    LinearPcm,	// リニアＰＣＭ形式
		    Mpeg1Audio,	// ＭＰＥＧ１ Ａｕｄｉｏ形式
		    DolbyAc3	// ドルビーＡＣ―３形式
	    }
	    /// <summary>
	    /// The callback receives a sector number, a status, a pointer parameter and the total
	    /// sector count, and it returns an int.
	    /// </summary>
	    public delegate int DdrProgress( long sectorNo, uint status, IntPtr param, long totalSectorNumber );

	    public int driveId_;
	    public RecordFormat recordFormat_;
	    public AudioFormat audioFormat_;
	    public DdrProgress callback_;
	    public object callbackParam_;

	    public RecordDriveInfo(int driveId, RecordFormat recordFormat, AudioFormat audioFormat, DdrProgress callback, object callbackParam)
	    {
		    driveId_ = driveId;
		    recordFormat_ = recordFormat;
		    audioFormat_ = audioFormat;
		    callback_ = callback;
		    callbackParam_ = callbackParam;
	    }
	    public virtual RecordDriveInfo Assign(RecordDriveInfo info)
	    {
		    if( this == info ) return this;

		    driveId_ = info.driveId_;
		    recordFormat_ = info.recordFormat_;
		    audioFormat_ = info.audioFormat_;
		    // The callback and its object are copied by reference, so both instances then invoke
		    // the same delegate.
		    callback_ = info.callback_;
		    callbackParam_ = info.callbackParam_;

		    return this;
	    }
    }
}
