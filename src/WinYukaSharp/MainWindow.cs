/*
 * Builds a reversi form with two tabs. The game tab holds the board panel with its picture box,
 * two read-only text boxes, and the navigation, pass, resign, switch and save buttons. The
 * settings tab holds two player-setting groups, two radio buttons choosing which setting plays
 * Black, and OK. The constructor lays out the controls first, then creates WinControl with the
 * window and routes the paint, click, timer, background-worker and button events to WinControl
 * methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinYukaSharp
{
	/// <summary>
	/// メインウインドウ。対局画面と設定画面のタブを持ち、イベントを WinControl に渡します。
	/// </summary>
	public class MainWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The controls are public so that WinControl and the tests can read and set them directly.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage gameView;
		private System.Windows.Forms.TabPage settingView;
		public System.Windows.Forms.Panel panelBoardOuter;
		/// <summary>
		/// Its size of 512 by 448 is 8 tiles across and 8 down, each 64 by 56 pixels.
		/// </summary>
		public System.Windows.Forms.PictureBox innerBoard;
		public System.Windows.Forms.TextBox textBox;
		public System.Windows.Forms.TextBox textBox4log;
		public System.Windows.Forms.Button buttonBack2Begin;
		public System.Windows.Forms.Button buttonBack;
		public System.Windows.Forms.Button buttonFwd;
		public System.Windows.Forms.Button buttonFwd2End;
		public System.Windows.Forms.Button buttonPass;
		public System.Windows.Forms.Button buttonResign;
		public System.Windows.Forms.Button buttonSwitch;
		public System.Windows.Forms.Button buttonSaveFile;
		public GroupForPlayerSetting playerSettingA;
		public GroupForPlayerSetting playerSettingB;
		public System.Windows.Forms.RadioButton radioButtonA;
		public System.Windows.Forms.RadioButton radioButtonB;
		public System.Windows.Forms.Button buttonOK;
		public System.ComponentModel.BackgroundWorker backgroundWorker;
		public System.Windows.Forms.SaveFileDialog saveFileDialog;
		public System.Windows.Forms.Timer timer;

		public WinControl winControl;

		public MainWindow()
		{
			// This must run first, because the handler lines below dereference controls that
			// InitializeComponent creates.
			InitializeComponent();

			winControl = new WinControl(this);

			this.panelBoardOuter.Paint += (sender, e) => winControl.panelBoardOuter_Paint();
			// Only the click handler is given the sender and event arguments; the others are
			// called without them.
			this.innerBoard.Click += (sender, e) => winControl.innerBoard_Click(sender, e);
			// InitializeComponent enables the timer at 100 ms, so its ticks reach WinControl once
			// the message loop runs.
			this.timer.Tick += (sender, e) => winControl.timer_Tick();
			// DoWork runs on a thread-pool thread, not on the UI thread.
			this.backgroundWorker.DoWork += (sender, e) => winControl.backgroundWorker_DoWork();
			this.buttonOK.Click += (sender, e) => winControl.buttonOK_Click();
			this.buttonPass.Click += (sender, e) => winControl.buttonPass_Click();
			this.buttonBack2Begin.Click += (sender, e) => winControl.buttonBack2Begin_Click();
			this.buttonBack.Click += (sender, e) => winControl.buttonBack_Click();
			this.buttonFwd.Click += (sender, e) => winControl.buttonFwd_Click();
			this.buttonFwd2End.Click += (sender, e) => winControl.buttonFwd2End_Click();
			this.buttonResign.Click += (sender, e) => winControl.buttonResign_Click();
			this.buttonSwitch.Click += (sender, e) => winControl.buttonSwitch_Click();
			this.buttonSaveFile.Click += (sender, e) => winControl.buttonSaveFile_Click();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The timer was created with this container, so disposing the container disposes
				// the timer as well.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.gameView = new System.Windows.Forms.TabPage();
			this.settingView = new System.Windows.Forms.TabPage();
			this.panelBoardOuter = new System.Windows.Forms.Panel();
			this.innerBoard = new System.Windows.Forms.PictureBox();
			this.textBox = new System.Windows.Forms.TextBox();
			this.textBox4log = new System.Windows.Forms.TextBox();
			this.buttonBack2Begin = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonFwd = new System.Windows.Forms.Button();
			this.buttonFwd2End = new System.Windows.Forms.Button();
			this.buttonPass = new System.Windows.Forms.Button();
			this.buttonResign = new System.Windows.Forms.Button();
			this.buttonSwitch = new System.Windows.Forms.Button();
			this.buttonSaveFile = new System.Windows.Forms.Button();
			this.playerSettingA = new WinYukaSharp.GroupForPlayerSetting();
			this.playerSettingB = new WinYukaSharp.GroupForPlayerSetting();
			this.radioButtonA = new System.Windows.Forms.RadioButton();
			this.radioButtonB = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.tabControl.SuspendLayout();
			this.gameView.SuspendLayout();
			this.settingView.SuspendLayout();
			this.panelBoardOuter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.innerBoard)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.gameView);
			this.tabControl.Controls.Add(this.settingView);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.TabIndex = 0;
			// 
			// gameView
			// 
			this.gameView.Controls.Add(this.panelBoardOuter);
			this.gameView.Controls.Add(this.textBox);
			this.gameView.Controls.Add(this.textBox4log);
			this.gameView.Controls.Add(this.buttonBack2Begin);
			this.gameView.Controls.Add(this.buttonBack);
			this.gameView.Controls.Add(this.buttonFwd);
			this.gameView.Controls.Add(this.buttonFwd2End);
			this.gameView.Controls.Add(this.buttonPass);
			this.gameView.Controls.Add(this.buttonResign);
			this.gameView.Controls.Add(this.buttonSwitch);
			this.gameView.Controls.Add(this.buttonSaveFile);
			this.gameView.Name = "gameView";
			this.gameView.TabIndex = 0;
			this.gameView.Text = "対局";
			this.gameView.UseVisualStyleBackColor = true;
			// 
			// panelBoardOuter
			// 
			this.panelBoardOuter.Controls.Add(this.innerBoard);
			this.panelBoardOuter.Location = new System.Drawing.Point(6, 6);
			this.panelBoardOuter.Name = "panelBoardOuter";
			this.panelBoardOuter.Size = new System.Drawing.Size(528, 464);
			this.panelBoardOuter.TabIndex = 0;
			// 
			// innerBoard
			// 
			this.innerBoard.Location = new System.Drawing.Point(8, 8);
			this.innerBoard.Name = "innerBoard";
			this.innerBoard.Size = new System.Drawing.Size(512, 448);
			this.innerBoard.TabIndex = 0;
			this.innerBoard.TabStop = false;
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(542, 6);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ReadOnly = true;
			this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox.Size = new System.Drawing.Size(250, 230);
			this.textBox.TabIndex = 1;
			// 
			// textBox4log
			// 
			this.textBox4log.Location = new System.Drawing.Point(542, 242);
			this.textBox4log.Multiline = true;
			this.textBox4log.Name = "textBox4log";
			this.textBox4log.ReadOnly = true;
			this.textBox4log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox4log.Size = new System.Drawing.Size(250, 228);
			this.textBox4log.TabIndex = 2;
			// 
			// buttonBack2Begin
			// 
			this.buttonBack2Begin.Location = new System.Drawing.Point(6, 478);
			this.buttonBack2Begin.Name = "buttonBack2Begin";
			this.buttonBack2Begin.Size = new System.Drawing.Size(40, 26);
			this.buttonBack2Begin.TabIndex = 3;
			this.buttonBack2Begin.Text = "|<";
			// 
			// buttonBack
			// 
			this.buttonBack.Location = new System.Drawing.Point(50, 478);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(40, 26);
			this.buttonBack.TabIndex = 4;
			this.buttonBack.Text = "<";
			// 
			// buttonFwd
			// 
			this.buttonFwd.Location = new System.Drawing.Point(94, 478);
			this.buttonFwd.Name = "buttonFwd";
			this.buttonFwd.Size = new System.Drawing.Size(40, 26);
			this.buttonFwd.TabIndex = 5;
			this.buttonFwd.Text = ">";
			// 
			// buttonFwd2End
			// 
			this.buttonFwd2End.Location = new System.Drawing.Point(138, 478);
			this.buttonFwd2End.Name = "buttonFwd2End";
			this.buttonFwd2End.Size = new System.Drawing.Size(40, 26);
			this.buttonFwd2End.TabIndex = 6;
			this.buttonFwd2End.Text = ">|";
			// 
			// buttonPass
			// 
			this.buttonPass.Location = new System.Drawing.Point(200, 478);
			this.buttonPass.Name = "buttonPass";
			this.buttonPass.Size = new System.Drawing.Size(70, 26);
			this.buttonPass.TabIndex = 7;
			this.buttonPass.Text = "パス";
			// 
			// buttonResign
			// 
			this.buttonResign.Location = new System.Drawing.Point(274, 478);
			this.buttonResign.Name = "buttonResign";
			this.buttonResign.Size = new System.Drawing.Size(70, 26);
			this.buttonResign.TabIndex = 8;
			this.buttonResign.Text = "投了";
			// 
			// buttonSwitch
			// 
			this.buttonSwitch.Location = new System.Drawing.Point(348, 478);
			this.buttonSwitch.Name = "buttonSwitch";
			this.buttonSwitch.Size = new System.Drawing.Size(90, 26);
			this.buttonSwitch.TabIndex = 9;
			this.buttonSwitch.Text = "先手後手交代";
			// 
			// buttonSaveFile
			// 
			this.buttonSaveFile.Location = new System.Drawing.Point(542, 478);
			this.buttonSaveFile.Name = "buttonSaveFile";
			this.buttonSaveFile.Size = new System.Drawing.Size(90, 26);
			this.buttonSaveFile.TabIndex = 10;
			this.buttonSaveFile.Text = "ログの保存";
			// 
			// settingView
			// 
			this.settingView.Controls.Add(this.playerSettingA);
			this.settingView.Controls.Add(this.playerSettingB);
			this.settingView.Controls.Add(this.radioButtonA);
			this.settingView.Controls.Add(this.radioButtonB);
			this.settingView.Controls.Add(this.buttonOK);
			this.settingView.Name = "settingView";
			this.settingView.TabIndex = 1;
			this.settingView.Text = "設定";
			this.settingView.UseVisualStyleBackColor = true;
			// 
			// playerSettingA
			// 
			this.playerSettingA.Location = new System.Drawing.Point(6, 6);
			this.playerSettingA.Name = "playerSettingA";
			this.playerSettingA.TabIndex = 0;
			// 
			// playerSettingB
			// 
			this.playerSettingB.Location = new System.Drawing.Point(386, 6);
			this.playerSettingB.Name = "playerSettingB";
			this.playerSettingB.TabIndex = 1;
			// 
			// radioButtonA
			// 
			this.radioButtonA.AutoSize = true;
			this.radioButtonA.Checked = true;
			this.radioButtonA.Location = new System.Drawing.Point(766, 24);
			this.radioButtonA.Name = "radioButtonA";
			this.radioButtonA.TabIndex = 2;
			this.radioButtonA.TabStop = true;
			this.radioButtonA.Text = "設定Aが先手（黒）";
			// 
			// radioButtonB
			// 
			this.radioButtonB.AutoSize = true;
			this.radioButtonB.Location = new System.Drawing.Point(766, 50);
			this.radioButtonB.Name = "radioButtonB";
			this.radioButtonB.TabIndex = 3;
			this.radioButtonB.Text = "設定Bが先手（黒）";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(766, 90);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(120, 30);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "txt";
			this.saveFileDialog.Filter = "テキスト ファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 100;
			// 
			// MainWindow
			// 
			this.ClientSize = new System.Drawing.Size(910, 580);
			this.Controls.Add(this.tabControl);
			this.Name = "MainWindow";
			this.Text = "リバーシ";
			this.tabControl.ResumeLayout(false);
			this.gameView.ResumeLayout(false);
			this.gameView.PerformLayout();
			this.settingView.ResumeLayout(false);
			this.settingView.PerformLayout();
			this.panelBoardOuter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.innerBoard)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
