using System;
using System.Windows.Forms;
using System.Threading;
using Microsoft.WindowsAPICodePack.Taskbar;
using System.Globalization;
using SyroNor.DirectoryMonitor.Common;
using SyroNor.DirectoryMonitor.UI;
namespace A {
	public sealed class SplashForm : Form {
		static TaskbarManager taskbarManager;
		static SplashForm instance;
		static Thread splashThread;
		System.ComponentModel.IContainer components;
		PictureBox logoPictureBox;
		ProgressBar progressBar;
		Label messageLabel;
		Panel borderPanel;
		Label titleLabel;
		System.Windows.Forms.Timer refreshTimer;
		public SplashForm ()
		{
			InitializeComponent ();
			Text = string.Format (CultureInfo.CurrentCulture, FSN.D(44088), ProductInfo.ProductName, Application.ProductVersion);
			titleLabel.Text = string.Format (CultureInfo.CurrentCulture, RTN.SPLASH_LOADING, this.Text);
			if ( Config.S ) {
				if ( System.IO.File.Exists (System.IO.Path.Combine (Application.StartupPath, FSN.D(15571), FSN.D(15597))) ) {
					logoPictureBox.ImageLocation = System.IO.Path.Combine (Application.StartupPath, FSN.D(15571), FSN.D(15597));
				}
				if ( System.IO.File.Exists (System.IO.Path.Combine (Application.StartupPath, FSN.D(15571), FSN.D(28499))) ) {
					this.Icon = new System.Drawing.Icon (System.IO.Path.Combine (Application.StartupPath, FSN.D(15571), FSN.D(28499)));
				}
			}		}
		static bool closeRequested;
		static string messageText;
		public static string MessageText {
			get { return SplashForm.messageText; }
			private set { SplashForm.messageText = value; }
		}
		static int progressPercentage;
		public static int ProgressPercentage {
			get { return progressPercentage; }
			private set { progressPercentage = value; }
		}
		public static void ShowSplash ()
		{
			if ( instance == null ) {
				splashThread = new Thread (delegate () {
					instance = new SplashForm ();
					Application.Run (instance);
				});
				splashThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
				splashThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
				splashThread.IsBackground = true;
				splashThread.SetApartmentState ( ApartmentState.STA );
				splashThread.Start ();
			}
			while ( instance == null || !instance.IsHandleCreated ) {
				Thread.Sleep ( ESN.D(7996) );
			}
			try {
				if ( TaskbarManager.IsPlatformSupported ) {
					taskbarManager = TaskbarManager.Instance;
					taskbarManager.SetProgressState ( TaskbarProgressBarState.Normal );
				}
			} catch ( InvalidOperationException ) {
				taskbarManager = null;
			}
		}
		public static void CloseSplash ()
		{
			SplashForm.closeRequested = true;
			SplashForm.splashThread = null;
			SplashForm.instance = null;
		}
		public static void UpdateProgress ( int percentage, string message )
		{
			ProgressPercentage = percentage <= 100 ? percentage : 100;
			if ( !String.IsNullOrEmpty ( message ) ) {
				MessageText = message;
			}
			if ( taskbarManager != null ) {
				taskbarManager.SetProgressValue ( ProgressPercentage, 100 );
			}
		}
		void RefreshTimer_Tick ( object sender, EventArgs e )
		{
			this.messageLabel.Text = SplashForm.MessageText;
			this.progressBar.Value = SplashForm.ProgressPercentage;
			if ( closeRequested ) {
				this.refreshTimer.Stop ();
				this.progressBar.Value = 100;
				this.progressBar.Update ();
				if ( taskbarManager != null ) {
					taskbarManager.SetProgressState ( TaskbarProgressBarState.NoProgress );
					taskbarManager = null;
				}
				this.Close ();
			}
		}
		protected override void Dispose ( bool disposing )
		{
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose ();
				}
			}
			base.Dispose ( disposing );
		}
		void InitializeComponent ()
		{
			components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( SplashForm ) );
			logoPictureBox = new PictureBox ();
			progressBar = new ProgressBar ();
			messageLabel = new Label ();
			borderPanel = new Panel ();
			titleLabel = new Label ();
			refreshTimer = new System.Windows.Forms.Timer ( components );
			( (System.ComponentModel.ISupportInitialize) logoPictureBox ).BeginInit ();
			borderPanel.SuspendLayout ();
			this.SuspendLayout ();
			resources.ApplyResources ( logoPictureBox, FSN.D(9088) );
			logoPictureBox.Image = RTN.folder_view_big;
			logoPictureBox.Name = FSN.D(9088);
			logoPictureBox.TabStop = false;
			resources.ApplyResources ( progressBar, FSN.D(43961) );
			progressBar.Name = FSN.D(43961);
			progressBar.Step = ESN.D(8032);
			progressBar.Style = ProgressBarStyle.Continuous;
			messageLabel.AutoEllipsis = true;
			resources.ApplyResources ( messageLabel, FSN.D(43996) );
			messageLabel.Name = FSN.D(43996);
			borderPanel.BorderStyle = BorderStyle.FixedSingle;
			borderPanel.Controls.Add ( messageLabel );
			borderPanel.Controls.Add ( titleLabel );
			borderPanel.Controls.Add ( logoPictureBox );
			borderPanel.Controls.Add ( progressBar );
			resources.ApplyResources ( borderPanel, FSN.D(44019) );
			borderPanel.Name = FSN.D(44019);
			titleLabel.AutoEllipsis = true;
			resources.ApplyResources ( titleLabel, FSN.D(44042) );
			titleLabel.Name = FSN.D(44042);
			refreshTimer.Enabled = true;
			refreshTimer.Interval = ESN.D(8056);
			refreshTimer.Tick += new EventHandler ( this.RefreshTimer_Tick );
			resources.ApplyResources ( this, FSN.D(9383) );
			this.AutoScaleMode = AutoScaleMode.Font;
			ControlBox = false;
			this.Controls.Add ( borderPanel );
			FormBorderStyle = FormBorderStyle.None;
			this.Name = FSN.D(44067);
			( (System.ComponentModel.ISupportInitialize) logoPictureBox ).EndInit ();
			borderPanel.ResumeLayout ( false );
			this.ResumeLayout ( false );
		}
	}
}
