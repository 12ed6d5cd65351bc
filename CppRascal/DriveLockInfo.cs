/*
 * Wraps one drive-lock flag that converts implicitly to bool; the internal constructor takes the
 * native value and Assign copies it.
 */
using System.Runtime.InteropServices;

namespace CppRascal
{
    // <summary>
    // DVDドライブのロック状態情報内クラス
    // </summary>
    public class DriveLockInfo
    {
	    private bool isLocked_;

	    // 暗黙の型変換
	    [return: MarshalAs( UnmanagedType.U1 )]
	    public static implicit operator bool( DriveLockInfo info )
	    {
		    return info.isLocked_;
	    }

	    internal DriveLockInfo([MarshalAs(UnmanagedType.U1)]bool isLocked)
	    {
		    isLocked_ = isLocked;
	    }
	    public DriveLockInfo()
	    {
		    isLocked_ = false;
	    }
	    // <summary>
	    // 代入演算子
	    // </summary>
	    internal virtual DriveLockInfo Assign( DriveLockInfo info )
	    {
		    // The flag is read through the implicit bool conversion; when it already matches, the
		    // write is skipped.
		    bool isLocked = info;
		    if ( isLocked_ == isLocked )
			    return this;
		    isLocked_ = isLocked;
		    return this;
	    }
    };
}
