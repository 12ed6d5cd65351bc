/*
 * Starts the install menu form on an STA thread unless Mutex.Create reports failure.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Ixtevik.Install
{
    /// <summary>
    /// インストールメニューを管理するクラス
    /// </summary>
    static class Program
    {
        /// <summary>
        /// インストールメニューのメイン。
        /// メインスレッドはアイドル状態になる。
        /// </summary>
        [STAThread]
        static void Main()
        {
	        // Returns without showing any UI when Create gives false.
	        if (!Mutex.Create())
	        {
		        return;
	        }
	        Application.EnableVisualStyles();
	        Application.SetCompatibleTextRenderingDefault(false);
	        // Blocks until the form closes.
	        Application.Run(new InstallForm());
        }
    }
}
