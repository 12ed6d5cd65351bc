/*
 * Shows the borderless install menu, paints fixed product text and a status string over its
 * background, and runs the install when the install button is clicked. A click builds a
 * MessageManager whose status, confirm and error events call back into this form. It then checks
 * the platform through InstallManager and starts the install asynchronously. Those three handlers
 * go through Invoke before touching the UI. The isInstall flag marks a running install: it keeps
 * hover and press images from replacing the disabled images, and it lets the power-resume and
 * session-end handlers reset the buttons. When the install ends, a summary line is appended and a
 * reboot may be offered.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Ixtevik.Install.Settings;
using Ixtevik.Install.Common;
using Microsoft.Win32;

namespace Ixtevik.Install
{
    /// <summary>
    /// インストールメニューのフォームクラス
    /// </summary>
    class InstallForm : Form
    {
        /// <summary>コンポーネントのコンテナ</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>インストールボタン</summary>
        private System.Windows.Forms.PictureBox installButton;
        /// <summary>終了ボタン</summary>
        private System.Windows.Forms.PictureBox finishButton;
        /// <summary>URLボタン</summary>
        private System.Windows.Forms.PictureBox urlButton;

        /// <summary>シャットダウンプロセスのファイル名</summary>
        private readonly string PROCESS_FILENAME = @"shutdown.exe";
        /// <summary>シャットダウンプロセスの引数</summary>
        private readonly string PROCESS_ARGUMENTS = @"-r -t 0";

        /// <summary>アプリケーションの情報を提供するサイトのURL</summary>
        private readonly string URL = "http://www.vendor.example";
        /// <summary>コピーライトの文言</summary>
        private readonly string COPYRIGHT = "Copyright (C) 2008 IXTEVIK CORPORATION All rights reserved.";
        /// <summary>コピーライト文言の描画位置</summary>
        private readonly RectangleF copyRectangle
            = new RectangleF(12, 358, 576, 12);
        /// <summary>「PIX-DT050-PP0」文字列</summary>
        private readonly string BOARDNAME1 = "PIX-DT050-PP0";
        /// <summary>「PIX-DT012-PP0」文字列</summary>
        private readonly string BOARDNAME2 = "PIX-DT012-PP0";
        /// <summary>「PIX-DA022-PP0」文字列</summary>
        private readonly string BOARDNAME3 = "PIX-DA022-PP0";
        /// <summary>バージョンの文言</summary>
        private readonly string VERSION_NAME = "Ver.8.4";
        /// <summary>ステータスバーに描かれる文言</summary>
        private string sStatusInfo = "";

        /// <summary>コピーライトテキストの描画に使用するフォント</summary>
        private readonly Font copyrightFont
            = new Font("ＭＳ Ｐゴシック", 10);
        /// <summary>バージョンテキストの描画に使用するフォント</summary>
        private readonly Font versionFont
            = new Font("ＭＳ Ｐゴシック", 16);
        /// <summary>メインテキストの描画に使用するフォント</summary>
        private readonly Font stdFont
            = new Font("ＭＳ Ｐゴシック", 12);
        /// <summary>ステータスボックスのテキストの描画に使用するフォント</summary>
        private readonly Font statusFont
            = new Font("ＭＳ Ｐゴシック", 10);

        /// <summary>バージョンの描画に使用するブラシ</summary>
        private readonly SolidBrush writeBrush
            = new SolidBrush(Color.FromArgb(250, 250, 250));

        /// <summary>文字列を描画する際のフォーマット</summary>
        private StringFormat copyStringFormat;
        /// <summary>インストールを実行したならTrue、できないならFalse</summary>
        private bool isInstall;

        /// <summary>非同期通訳用オブジェクト</summary>
        private IAsyncResult ar;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InstallForm()
        {
            // Controls must exist before the code below or any event handler refers to them.
            InitializeComponent();

            copyStringFormat = new StringFormat();
            copyStringFormat.Alignment = StringAlignment.Center;
            copyStringFormat.LineAlignment = StringAlignment.Center;

            //電源モードが変更された時のイベントハンドラを登録
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            //Windowsログオフ操作イベントを受け取るイベントハンドラを登録
            SystemEvents.SessionEnded += new SessionEndedEventHandler(SystemEvents_SessionEnded);
        }

        /// <summary>
        /// リソースのアンマネージドオブジェクトとマネージドオブジェクトを
        /// 明示的に解放するためのメソッド
        /// </summary>
        /// <param name = "disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Fonts, the brush and the string format are not in components, so they are released
            // here, and the static system event handlers removed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // SystemEvents events are static and keep a reference to this form, so without
                // removing the handlers they would still fire for a disposed form.
                SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
                SystemEvents.SessionEnded -= new SessionEndedEventHandler(SystemEvents_SessionEnded);
                copyrightFont.Dispose();
                versionFont.Dispose();
                stdFont.Dispose();
                statusFont.Dispose();
                writeBrush.Dispose();
                copyStringFormat.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// このフォームの描画を行う
        /// </summary>
        /// <param name = "e">描画を行うパラメータを含むイベントの引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only text is drawn here; the background image is painted separately during
            // background painting, so the text lands on top of it.
            DrawString(e.Graphics);
        }
        /// <summary>
        /// このフォームに対する各コントロールの初期化を行う
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(InstallForm));
            this.installButton = new System.Windows.Forms.PictureBox();
            this.finishButton = new System.Windows.Forms.PictureBox();
            this.urlButton = new System.Windows.Forms.PictureBox();

            ((System.ComponentModel.ISupportInitialize)(this.installButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finishButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlButton)).BeginInit();
            this.SuspendLayout();
            // 
            // installButton
            // 
            this.installButton.BackColor = System.Drawing.Color.Transparent;
            this.installButton.BackgroundImage = global::Ixtevik.Install.Properties.Resources.instmenu_inst_NML;
            this.installButton.Location = new System.Drawing.Point(277, 170);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(270, 38);
            this.installButton.TabIndex = 4;
            this.installButton.TabStop = false;
            this.installButton.MouseLeave += new System.EventHandler(this.ChangeInstallButtonToNormal);
            this.installButton.Click += new System.EventHandler(this.ClickInstallButton);
            this.installButton.MouseDown += 
	            new System.Windows.Forms.MouseEventHandler(this.SelectInstallButton);
            this.installButton.MouseEnter += new System.EventHandler(this.ChangeInstallButtonToOver);
            // 
            // finishButton
            // 
            this.finishButton.BackColor = System.Drawing.Color.Transparent;
            this.finishButton.BackgroundImage = global::Ixtevik.Install.Properties.Resources.instmenu_end_NML;
            this.finishButton.Location = new System.Drawing.Point(458, 303);
            this.finishButton.Name = "finishButton";
            this.finishButton.Size = new System.Drawing.Size(90, 38);
            this.finishButton.TabIndex = 5;
            this.finishButton.TabStop = false;
            this.finishButton.MouseLeave += new System.EventHandler(this.ChangeFinishButtonToNormal);
            this.finishButton.Click += new System.EventHandler(this.ClickFinishButton);
            this.finishButton.MouseDown += 
	            new System.Windows.Forms.MouseEventHandler(this.SelctFinishButton);
            this.finishButton.MouseEnter += new System.EventHandler(this.ChangeFinishButtonToOver);
            // 
            // urlButton
            // 
            this.urlButton.BackColor = System.Drawing.Color.Transparent;
            this.urlButton.BackgroundImage = global::Ixtevik.Install.Properties.Resources.instmenu_url_NML;
            this.urlButton.InitialImage = global::Ixtevik.Install.Properties.Resources.instmenu_url_NML;
            this.urlButton.Location = new System.Drawing.Point(20, 20);
            this.urlButton.Name = "urlButton";
            this.urlButton.Size = new System.Drawing.Size(38, 38);
            this.urlButton.TabIndex = 6;
            this.urlButton.TabStop = false;
            this.urlButton.MouseLeave += new System.EventHandler(this.ChangeURLButtonToNormal);
            this.urlButton.Click += new System.EventHandler(this.ClickURLButton);
            this.urlButton.MouseEnter += new System.EventHandler(this.ChangeURLButtonToOver);
            // 
            // InstallForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = 
	            ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(600, 380);
            this.Controls.Add(this.urlButton);
            this.Controls.Add(this.finishButton);
            this.Controls.Add(this.installButton);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = 
	            ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstallForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StationTV インストールメニュー";
            ((System.ComponentModel.ISupportInitialize)(this.installButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finishButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlButton)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// ブラウザを起動する
        /// </summary>
        private void LaunchBrowser()
        {
            // The URL itself is the file to start, which relies on the shell to open it in its
            // registered handler.
            ProcessStartInfo startInfo = new ProcessStartInfo(URL);
            Process proc = new Process();

            // Any failure to start, such as no registered handler, is swallowed, and the click
            // then does nothing.
            try
            {
                proc.StartInfo = startInfo;
                proc.Start();
                proc.Dispose();
            }
            catch (Exception)
            {
            }
            finally
            {
                proc = null;
            }
        }
        /// <summary>
        /// インストールボタンがクリックされたときの処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ClickInstallButton(object sender, EventArgs e)
        {
            // Set first so the hover and press handlers leave the disabled images alone while the
            // install runs.
            this.isInstall = true;
	        // Replacing the status with an empty string clears any status left from an earlier
	        // run.
	        this.UpdateStatus("", false);
            this.installButton.Enabled = false;
            this.finishButton.Enabled = false;
            this.installButton.BackgroundImage = 
                Ixtevik.Install.Properties.Resources.instmenu_inst_DIS;
            this.finishButton.BackgroundImage = 
                Ixtevik.Install.Properties.Resources.instmenu_end_DIS;

            // The three handlers marshal to the UI thread through Invoke, so these events may be
            // raised from the install's thread.
            MessageManager message = new MessageManager();
            message.StatusNotified+=
                new MessageManager.StatusNotifiedDelegate(NotifyStatus);
            message.ConfirmRequired +=
                new MessageManager.ConfirmRequiredDelegate(Confirm);
            message.ErrorNotified += 
	            new MessageManager.ErrorNotifiedDelegate(NotifyError);

            InstallManager install = new InstallManager(message);

            // On a failed platform check no install starts: the buttons and the flag are restored
            // as FinishInstall does, and the abort message is appended after a line break.
            if (!install.VerifyPlatform())
            {
                finishButton.Enabled = true;
                installButton.Enabled = true;
                finishButton.BackgroundImage = 
                    Ixtevik.Install.Properties.Resources.instmenu_end_NML;
                installButton.BackgroundImage = 
                    Ixtevik.Install.Properties.Resources.instmenu_inst_NML;
                this.isInstall = false;
                UpdateStatus("\n" + MessageManager.ALL_ABORT_MESSAGE, true);
                return;
            }

            // The callback runs when the install completes; its UI work goes through Invoke, and
            // ar keeps the async result on the form.
            this.ar = install.BeginInstall(delegate(IAsyncResult asyncResult)
            {
                string msg = "";
                
                // The callback argument, since the field ar is assigned only when BeginInstall
                // returns, which may be after this runs.
                bool result = install.EndInstall(asyncResult);
                // Two line breaks set the summary apart from the last status message, which
                // NotifyStatus left in place.
                if (result)
                {
                    msg = "\n\n" + MessageManager.ALL_FINISH_MESSAGE;
                }
                else
                {
                    msg = "\n\n" + MessageManager.ALL_ABORT_MESSAGE;
                }

                // Invoke waits for the UI work to finish, so the summary and the restored buttons
                // are shown before any reboot prompt.
                this.Invoke(new EventHandler(delegate(object s, EventArgs ev)
                {
                    UpdateStatus(msg, true);
                    FinishInstall();
                }));

                // rebootFlag is a static on InstallManager, read after the install ends;
                // SystemReboot can run on the callback's thread because Confirm marshals its own
                // dialog.
                if (InstallManager.rebootFlag)
                    SystemReboot();
            });
        }
        /// <summary>
        /// インストール完了時の処理
        /// </summary>
        private void FinishInstall()
        {
            // Shared with the power-resume and session-end handlers; clearing isInstall lets the
            // hover images change again.
            this.finishButton.Enabled = true;
            this.installButton.Enabled = true;
            this.finishButton.BackgroundImage = 
                Ixtevik.Install.Properties.Resources.instmenu_end_NML;
            this.installButton.BackgroundImage = 
                Ixtevik.Install.Properties.Resources.instmenu_inst_NML;
            this.isInstall = false;
        }
        /// <summary>
        /// エラー通知を行う。
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <returns>
        /// エラーメッセージの種類に対するメッセージボックスの戻り値
        /// </returns>
        private DialogResult NotifyError(string message)
        {
	        // Cancel is the default, returned without showing a dialog when the message is null.
	        DialogResult result = DialogResult.Cancel;

            if (message == null)
	        {
                return result;
	        }
            // Invoke blocks until the box is closed, so result holds the chosen button when the
            // method returns; on the UI thread the delegate runs directly.
            this.Invoke(new EventHandler(
                delegate(object s, EventArgs ev)
            {
                result = MessageBox.Show(
			        message, 
			        this.Text,
			        MessageBoxButtons.OK, 
			        MessageBoxIcon.Exclamation);
            }));
            return result;
        }
        /// <summary>
        /// 確認を求める。
        /// </summary>
        /// <param name="message">確認を求めるメッセージ</param>
        /// <returns>
        /// 確認のメッセージの種類に対するメッセージボックスの戻り値
        /// </returns>
        private DialogResult Confirm(string message)
        {
	        // Cancel is returned for a null message, so callers such as SystemReboot treat it as a
	        // refusal.
	        DialogResult result = DialogResult.Cancel;
	        if (message == null)
	        {
		        return result;
	        }
            this.Invoke(new EventHandler(
                delegate(object s, EventArgs ev)
            {
                // With OK and Cancel buttons, closing the box with Esc or the close box also gives
                // Cancel.
                result = MessageBox.Show(
			        message, 
                    this.Text,
			        MessageBoxButtons.OKCancel, 
			        MessageBoxIcon.Question);
            }));
	        
	        return result;
        }
        /// <summary>
        /// ステータスを通知を行う。
        /// </summary>
        /// <param name="message">ステータスメッセージ</param>
        /// <returns>
        /// 常にTrue
        /// </returns>
        private bool NotifyStatus(string message)
        {
	        // Returns true whether or not anything was shown.
	        if (message == null)
	        {
                return true;
	        }
            this.Invoke(new EventHandler(
            delegate(object s, EventArgs ev)
            {
                // Replaces the status text rather than appending, so only the latest progress
                // message is visible.
                this.UpdateStatus(message, false);
            }));
            return true;
        }
        /// <summary>
        /// ステータスの更新
        /// </summary>
        /// <param name="message">更新するメッセージ</param>
        /// <param name="append">
        /// 追記の場合はTrue,置換の場合はFalse
        /// </param>
        private void UpdateStatus(string message , bool append)
        {
            if (append)
	        {//追記
		        // Appending to a null status treats it as empty, as string concatenation does.
		        this.sStatusInfo += message;
	        }
	        else
	        {//置換
		        this.sStatusInfo = message;
	        }
	        // The status is null only after a null replacement; then nothing is repainted.
	        if (sStatusInfo == null)
            {
                return;
            }
            // Invalidate queues a repaint, so OnPaint draws the new text; callers on the install's
            // thread reach here through Invoke.
            this.Invalidate();
        }
        /// <summary>
        /// 終了ボタンがクリックされたときの処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ClickFinishButton(object sender, EventArgs e)
        {
            // The button is disabled while an install started here runs, so this click does not
            // fire then.
            finishButton.BackgroundImage = 
                Ixtevik.Install.Properties.Resources.instmenu_end_SEL;
            // Closing this form ends Application.Run in Program.Main, and with it the application.
            Close();
        }
        /// <summary>
        /// URLボタンがクリックされたときの処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ClickURLButton(object sender, EventArgs e)
        {
            LaunchBrowser();
        }
        /// <summary>
        /// 終了ボタンにカーソルがかぶったときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ChangeFinishButtonToOver(object sender, EventArgs e)
        {
            // While installing, the button shows its disabled image, which this guard keeps; the
            // other install and finish image handlers below use the same guard.
            if (!this.isInstall)
            {
                finishButton.BackgroundImage = 
                    Ixtevik.Install.Properties.Resources.instmenu_end_OVR;
            }
        }
        /// <summary>
        /// インストールボタンにカーソルがかぶったときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ChangeInstallButtonToOver(object sender, EventArgs e)
        {
            if (!this.isInstall)
            {
                installButton.BackgroundImage = 
                    Ixtevik.Install.Properties.Resources.instmenu_inst_OVR;
            }
        }

        /// <summary>
        /// URLボタンにカーソルがかぶったときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ChangeURLButtonToOver(object sender, EventArgs e)
        {
            // The URL button is never disabled, so its image handlers have no isInstall guard.
            urlButton.BackgroundImage = 
                Ixtevik.Install.Properties.Resources.instmenu_url_OVR;
        }
        /// <summary>
        /// インストールボタンからカーソルが離れたときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ChangeInstallButtonToNormal(object sender, EventArgs e)
        {
            if (!this.isInstall)
            {
                installButton.BackgroundImage = 
                    Ixtevik.Install.Properties.Resources.instmenu_inst_NML;
            }
        }
        /// <summary>
        /// 終了ボタンからカーソルが離れたときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ChangeFinishButtonToNormal(object sender, EventArgs e)
        {
            if (!this.isInstall)
            {
                finishButton.BackgroundImage = 
                    Ixtevik.Install.Properties.Resources.instmenu_end_NML;
            }
        }
        /// <summary>
        /// URLボタンからカーソルが離れたときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void ChangeURLButtonToNormal(object sender, EventArgs e)
        {
            urlButton.BackgroundImage = 
                Ixtevik.Install.Properties.Resources.instmenu_url_NML;
        }
        /// <summary>
        /// インストールボタンが押されたときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void SelectInstallButton(object sender, MouseEventArgs e)
        {
            // MouseDown shows the pressed image; the Click handler follows on release.
            if (!this.isInstall)
            {
                installButton.BackgroundImage = 
                    Ixtevik.Install.Properties.Resources.instmenu_inst_SEL;
            }
        }
        /// <summary>
        /// 終了ボタンが押されたときの画像処理
        /// </summary>
        /// <param name = "sender">イベントを送出したオブジェクト</param>
        /// <param name = "e">イベントのデータを含む </param>
        private void SelctFinishButton(object sender, MouseEventArgs e)
        {
            if (!this.isInstall)
            {
                finishButton.BackgroundImage =
                    Ixtevik.Install.Properties.Resources.instmenu_end_SEL;
            }
        }
        /// <summary>
        /// 文字描画
        /// </summary>
        /// <param name = "g">グラフィック</param>
        private void DrawString(Graphics g)
        {
            // Drawing errors are swallowed so that a failed paint never throws out of OnPaint.
            try
            {
                // Set on each paint because each Paint event brings its own Graphics object.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                // The rectangle spans x 12 to 588 and y 358 to 370 of the 600 by 380 client area,
                // so the line sits centered near the bottom edge.
                g.DrawString(COPYRIGHT, copyrightFont, writeBrush,
                    copyRectangle, copyStringFormat);
                // Left edges at x 277 align with the install button, which also starts at 277;
                // rows 22, 40 and 58 are 18 pixels apart.
                g.DrawString (BOARDNAME1, stdFont ,writeBrush, 277, 22);
                g.DrawString (BOARDNAME2, stdFont ,writeBrush, 277, 40);
                g.DrawString (BOARDNAME3, stdFont ,writeBrush, 277, 58);
                // The version at y 147 sits just above the install button, which starts at y 170.
                g.DrawString (VERSION_NAME, versionFont, writeBrush, 277, 147);
                // The status starts at y 217, below the install button, which ends at 170 + 38 =
                // 208.
                g.DrawString (sStatusInfo, statusFont, writeBrush, 277, 217);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 電源モードが変更された時に通知されるイベントのハンドラ
        /// </summary>
        /// <param name="sender">イベントを送出したオブジェクト</param>
        /// <param name="e">イベントのデータを含む</param>
        private void SystemEvents_PowerModeChanged(
            object sender, PowerModeChangedEventArgs e)
        {
            // Acts only on resume and only during an install: the user is warned and the buttons
            // are restored; nothing here touches the running install itself.
            if (e.Mode == PowerModes.Resume && this.isInstall)
            {
                NotifyError(MessageManager.ALL_ABORT_MESSAGE);
                FinishInstall();
            }
        }

        /// <summary>
        /// Windowsログオフ操作イベントを受け取るイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントに含まれるデータ</param>
        private void SystemEvents_SessionEnded(
            object sender, SessionEndedEventArgs  e)
        {
            // Same reaction when the session ends during an install.
            if (this.isInstall)
            {
                NotifyError(MessageManager.ALL_ABORT_MESSAGE);
                FinishInstall();
            }
        }

        /// <summary>
        /// シャットダウンプロセスを起動して
        /// シャットダウン確認ダイアログボックスを表示する
        /// </summary>
        private void SystemReboot()
        {
            // Confirm marshals to the UI thread itself, so this can run from the install callback;
            // Cancel skips the restart.
            DialogResult result = Confirm(MessageManager.REBOOT_OKCANCEL_MESSAGE);

            if(result == DialogResult.OK)
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // shutdown.exe with -r restarts and -t 0 sets a zero-second delay, so the machine
                // restarts at once.
                startInfo.FileName = PROCESS_FILENAME;
                startInfo.Arguments = PROCESS_ARGUMENTS;
                startInfo.CreateNoWindow = true;

                Process.Start(startInfo);
            }
        }
    }
}
