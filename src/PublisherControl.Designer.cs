using System.Windows.Forms;

namespace Brarovo.Integration.Publisher
{
	partial class PublisherControl
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublisherControl));
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuTrayIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem prepareDeviceStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separatorToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.contextMenuTrayIcon.SuspendLayout();
			this.SuspendLayout();
			// 
			// prepareDeviceStripMenuItem
			// 
			prepareDeviceStripMenuItem.Name = "prepareDeviceStripMenuItem";
			prepareDeviceStripMenuItem.Size = new System.Drawing.Size(178, 22);
			prepareDeviceStripMenuItem.Text = "Создать носитель";
			prepareDeviceStripMenuItem.Click += new System.EventHandler(this.prepareDeviceStripMenuItem_Click);
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.contextMenuTrayIcon;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "braratroPublisherControl";
			// 
			// contextMenuTrayIcon
			// 
			this.contextMenuTrayIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlToolStripMenuItem,
            prepareDeviceStripMenuItem,
            this.separatorToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.contextMenuTrayIcon.Name = "contextMenuTrayIcon";
			this.contextMenuTrayIcon.Size = new System.Drawing.Size(179, 76);
			// 
			// controlToolStripMenuItem
			// 
			this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
			this.controlToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.controlToolStripMenuItem.Text = "Управление";
			this.controlToolStripMenuItem.Click += new System.EventHandler(this.controlToolStripMenuItem_Click);
			// 
			// separatorToolStripMenuItem
			// 
			this.separatorToolStripMenuItem.Name = "separatorToolStripMenuItem";
			this.separatorToolStripMenuItem.Size = new System.Drawing.Size(175, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.exitToolStripMenuItem.Text = "Выход";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// defaultLookAndFeel
			// 
			this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			// 
			// PublisherControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(10, 10);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(-100, -100);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PublisherControl";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Shown += new System.EventHandler(this.PublisherControl_Shown);
			this.contextMenuTrayIcon.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private NotifyIcon notifyIcon;
		private ContextMenuStrip contextMenuTrayIcon;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem controlToolStripMenuItem;
		private ToolStripSeparator separatorToolStripMenuItem;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
	}
}
