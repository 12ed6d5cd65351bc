/*
 * Carries one program's descriptive fields and writes them into a native
 * SDVD_MINUS_VR_PROGRAM_INFO through Convert. The constructor stores every argument unchanged, and
 * Assign copies each field by reference from another instance. Convert sets plain numbers
 * directly, narrows enums to sbyte, and passes strings and boxed times to Module1 helpers together
 * with the address of each native field.
 */
using System;
using System.Runtime.InteropServices;

namespace CppRascal
{
    // functin : minusVrプログラム情報クラス
    public class MinusVrProgramInfo
    {
	    public byte programNumber_;
	    public CharacterCodeType characterCode_;
	    public string programTitle_;
	    public GenreType genre_;
	    public string genreInfo_;
	    public ProgramSourceType programSource_;
	    public string sourceInfo_;
	    public ProgramOtherInfoType otherType_;
	    public string otherInfo_;
	    /// <summary>
	    /// Stored as boxed ValueType; Convert hands them to Module1.CopyDateTime to fill the native date-time
	    /// fields.
	    /// </summary>
	    public System.ValueType recordStartTime_;
	    public System.ValueType recordEndTime_;
	    public uint playBackTime_;
	    public bool isProtected_;

	    /// <summary>
	    /// Nothing is validated here; strings and boxed times are stored as given and first reach
	    /// native form in Convert.
	    /// </summary>
	    public MinusVrProgramInfo(byte programNumber, CharacterCodeType characterCode, string programTitle, GenreType genre, string genreInfo, ProgramSourceType programSource, string sourceInfo, ProgramOtherInfoType otherType, string otherInfo, System.ValueType recordStartTime, System.ValueType recordEndTime, uint playBackTime, [MarshalAs(UnmanagedType.U1)]bool isProtected )
	    {
		    programNumber_ = programNumber;
		    characterCode_= characterCode;
		    programTitle_ = programTitle;
		    genre_ = genre;
		    genreInfo_ = genreInfo;
		    programSource_ = programSource;
		    sourceInfo_ = sourceInfo;
		    otherType_ = otherType;
		    otherInfo_ = otherInfo;
		    recordStartTime_ = recordStartTime;
		    recordEndTime_ = recordEndTime;
		    playBackTime_ = playBackTime;
		    isProtected_ = isProtected;
	    }

	    /// <summary>
	    /// Self-assignment returns early; strings and boxed times are copied as references, not
	    /// duplicated.
	    /// </summary>
	    internal virtual MinusVrProgramInfo Assign(MinusVrProgramInfo info){
		    if (this == info) 
			    return this;
			    programNumber_ = info.programNumber_;
			    characterCode_ = info.characterCode_;
			    programTitle_ = info.programTitle_;
			    genre_ = info.genre_;
			    genreInfo_ = info.genreInfo_;
			    programSource_ = info.programSource_;
			    sourceInfo_ = info.sourceInfo_;
			    otherType_ = info.otherType_;
			    otherInfo_ = info.otherInfo_;
			    recordStartTime_ = info.recordStartTime_;
			    recordEndTime_ = info.recordEndTime_;
			    playBackTime_ = info.playBackTime_;
			    isProtected_ = info.isProtected_;
		    return this;
	    }
	    [return: MarshalAs(UnmanagedType.U1)]
	    unsafe internal bool Convert(SDVD_MINUS_VR_PROGRAM_INFO *minusVrProgramInfo){
		    minusVrProgramInfo->programNumber = programNumber_;
		    // Each enum is cast to sbyte, so its numeric value must fit in -128..127; for example,
		    // a value of 200 would be stored as -56.
		    minusVrProgramInfo->characterCode = (sbyte)characterCode_;
		    Module1.CopyProgramTitle( programTitle_, &minusVrProgramInfo->programTitle ); //[64+1]
		    minusVrProgramInfo->genre = (sbyte)genre_;
		    Module1.CopyGenreInfo( genreInfo_, &minusVrProgramInfo->genreInfo ); //[64+1]
		    minusVrProgramInfo->programSource = (sbyte)programSource_;
		    Module1.CopySourceInfo( sourceInfo_, &minusVrProgramInfo->sourceInfo );	// [128+1]
		    minusVrProgramInfo->otherType = (sbyte)otherType_;
		    Module1.CopyOtherInfo( otherInfo_, &minusVrProgramInfo->otherInfo );	// [256+1]
		    // The start and end times go through the same helper, which receives the boxed value
		    // and the address of the native date field.
		    Module1.CopyDateTime( recordStartTime_, &minusVrProgramInfo->recordStartTime );
		    Module1.CopyDateTime( recordEndTime_, &minusVrProgramInfo->recordEndTime );

		    minusVrProgramInfo->playBackTime = playBackTime_;
		    // The bool becomes 1 or 0 in the native field.
		    minusVrProgramInfo->isProtected = isProtected_?1:0;

		    // This always reports true; nothing above signals failure.
		    return true;
	    }
    }
}
