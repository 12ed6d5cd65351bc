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
	    public static implicit operator bool( DriveLockInfo hoge )
	    {
		    return hoge.isLocked_;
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
	    internal virtual DriveLockInfo Assign( DriveLockInfo hoge )
	    {
		    bool isHoge = hoge;
		    if ( isLocked_ == isHoge )
			    return this;
		    isLocked_ = isHoge;
		    return this;
	    }
    };
}
