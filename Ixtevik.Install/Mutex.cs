/*
 * Lets the program tell whether another instance is already running by creating a system-wide
 * named mutex through the Win32 CreateMutex call. Create returns true only when this call made the
 * mutex new; an existing mutex or a failed call gives false. The handle is not kept or closed, so
 * the mutex lasts as long as the process.
 */
using System;
using System.Runtime.InteropServices; // DLLImport使用のため



namespace Ixtevik.Install
{
    /// <summary>
    /// Mutexを管理するクラス
    /// </summary>
    class Mutex
    {
        private static readonly string MUTEX_STRING = @"Global\InstallMenuMutex";
        /// <summary>
        /// The Win32 error code that follows CreateMutex when the named mutex already existed.
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;
        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error read the error code after the call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateMutex", SetLastError = true)]
        private static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool bInitialOwner, string lpName);



        /// <summary>
        /// Mutexを生成する
        /// </summary>
        /// <returns>生成の成功／失敗</returns>
        public static bool Create()
        {
            IntPtr StructMutexAttr = IntPtr.Zero;
            IntPtr mutexHandle = IntPtr.Zero;

            // Createミューテックスをシステム側に登録
            mutexHandle = CreateMutex(StructMutexAttr, true, MUTEX_STRING);

            // Createミューテックスをシステム側に登録できたか判定
            if (mutexHandle != IntPtr.Zero)
            {
                // Mutexが既に存在していたかどうかを判定
                int err = Marshal.GetLastWin32Error();
                // CreateMutex also returns a valid handle to an existing mutex, so this error code
                // is the only sign of another instance.
                if (err == ERROR_ALREADY_EXISTS)
                {
                    // Mutexは作成済み
                    return false;
                }
                else
                {
                    // Mutexは新規に作成
                    return true;
                }
            }
            else
            {
                // Createミューテックスをシステム側に登録できずミューテックス登録失敗
                return false;
            }
        }
    }
}
