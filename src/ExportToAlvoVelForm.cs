/*
 * Shows a modal dialog where the user picks the data to export, ticks cash shifts in a grid and
 * chooses a target device, then runs the export through the publisher's loadable processor.
 * DoExport loads every session from the worker into the grid before the dialog opens, and
 * FormClosing checks the inputs only when the result is OK. After OK the publisher is locked, the
 * worker exports the ticked sessions, and for a non-remote device each returned name/bytes pair is
 * written to a file on that device. The form registers with its RemovableDeviceHelper at
 * construction and rebuilds the device list on each device event; Dispose unregisters it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.Integration.AlvoVelIntegration;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using Brarovo.UI.Common;
using DevExpress.XtraGrid.Views.Base;
using log4net;

namespace Brarovo.Integration.Publisher {
	/// <summary>
	/// Форма параметров экспорта данных в КУТ
	/// </summary>
	public class ExportToAlvoVelForm : DevExpress.XtraEditors.XtraForm, IRemovableDeviceListener {
		private IContainer components = null;
		private DevExpress.XtraEditors.CheckEdit checkExportSales;
		private DevExpress.XtraEditors.CheckEdit checkExportTimeSheet;
		private DevExpress.XtraEditors.LabelControl labelInfo1;
		private DevExpress.XtraEditors.LabelControl labelInfo2;
		private DevExpress.XtraEditors.LabelControl labelInfo3;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxDevice;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.SimpleButton buttonStart;
		private Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid gridOperationalDays;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewOperationalDays;
		private DevExpress.XtraGrid.Columns.GridColumn columnSelected;
		private DevExpress.XtraGrid.Columns.GridColumn columnNumber;
		private DevExpress.XtraGrid.Columns.GridColumn columnOpenDate;
		private DevExpress.XtraGrid.Columns.GridColumn columnEndDate;
		private DevExpress.XtraGrid.Columns.GridColumn columnOperDate;
        private DevExpress.XtraGrid.Columns.GridColumn columnNumberBraratroRms;
        private DevExpress.XtraGrid.Columns.GridColumn columnNumberFiscal;

        protected static ILog LOG { get { return logWrapper.Log; } }
		/// <summary>
		/// The form is removed as a listener before the helper is disposed, then the designer
		/// components are released.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
                if (helper != null) {
                    helper.RemoveListener(this);
                    helper.Dispose();
                }
                if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Passed to DriveInfoEx to build the extra device entry that InitDevices appends after the
		/// removable drives.
		/// </summary>
		private readonly string pluginRemoteResourceName = "FTP";

		public ExportToAlvoVelForm() {
			InitializeComponent();
			// In the designer, the constructor stops after layout so no device listener is
			// registered and no drives are enumerated.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;
			helper.AddListener(this);
			InitDevices();
		}

        public List<CafeSessionExt> CafeSessions
        {
            // Yields null when the grid's data source is not a List<CafeSessionExt>.
            get { return gridOperationalDays.DataSource as List<CafeSessionExt>; }
            set { gridOperationalDays.DataSource = value; }
        }
        
		/// <summary>
		/// Created by the field initializer, so it already exists when the constructor calls
		/// AddListener.
		/// </summary>
		private RemovableDeviceHelper helper = new RemovableDeviceHelper();

		/// <summary>
		/// Rebuilds the combo from scratch each time and selects the first entry, so any earlier
		/// choice of device is lost.
		/// </summary>
		private void InitDevices() {
			comboBoxDevice.Properties.Items.Clear();
			var drives = RemovableDeviceHelper.GetBrarovoDrives();
			// Added last, so it comes after any removable drives in the list.
			drives.Add(new RemovableDeviceHelper.DriveInfoEx(pluginRemoteResourceName));
			foreach (var drive in drives) {
				comboBoxDevice.Properties.Items.Add(drive);
			}
			if (comboBoxDevice.Properties.Items.Count > 0) {
				comboBoxDevice.EditValue = comboBoxDevice.Properties.Items[0];
			} else {
				comboBoxDevice.EditValue = null;
			}
		}

        /// <summary>
        /// Checks run in order (data kind, at least one ticked session, device), and the first
        /// failure focuses its control, shows a message and returns false. The time-sheet box is
        /// disabled in the designer, so in practice the sales box decides the first check.
        /// </summary>
        private bool ValidateParams()
        {
            if (!this.checkExportSales.Checked && !this.checkExportTimeSheet.Checked)
            {
                this.checkExportSales.Focus();
                GuiUtil.ShowErrorMessage(this, "Не указаны данные для экспорта.", "Ошибка");
                return false;
            }
            if (!this.CafeSessions.Any(session => session.Selected))
			{
				this.gridOperationalDays.Focus();
				GuiUtil.ShowErrorMessage(this, "Не выбрана ни одина кассовая смена для экспорта.", "Ошибка");
				return false;
			}
            if (this.comboBoxDevice.EditValue == null)
            {
                this.comboBoxDevice.Focus();
                GuiUtil.ShowErrorMessage(this, "Не задан носитель braratro для сохранения данных.", "Ошибка");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cancel closes without checks; OK with invalid input sets e.Cancel, which keeps the
        /// dialog open so ShowDialog does not return yet.
        /// </summary>
        private void ExportToAlvoVelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            if (!ValidateParams())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Every device event rebuilds the whole list, whatever its type or path.
        /// </summary>
        public void OnDeviceChanged(DeviceEventType eventType, string rootPath) {
            InitDevices();
        }

        public static void DoExport(IWin32Window parentWnd, IPublisher publisher) {
            using (var form = new ExportToAlvoVelForm()) {
                Operation.Text = "Инициализация..";
                Operation.StartOperation();

                List<CafeSessionExt> sessions = null;
                // If the processor does not implement this interface, the failure is logged and
                // the dialog is never shown.
                IRmsTo1CUploadPrepareWorkerBase worker = publisher.LoadableProcessor as IRmsTo1CUploadPrepareWorkerBase;
                if (worker == null) {
                    LOG.Error("Failed get IRmsTo1CUploadPrepareWorkerBase");
                    Operation.StopOperation();
                    return;
                }
                // A load error shows a message and returns; the finally block stops the progress
                // indicator on both paths.
                try {
					sessions = worker.GetAllSessions();
                    form.gridOperationalDays.DataSource = sessions;
                } catch (Exception ex) {
                    GuiUtil.ShowErrorMessage(null, "Операция завершена с ошибкой: " + ex.Message, "Ошибка");
                    return;
                } finally {
                    Operation.StopOperation();
                }

                if (form.ShowDialog(parentWnd) == DialogResult.OK) {
                    Operation.Text = "Формирование параметров экспорта..";
                    Operation.StartOperation();
                    try {
                        // A failed lock throws into the catch below, which reports it, and the
                        // finally block still calls UnlockPublisher.
                        if (!PublisherControl.LockPublisher(publisher))
                            throw new BrarovoException("Невозможно установить режим пользовательской блокировки.");
                        Operation.Text = "Выполняется экспорт данных..";
                        Dictionary<string, byte[]>  exportImportData;
						RemovableDeviceHelper.DriveInfoEx device = (RemovableDeviceHelper.DriveInfoEx)form.comboBoxDevice.EditValue;
                        // Only sessions with Selected set are passed. The worker fills
                        // exportImportData with file names mapped to file contents, and the last
                        // argument tells it whether the target is the remote resource.
                        worker.DoExportDirect(sessions.Where(day => day.Selected).ToList(), form.checkExportSales.Checked,  out exportImportData, device.PluginRemoteResource);

                        // For a local drive, each file goes into the folder that GetBrarovoFolder
                        // derives from the drive's root, and an existing file of the same name is
                        // deleted before the write.
                        if (!device.PluginRemoteResource)
                        {
                            foreach (var kvp in exportImportData)
                            {
                                var fileName = kvp.Key;
                                var data = kvp.Value;

                                var path = RemovableDeviceHelper.GetBrarovoFolder(device.RootDirectory.FullName);
                                path = Path.Combine(path, fileName);

                                if (File.Exists(path))
                                {
                                    File.Delete(path);
                                }

                                File.WriteAllBytes(path, data);
                            }
                        }

                        Operation.StopOperation();
                        GuiUtil.ShowInfoMessage(null, "Операция завершена успешно.");
                    } catch (Exception ex) {
                        Operation.StopOperation();
                        GuiUtil.ShowErrorMessage(null, "Операция завершена с ошибкой: " + ex.Message, "Ошибка");
                    } finally {
                        // Runs on success and on failure, including when the lock itself was not
                        // obtained.
                        PublisherControl.UnlockPublisher(publisher);
                        Operation.StopOperation();
                    }
                }
            }
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.checkExportSales = new DevExpress.XtraEditors.CheckEdit();
            this.checkExportTimeSheet = new DevExpress.XtraEditors.CheckEdit();
            this.labelInfo1 = new DevExpress.XtraEditors.LabelControl();
            this.labelInfo2 = new DevExpress.XtraEditors.LabelControl();
            this.labelInfo3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonStart = new DevExpress.XtraEditors.SimpleButton();
            this.gridOperationalDays = new Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid();
            this.gridViewOperationalDays = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnOperDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnOpenDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnNumberBraratroRms = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnNumberFiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.checkExportSales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExportTimeSheet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOperationalDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperationalDays)).BeginInit();
            this.SuspendLayout();
            // 
            // checkExportSales
            // 
            this.checkExportSales.EditValue = true;
            this.checkExportSales.Location = new System.Drawing.Point(18, 31);
            this.checkExportSales.Name = "checkExportSales";
            this.checkExportSales.Properties.Caption = "Продажи";
            this.checkExportSales.Size = new System.Drawing.Size(177, 18);
            this.checkExportSales.TabIndex = 1;
            // 
            // checkExportTimeSheet
            // 
            this.checkExportTimeSheet.Enabled = false;
            this.checkExportTimeSheet.Location = new System.Drawing.Point(18, 55);
            this.checkExportTimeSheet.Name = "checkExportTimeSheet";
            this.checkExportTimeSheet.Properties.Caption = "Время работы";
            this.checkExportTimeSheet.Size = new System.Drawing.Size(191, 18);
            this.checkExportTimeSheet.TabIndex = 2;
            // 
            // labelInfo1
            // 
            this.labelInfo1.Location = new System.Drawing.Point(12, 12);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(167, 13);
            this.labelInfo1.TabIndex = 0;
            this.labelInfo1.Text = "Выберите данные для экспорта:";
            // 
            // labelInfo2
            // 
            this.labelInfo2.Location = new System.Drawing.Point(12, 84);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(210, 13);
            this.labelInfo2.TabIndex = 3;
            this.labelInfo2.Text = "Выберите кассовые смены для экспорта:";
            // 
            // labelInfo3
            // 
            this.labelInfo3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelInfo3.Location = new System.Drawing.Point(12, 374);
            this.labelInfo3.Name = "labelInfo3";
            this.labelInfo3.Size = new System.Drawing.Size(70, 13);
            this.labelInfo3.TabIndex = 5;
            this.labelInfo3.Text = "Сохранить на";
            // 
            // comboBoxDevice
            // 
            this.comboBoxDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxDevice.Location = new System.Drawing.Point(88, 371);
            this.comboBoxDevice.Name = "comboBoxDevice";
            this.comboBoxDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxDevice.Size = new System.Drawing.Size(75, 20);
            this.comboBoxDevice.TabIndex = 6;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(728, 406);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Отмена";
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonStart.Location = new System.Drawing.Point(647, 406);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 7;
            this.buttonStart.Text = "Выполнить";
            // 
            // gridOperationalDays
            // 
            this.gridOperationalDays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridOperationalDays.ColumnsRemovingAvailable = false;
            this.gridOperationalDays.EmbeddedNavigator.Name = "";
            this.gridOperationalDays.EmptyGridLabel = "Список пуст";
            this.gridOperationalDays.EmptyGridLabelFont = new System.Drawing.Font("Verdana", 30F);
            this.gridOperationalDays.Location = new System.Drawing.Point(12, 103);
            this.gridOperationalDays.MainView = this.gridViewOperationalDays;
            this.gridOperationalDays.Name = "gridOperationalDays";
            this.gridOperationalDays.RestoreLayout = true;
            this.gridOperationalDays.ShowAddMenuItem = false;
            this.gridOperationalDays.ShowClipboardMenu = false;
            this.gridOperationalDays.ShowContextMenu = false;
            this.gridOperationalDays.ShowDeleteMenuItem = false;
            this.gridOperationalDays.ShowEditMenuItem = false;
            this.gridOperationalDays.Size = new System.Drawing.Size(791, 252);
            this.gridOperationalDays.TabIndex = 4;
            this.gridOperationalDays.TabStop = false;
            this.gridOperationalDays.UseMultyColumnSortHelper = false;
            this.gridOperationalDays.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOperationalDays});
            // 
            // gridViewOperationalDays
            // 
            this.gridViewOperationalDays.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gridViewOperationalDays.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridViewOperationalDays.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewOperationalDays.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewOperationalDays.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gridViewOperationalDays.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewOperationalDays.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewOperationalDays.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewOperationalDays.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gridViewOperationalDays.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewOperationalDays.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewOperationalDays.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewOperationalDays.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.gridViewOperationalDays.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.gridViewOperationalDays.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewOperationalDays.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewOperationalDays.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.gridViewOperationalDays.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewOperationalDays.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gridViewOperationalDays.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewOperationalDays.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewOperationalDays.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewOperationalDays.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnSelected,
            this.columnNumber,
            this.columnOperDate,
            this.columnOpenDate,
            this.columnEndDate,
            this.columnNumberBraratroRms,
            this.columnNumberFiscal});
            this.gridViewOperationalDays.GridControl = this.gridOperationalDays;
            this.gridViewOperationalDays.Name = "gridViewOperationalDays";
            this.gridViewOperationalDays.OptionsCustomization.AllowFilter = false;
            this.gridViewOperationalDays.OptionsCustomization.AllowGroup = false;
            this.gridViewOperationalDays.OptionsMenu.EnableColumnMenu = false;
            this.gridViewOperationalDays.OptionsMenu.EnableFooterMenu = false;
            this.gridViewOperationalDays.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewOperationalDays.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewOperationalDays.OptionsView.RowAutoHeight = true;
            this.gridViewOperationalDays.OptionsView.ShowGroupPanel = false;
            this.gridViewOperationalDays.OptionsView.ShowIndicator = false;
            // 
            // columnSelected
            // 
            this.columnSelected.FieldName = "Selected";
            this.columnSelected.Name = "columnSelected";
            this.columnSelected.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.columnSelected.OptionsColumn.AllowSize = false;
            this.columnSelected.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.columnSelected.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.columnSelected.Visible = true;
            this.columnSelected.VisibleIndex = 0;
            this.columnSelected.Width = 23;
            // 
            // columnNumber
            // 
            this.columnNumber.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.columnNumber.AppearanceCell.Options.UseBackColor = true;
            this.columnNumber.Caption = "Номер";
            this.columnNumber.FieldName = "Number";
            this.columnNumber.Name = "columnNumber";
            this.columnNumber.OptionsColumn.AllowEdit = false;
            this.columnNumber.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.columnNumber.Visible = true;
            this.columnNumber.VisibleIndex = 1;
            this.columnNumber.Width = 58;
            // 
            // columnOperDate
            // 
            this.columnOperDate.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.columnOperDate.AppearanceCell.Options.UseBackColor = true;
            this.columnOperDate.AppearanceCell.Options.UseTextOptions = true;
            this.columnOperDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnOperDate.Caption = "Операц. день";
            this.columnOperDate.FieldName = "OperDay";
            this.columnOperDate.Name = "columnOperDate";
            this.columnOperDate.OptionsColumn.AllowEdit = false;
            this.columnOperDate.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.columnOperDate.Visible = true;
            this.columnOperDate.VisibleIndex = 2;
            this.columnOperDate.Width = 148;
            // 
            // columnOpenDate
            // 
            this.columnOpenDate.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.columnOpenDate.AppearanceCell.Options.UseBackColor = true;
            this.columnOpenDate.AppearanceCell.Options.UseTextOptions = true;
            this.columnOpenDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.columnOpenDate.Caption = "Открыт";
            this.columnOpenDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.columnOpenDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnOpenDate.FieldName = "OpenDate";
            this.columnOpenDate.Name = "columnOpenDate";
            this.columnOpenDate.OptionsColumn.AllowEdit = false;
            this.columnOpenDate.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.columnOpenDate.Visible = true;
            this.columnOpenDate.VisibleIndex = 3;
            this.columnOpenDate.Width = 150;
            // 
            // columnEndDate
            // 
            this.columnEndDate.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.columnEndDate.AppearanceCell.Options.UseBackColor = true;
            this.columnEndDate.AppearanceCell.Options.UseTextOptions = true;
            this.columnEndDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.columnEndDate.Caption = "Закрыт";
            this.columnEndDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.columnEndDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnEndDate.FieldName = "EndDate";
            this.columnEndDate.Name = "columnEndDate";
            this.columnEndDate.OptionsColumn.AllowEdit = false;
            this.columnEndDate.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.columnEndDate.Visible = true;
            this.columnEndDate.VisibleIndex = 4;
            this.columnEndDate.Width = 136;
            // 
            // columnNumberBraratroRms
            // 
            this.columnNumberBraratroRms.Caption = "Номер смены в braratro";
            this.columnNumberBraratroRms.FieldName = "NumberBraratroRms";
            this.columnNumberBraratroRms.Name = "columnNumberBraratroRms";
            this.columnNumberBraratroRms.OptionsColumn.AllowEdit = false;
            this.columnNumberBraratroRms.Visible = true;
            this.columnNumberBraratroRms.VisibleIndex = 5;
            this.columnNumberBraratroRms.Width = 131;
            // 
            // columnNumberFiscal
            // 
            this.columnNumberFiscal.Caption = "Фиск. номер смены";
            this.columnNumberFiscal.FieldName = "NumberFiscal";
            this.columnNumberFiscal.Name = "сolumnNumberFiscal";
            this.columnNumberFiscal.OptionsColumn.AllowEdit = false;
            this.columnNumberFiscal.Visible = true;
            this.columnNumberFiscal.VisibleIndex = 6;
            this.columnNumberFiscal.Width = 143;
            // 
            // ExportToAlvoVelForm
            // 
            this.AcceptButton = this.buttonStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(817, 441);
            this.Controls.Add(this.gridOperationalDays);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.comboBoxDevice);
            this.Controls.Add(this.labelInfo3);
            this.Controls.Add(this.labelInfo2);
            this.Controls.Add(this.labelInfo1);
            this.Controls.Add(this.checkExportTimeSheet);
            this.Controls.Add(this.checkExportSales);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(483, 465);
            this.Name = "ExportToAlvoVelForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Параметры экспорта для 1C КУТ/ЗУП";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportToAlvoVelForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.checkExportSales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExportTimeSheet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOperationalDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOperationalDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Static logger that the LOG property reads, named by this form's type.
		/// </summary>
		private static readonly LogWrapper logWrapper = new LogWrapper(typeof(ExportToAlvoVelForm));
	}
}
