/*
 * Holds a file-system description as public fields. The constructor stores every argument as
 * given, and Assign overwrites all nine fields from another instance, returning this so calls can
 * chain.
 */
using System;
using System.Runtime.InteropServices;

namespace CppRascal
{
    // ファイルシステム情報内クラス
    public class FileSystemInfo
    {
	    public enum FileSystemType
	    {
		    /// <summary>
		    /// Unknown sits apart from the zero-based values, so a zero-initialized field reads as
		    /// Udf, not Unknown.
		    /// </summary>
		    Unknown	= 0x8000,
		    Udf	= 0,
		    Fat	= 1,
		    Hfs	= 2
	    }

	    public FileSystemType type_;
	    public int udfRevision_;
	    /// <summary>
	    /// Reuses the record format enum from RecordDriveInfo, so both classes agree on its values.
	    /// </summary>
	    public RecordDriveInfo.RecordFormat recordingFormat_;
	    public int totalBlocks_;
	    public int freeBlocks_;
	    public int totalFiles_;
	    public int totalDirectories_;
	    public string volumeLabel_;
	    public bool isClosed_;

	    public FileSystemInfo(FileSystemType type, int udfRevision, RecordDriveInfo.RecordFormat recordingFormat, int totalBlocks, int freeBlocks, int totalFiles, int totalDirectories,
		    String volumeLabel, [MarshalAs( UnmanagedType.U1 )] bool isClosed)
	    {
		    type_ = type;
		    udfRevision_ = udfRevision;
		    recordingFormat_ = recordingFormat;
		    totalBlocks_ = totalBlocks;
		    freeBlocks_ = freeBlocks;
		    totalFiles_ = totalFiles;
		    totalDirectories_ = totalDirectories;
		    volumeLabel_ = volumeLabel;
		    isClosed_ = isClosed;
	    }
	    // <summary>
	    // 代入演算子
	    // </summary>
	    public virtual FileSystemInfo Assign(FileSystemInfo info){
		    // Self-assignment returns early; the label string is shared by reference, which is
		    // harmless because strings are immutable.
		    if( this == info ) return this;
		    type_ = info.type_;
		    udfRevision_ = info.udfRevision_;
		    recordingFormat_ = info.recordingFormat_;
		    totalBlocks_ = info.totalBlocks_;
		    freeBlocks_ = info.freeBlocks_;
		    totalFiles_ = info.totalFiles_;
		    totalDirectories_ = info.totalDirectories_;
		    volumeLabel_ = info.volumeLabel_;
		    isClosed_ = info.isClosed_;
		    return this;
	    }
    }
}
