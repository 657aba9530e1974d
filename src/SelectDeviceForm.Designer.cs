using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Brarovo.Framework.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;

namespace Brarovo.Integration.Publisher
{
	partial class SelectDeviceForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridSelectDevice = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
			this.gridViewSelectDevice = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.columnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.labelInfo = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gridSelectDevice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSelectDevice)).BeginInit();
			this.SuspendLayout();
			// 
			// gridSelectDevice
			// 
			this.gridSelectDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridSelectDevice.ColumnsRemovingAvailable = false;
			this.gridSelectDevice.EmbeddedNavigator.Name = "";
			this.gridSelectDevice.EmptyGridLabel = "Список пуст";
			this.gridSelectDevice.Location = new System.Drawing.Point(12, 52);
			this.gridSelectDevice.MainView = this.gridViewSelectDevice;
			this.gridSelectDevice.Name = "gridSelectDevice";
			this.gridSelectDevice.RestoreLayout = true;
			this.gridSelectDevice.ShowAddMenuItem = false;
			this.gridSelectDevice.ShowContextMenu = false;
			this.gridSelectDevice.ShowDeleteMenuItem = false;
			this.gridSelectDevice.ShowEditMenuItem = false;
			this.gridSelectDevice.Size = new System.Drawing.Size(430, 114);
			this.gridSelectDevice.TabIndex = 1;
			this.gridSelectDevice.TabStop = false;
			this.gridSelectDevice.UseMultyColumnSortHelper = false;
			this.gridSelectDevice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelectDevice});
			// 
			// gridViewSelectDevice
			// 
			this.gridViewSelectDevice.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewSelectDevice.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.gridViewSelectDevice.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewSelectDevice.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gridViewSelectDevice.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewSelectDevice.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewSelectDevice.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewSelectDevice.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewSelectDevice.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewSelectDevice.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewSelectDevice.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewSelectDevice.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewSelectDevice.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewSelectDevice.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewSelectDevice.Appearance.HorzLine.Options.UseBackColor = true;
			this.gridViewSelectDevice.Appearance.HorzLine.Options.UseForeColor = true;
			this.gridViewSelectDevice.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewSelectDevice.Appearance.OddRow.Options.UseBackColor = true;
			this.gridViewSelectDevice.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewSelectDevice.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewSelectDevice.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewSelectDevice.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewSelectDevice.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnName});
			this.gridViewSelectDevice.GridControl = this.gridSelectDevice;
			this.gridViewSelectDevice.Name = "gridViewSelectDevice";
			this.gridViewSelectDevice.OptionsBehavior.Editable = false;
			this.gridViewSelectDevice.OptionsCustomization.AllowFilter = false;
			this.gridViewSelectDevice.OptionsCustomization.AllowGroup = false;
			this.gridViewSelectDevice.OptionsMenu.EnableColumnMenu = false;
			this.gridViewSelectDevice.OptionsMenu.EnableFooterMenu = false;
			this.gridViewSelectDevice.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewSelectDevice.OptionsSelection.MultiSelect = true;
			this.gridViewSelectDevice.OptionsView.EnableAppearanceOddRow = true;
			this.gridViewSelectDevice.OptionsView.RowAutoHeight = true;
			this.gridViewSelectDevice.OptionsView.ShowGroupPanel = false;
			this.gridViewSelectDevice.OptionsView.ShowIndicator = false;
			// 
			// columnName
			// 
			this.columnName.Caption = "Название";
			this.columnName.FieldName = "Name";
			this.columnName.Name = "columnName";
			this.columnName.Visible = true;
			this.columnName.VisibleIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(367, 181);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Отмена";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(286, 181);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			// 
			// labelInfo
			// 
			this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelInfo.Location = new System.Drawing.Point(12, 13);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(430, 24);
			this.labelInfo.TabIndex = 0;
			this.labelInfo.Text = "labelInfo";
			// 
			// SelectDeviceForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(454, 216);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.gridSelectDevice);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(462, 240);
			this.Name = "SelectDeviceForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "braratroPublisher: Выбор носителя";
			((System.ComponentModel.ISupportInitialize)(this.gridSelectDevice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSelectDevice)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewSelectDevice;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private DevExpress.XtraGrid.Columns.GridColumn columnName;
		internal BrarovoGrid gridSelectDevice;
		internal LabelControl labelInfo;
	}
}
