using System;
using System.Threading;
using System.Windows.Forms;

namespace Brarovo.Integration.Publisher
{
	/// <summary>
	/// The progress window: a text and a running bar. Operation keeps it on its own thread.
	/// </summary>
	internal class OperationForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Set once the window's handle is complete, so that Invoke from another thread reaches
		/// the window's own thread.
		/// </summary>
		internal readonly ManualResetEvent handleCreateEvent = new ManualResetEvent(false);

		private DevExpress.XtraEditors.LabelControl labelText;
		private ProgressBar progressBar;

		public OperationForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Under Mono HandleCreated and Load come before the handle's thread is recorded, and an
		/// Invoke made then runs on the caller's thread; by Shown the handle is complete.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			handleCreateEvent.Set();
		}

		public void StartOperation()
		{
			Show();
		}

		public void StopOperation()
		{
			Hide();
		}

		public void SetText(string text)
		{
			labelText.Text = text;
		}

		/// <summary>
		/// Closes the window, which ends its thread's message loop.
		/// </summary>
		public void ReleaseThread()
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.labelText = new DevExpress.XtraEditors.LabelControl();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelText.Location = new System.Drawing.Point(12, 12);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(400, 30);
			this.labelText.TabIndex = 0;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 48);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(400, 18);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 1;
			// 
			// OperationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 78);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "OperationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "braratroPublisher";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
