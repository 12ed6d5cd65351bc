/*
 * Holds one tray-open flag that converts implicitly to bool; instances start closed unless the
 * internal constructor passes a native value.
 */
using System.Runtime.InteropServices;

namespace CppRascal
{
    // <summary>
    // DVDドライブのトレイの状態情報内クラス
    // </summary>
    public class DriveTrayInfo
    {
	    private bool isOpen_;

	    // 暗黙の型変換
	    [return: MarshalAs( UnmanagedType.U1 )]
	    public static implicit operator bool( DriveTrayInfo info )
	    {
		    return info.isOpen_;
	    }

	    internal DriveTrayInfo([MarshalAs(UnmanagedType.U1)]bool isOpen)
	    {
		    isOpen_ = isOpen;
	    }
	    public DriveTrayInfo()
	    {
		    isOpen_ = false;
	    }
	    // <summary>
	    // 代入演算子
	    // </summary>
	    internal virtual DriveTrayInfo Assign( DriveTrayInfo info )
	    {
		    // Reads the source through the bool conversion; equal values return at once, leaving
		    // this unchanged.
		    bool isOpen = info;
		    if ( isOpen_ == isOpen)
			    return this;
		    isOpen_ = isOpen;
		    return this;
	    }
    };
}
