namespace Brarovo.Integration.Publisher
{
	partial class PropertiesForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridPublishers = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
			this.gridViewPublishers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.columnOrganizationIDs = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonExport = new DevExpress.XtraEditors.SimpleButton();
			this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridPublishers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewPublishers)).BeginInit();
			this.SuspendLayout();
			// 
			// gridPublishers
			// 
			this.gridPublishers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gridPublishers.EmptyGridLabel = "Список пуст";
			this.gridPublishers.Location = new System.Drawing.Point(12, 12);
			this.gridPublishers.MainView = this.gridViewPublishers;
			this.gridPublishers.Name = "gridPublishers";
			this.gridPublishers.RestoreLayout = true;
			this.gridPublishers.Size = new System.Drawing.Size(430, 160);
			this.gridPublishers.TabIndex = 0;
			this.gridPublishers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPublishers});
			// 
			// gridViewPublishers
			// 
			this.gridViewPublishers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnOrganizationIDs});
			this.gridViewPublishers.GridControl = this.gridPublishers;
			this.gridViewPublishers.Name = "gridViewPublishers";
			this.gridViewPublishers.OptionsBehavior.Editable = false;
			this.gridViewPublishers.OptionsView.ShowIndicator = false;
			// 
			// columnOrganizationIDs
			// 
			this.columnOrganizationIDs.Caption = "Организации";
			this.columnOrganizationIDs.FieldName = "OrganizationIDs";
			this.columnOrganizationIDs.Name = "columnOrganizationIDs";
			this.columnOrganizationIDs.Visible = true;
			this.columnOrganizationIDs.VisibleIndex = 0;
			this.columnOrganizationIDs.Width = 400;
			// 
			// buttonExport
			// 
			this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExport.Location = new System.Drawing.Point(12, 181);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(160, 23);
			this.buttonExport.TabIndex = 1;
			this.buttonExport.Text = "Экспорт для 1С КУТ/ЗУП";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(367, 181);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Закрыть";
			// 
			// PropertiesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(454, 216);
			this.Controls.Add(this.gridPublishers);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.buttonClose);
			this.MinimumSize = new System.Drawing.Size(462, 240);
			this.Name = "PropertiesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "braratroPublisher: Управление";
			((System.ComponentModel.ISupportInitialize)(this.gridPublishers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewPublishers)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridPublishers;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewPublishers;
		private DevExpress.XtraGrid.Columns.GridColumn columnOrganizationIDs;
		private DevExpress.XtraEditors.SimpleButton buttonExport;
		private DevExpress.XtraEditors.SimpleButton buttonClose;
	}
}
