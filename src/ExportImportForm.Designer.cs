namespace Brarovo.Integration.Publisher {
	partial class ExportImportForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportImportForm));
			this.buttonStart = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
			this.gridExport = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
			this.gridViewExport = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.columnNeedToProcess = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnFileName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.columnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.columnSize = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelContainerTop = new DevExpress.XtraEditors.PanelControl();
			this.checkExport = new DevExpress.XtraEditors.CheckEdit();
			this.gridImport = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
			this.gridViewImport = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelContainerBottom = new DevExpress.XtraEditors.PanelControl();
			this.checkDeleteImported = new DevExpress.XtraEditors.CheckEdit();
			this.checkImport = new DevExpress.XtraEditors.CheckEdit();
			this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridExport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewExport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelContainerTop)).BeginInit();
			this.panelContainerTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkExport.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridImport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewImport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelContainerBottom)).BeginInit();
			this.panelContainerBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkDeleteImported.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkImport.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonStart
			// 
			this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStart.Location = new System.Drawing.Point(624, 538);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(75, 23);
			this.buttonStart.TabIndex = 1;
			this.buttonStart.Text = "Выполнить";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(705, 538);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Отмена";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// splitContainer
			// 
			this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.splitContainer.Appearance.Options.UseBackColor = true;
			this.splitContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.splitContainer.Horizontal = false;
			this.splitContainer.Location = new System.Drawing.Point(12, 12);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.splitContainer.Panel1.Appearance.Options.UseBackColor = true;
			this.splitContainer.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.splitContainer.Panel1.Controls.Add(this.gridExport);
			this.splitContainer.Panel1.Controls.Add(this.panelContainerTop);
			this.splitContainer.Panel1.MinSize = 100;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.splitContainer.Panel2.Appearance.Options.UseBackColor = true;
			this.splitContainer.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.splitContainer.Panel2.Controls.Add(this.gridImport);
			this.splitContainer.Panel2.Controls.Add(this.panelContainerBottom);
			this.splitContainer.Panel2.MinSize = 100;
			this.splitContainer.Size = new System.Drawing.Size(768, 510);
			this.splitContainer.SplitterPosition = 248;
			this.splitContainer.TabIndex = 0;
			// 
			// gridExport
			// 
			this.gridExport.ColumnsRemovingAvailable = false;
			this.gridExport.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridExport.EmbeddedNavigator
			// 
			this.gridExport.EmbeddedNavigator.Name = "";
			this.gridExport.EmptyGridLabel = "Список пуст";
			this.gridExport.Location = new System.Drawing.Point(0, 24);
			this.gridExport.MainView = this.gridViewExport;
			this.gridExport.Name = "gridExport";
			this.gridExport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit});
			this.gridExport.RestoreLayout = true;
			this.gridExport.ShowAddMenuItem = false;
			this.gridExport.ShowContextMenu = false;
			this.gridExport.ShowDeleteMenuItem = false;
			this.gridExport.ShowEditMenuItem = false;
			this.gridExport.Size = new System.Drawing.Size(768, 224);
			this.gridExport.TabIndex = 1;
			this.gridExport.TabStop = false;
			this.gridExport.UseMultyColumnSortHelper = false;
			this.gridExport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewExport});
			// 
			// gridViewExport
			// 
			this.gridViewExport.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewExport.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.gridViewExport.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewExport.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gridViewExport.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewExport.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewExport.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewExport.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewExport.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewExport.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewExport.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewExport.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewExport.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewExport.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewExport.Appearance.HorzLine.Options.UseBackColor = true;
			this.gridViewExport.Appearance.HorzLine.Options.UseForeColor = true;
			this.gridViewExport.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewExport.Appearance.OddRow.Options.UseBackColor = true;
			this.gridViewExport.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewExport.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewExport.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewExport.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewExport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnNeedToProcess,
            this.columnFileName,
            this.columnDescription,
            this.columnSize});
			this.gridViewExport.GridControl = this.gridExport;
			this.gridViewExport.Name = "gridViewExport";
			this.gridViewExport.OptionsCustomization.AllowFilter = false;
			this.gridViewExport.OptionsCustomization.AllowGroup = false;
			this.gridViewExport.OptionsMenu.EnableColumnMenu = false;
			this.gridViewExport.OptionsMenu.EnableFooterMenu = false;
			this.gridViewExport.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewExport.OptionsView.EnableAppearanceOddRow = true;
			this.gridViewExport.OptionsView.RowAutoHeight = true;
			this.gridViewExport.OptionsView.ShowGroupPanel = false;
			this.gridViewExport.OptionsView.ShowIndicator = false;
			this.gridViewExport.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnShowingEditor);
			this.gridViewExport.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
			// 
			// columnNeedToProcess
			// 
			this.columnNeedToProcess.FieldName = "NeedToProcess";
			this.columnNeedToProcess.Name = "columnNeedToProcess";
			this.columnNeedToProcess.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.columnNeedToProcess.OptionsColumn.AllowSize = false;
			this.columnNeedToProcess.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			this.columnNeedToProcess.Visible = true;
			this.columnNeedToProcess.VisibleIndex = 0;
			this.columnNeedToProcess.Width = 22;
			// 
			// columnFileName
			// 
			this.columnFileName.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.columnFileName.AppearanceCell.Options.UseBackColor = true;
			this.columnFileName.Caption = "Файл";
			this.columnFileName.FieldName = "FileName";
			this.columnFileName.Name = "columnFileName";
			this.columnFileName.OptionsColumn.AllowEdit = false;
			this.columnFileName.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.columnFileName.Visible = true;
			this.columnFileName.VisibleIndex = 1;
			this.columnFileName.Width = 200;
			// 
			// columnDescription
			// 
			this.columnDescription.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.columnDescription.AppearanceCell.Options.UseBackColor = true;
			this.columnDescription.Caption = "Описание";
			this.columnDescription.ColumnEdit = this.repositoryItemMemoEdit;
			this.columnDescription.FieldName = "Description";
			this.columnDescription.Name = "columnDescription";
			this.columnDescription.OptionsColumn.AllowEdit = false;
			this.columnDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.columnDescription.Visible = true;
			this.columnDescription.VisibleIndex = 2;
			this.columnDescription.Width = 464;
			// 
			// repositoryItemMemoEdit
			// 
			this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
			// 
			// columnSize
			// 
			this.columnSize.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.columnSize.AppearanceCell.Options.UseBackColor = true;
			this.columnSize.Caption = "Размер";
			this.columnSize.FieldName = "FileSize";
			this.columnSize.Name = "columnSize";
			this.columnSize.OptionsColumn.AllowEdit = false;
			this.columnSize.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
			this.columnSize.Visible = true;
			this.columnSize.VisibleIndex = 3;
			this.columnSize.Width = 65;
			// 
			// panelContainerTop
			// 
			this.panelContainerTop.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.panelContainerTop.Appearance.Options.UseBackColor = true;
			this.panelContainerTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.panelContainerTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelContainerTop.Controls.Add(this.checkExport);
			this.panelContainerTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainerTop.Location = new System.Drawing.Point(0, 0);
			this.panelContainerTop.Name = "panelContainerTop";
			this.panelContainerTop.Size = new System.Drawing.Size(768, 24);
			this.panelContainerTop.TabIndex = 0;
			// 
			// checkExport
			// 
			this.checkExport.Location = new System.Drawing.Point(3, 3);
			this.checkExport.Name = "checkExport";
			this.checkExport.Properties.Caption = "Передать данные";
			this.checkExport.Size = new System.Drawing.Size(119, 18);
			this.checkExport.TabIndex = 0;
			this.checkExport.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// gridImport
			// 
			this.gridImport.ColumnsRemovingAvailable = false;
			this.gridImport.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridImport.EmbeddedNavigator
			// 
			this.gridImport.EmbeddedNavigator.Name = "";
			this.gridImport.EmptyGridLabel = "Список пуст";
			this.gridImport.Location = new System.Drawing.Point(0, 45);
			this.gridImport.MainView = this.gridViewImport;
			this.gridImport.Name = "gridImport";
			this.gridImport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2});
			this.gridImport.RestoreLayout = true;
			this.gridImport.ShowAddMenuItem = false;
			this.gridImport.ShowContextMenu = false;
			this.gridImport.ShowDeleteMenuItem = false;
			this.gridImport.ShowEditMenuItem = false;
			this.gridImport.Size = new System.Drawing.Size(768, 213);
			this.gridImport.TabIndex = 1;
			this.gridImport.TabStop = false;
			this.gridImport.UseMultyColumnSortHelper = false;
			this.gridImport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewImport});
			// 
			// gridViewImport
			// 
			this.gridViewImport.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewImport.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.gridViewImport.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewImport.Appearance.FocusedCell.Options.UseForeColor = true;
			this.gridViewImport.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewImport.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewImport.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewImport.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewImport.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewImport.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewImport.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewImport.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewImport.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewImport.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewImport.Appearance.HorzLine.Options.UseBackColor = true;
			this.gridViewImport.Appearance.HorzLine.Options.UseForeColor = true;
			this.gridViewImport.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.gridViewImport.Appearance.OddRow.Options.UseBackColor = true;
			this.gridViewImport.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
			this.gridViewImport.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewImport.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewImport.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewImport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
			this.gridViewImport.GridControl = this.gridImport;
			this.gridViewImport.Name = "gridViewImport";
			this.gridViewImport.OptionsCustomization.AllowFilter = false;
			this.gridViewImport.OptionsCustomization.AllowGroup = false;
			this.gridViewImport.OptionsMenu.EnableColumnMenu = false;
			this.gridViewImport.OptionsMenu.EnableFooterMenu = false;
			this.gridViewImport.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewImport.OptionsView.EnableAppearanceOddRow = true;
			this.gridViewImport.OptionsView.RowAutoHeight = true;
			this.gridViewImport.OptionsView.ShowGroupPanel = false;
			this.gridViewImport.OptionsView.ShowIndicator = false;
			this.gridViewImport.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnShowingEditor);
			this.gridViewImport.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
			// 
			// gridColumn1
			// 
			this.gridColumn1.FieldName = "NeedToProcess";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn1.OptionsColumn.AllowSize = false;
			this.gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 22;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn2.Caption = "Файл";
			this.gridColumn2.FieldName = "FileName";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 200;
			// 
			// gridColumn3
			// 
			this.gridColumn3.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridColumn3.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn3.Caption = "Описание";
			this.gridColumn3.ColumnEdit = this.repositoryItemMemoEdit2;
			this.gridColumn3.FieldName = "Description";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowEdit = false;
			this.gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 464;
			// 
			// repositoryItemMemoEdit2
			// 
			this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
			// 
			// gridColumn4
			// 
			this.gridColumn4.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridColumn4.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn4.Caption = "Размер";
			this.gridColumn4.FieldName = "FileSize";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.AllowEdit = false;
			this.gridColumn4.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 3;
			this.gridColumn4.Width = 65;
			// 
			// panelContainerBottom
			// 
			this.panelContainerBottom.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.panelContainerBottom.Appearance.Options.UseBackColor = true;
			this.panelContainerBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.panelContainerBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelContainerBottom.Controls.Add(this.checkDeleteImported);
			this.panelContainerBottom.Controls.Add(this.checkImport);
			this.panelContainerBottom.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContainerBottom.Location = new System.Drawing.Point(0, 0);
			this.panelContainerBottom.Name = "panelContainerBottom";
			this.panelContainerBottom.Size = new System.Drawing.Size(768, 45);
			this.panelContainerBottom.TabIndex = 0;
			// 
			// checkDeleteImported
			// 
			this.checkDeleteImported.Location = new System.Drawing.Point(18, 23);
			this.checkDeleteImported.Name = "checkDeleteImported";
			this.checkDeleteImported.Properties.Caption = "Удалить обработанные файлы";
			this.checkDeleteImported.Size = new System.Drawing.Size(204, 18);
			this.checkDeleteImported.TabIndex = 1;
			// 
			// checkImport
			// 
			this.checkImport.Location = new System.Drawing.Point(3, 3);
			this.checkImport.Name = "checkImport";
			this.checkImport.Properties.Caption = "Принять данные";
			this.checkImport.Size = new System.Drawing.Size(122, 18);
			this.checkImport.TabIndex = 0;
			this.checkImport.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// defaultLookAndFeel
			// 
			this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			// 
			// ExportImportForm
			// 
			this.AcceptButton = this.buttonStart;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonStart);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size( 800, 600 );
			this.Name = "ExportImportForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "braratroPublisher: Обмен данными";
			this.Shown += new System.EventHandler(this.ExportImportForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportImportForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridExport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewExport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelContainerTop)).EndInit();
			this.panelContainerTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkExport.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridImport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewImport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelContainerBottom)).EndInit();
			this.panelContainerBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkDeleteImported.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkImport.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton buttonStart;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.SplitContainerControl splitContainer;
		private UI.Common.Controls.BrarovoGrid.BrarovoGrid gridExport;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewExport;
		private UI.Common.Controls.BrarovoGrid.BrarovoGrid gridImport;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewImport;
		private DevExpress.XtraGrid.Columns.GridColumn columnNeedToProcess;
		private DevExpress.XtraGrid.Columns.GridColumn columnDescription;
		private DevExpress.XtraGrid.Columns.GridColumn columnSize;
		private DevExpress.XtraGrid.Columns.GridColumn columnFileName;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
		private DevExpress.XtraEditors.PanelControl panelContainerTop;
		private DevExpress.XtraEditors.CheckEdit checkExport;
		private DevExpress.XtraEditors.CheckEdit checkImport;
		private DevExpress.XtraEditors.PanelControl panelContainerBottom;
		private DevExpress.XtraEditors.CheckEdit checkDeleteImported;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
	}
}
