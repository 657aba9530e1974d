using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Brarovo.Framework.Common;

namespace Brarovo.Integration.Publisher
{
	/// <summary>
	/// Диалог для обмена данными
	/// </summary>
	internal partial class ExportImportForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Параметры обмена данными
		/// </summary>
		private readonly ExportImportParams exportImportParams;

		/// <summary>
		/// Результат выполнения
		/// </summary>
		public DialogResult Result
		{
			get { return result; }
		}
		private DialogResult result = DialogResult.No;
		#region Конструктор
		
		/// <summary>
		/// Конструктор
		/// </summary>
		internal ExportImportForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		internal ExportImportForm(ExportImportParams exportImportParams)
			: this()
		{
			this.exportImportParams = exportImportParams;
			InitState();
		}

		/// <summary>
		/// Инициализация состояния контрола
		/// </summary>
		private void InitState()
		{
			// Setting Checked raises OnCheckedChanged, so each grid's Enabled state already
			// matches its flag when the form opens.
			checkExport.Checked = exportImportParams.UseExport;
			gridExport.DataSource = exportImportParams.FilesToExport;

			checkImport.Checked = exportImportParams.UseImport;
			checkDeleteImported.Checked = exportImportParams.DeleteImported;
			gridImport.DataSource = exportImportParams.FilesToImport;
		}

		/// <summary>
		/// Применить состояние
		/// </summary>
		private void ApplyState()
		{
			exportImportParams.UseExport = checkExport.Checked;
			exportImportParams.UseImport = checkImport.Checked;
			exportImportParams.DeleteImported = checkDeleteImported.Checked;
		}

		/// <summary>
		/// Обработчик события - "Изменилось состояние кнопки проверки"
		/// </summary>
		/// <param name="sender">Отправитель сообщения</param>
		/// <param name="e">Параметры события</param>
		private void OnCheckedChanged(object sender, EventArgs e)
		{
			var control = sender as CheckEdit;
			if (control == null) return;

			Brarovo.UI.Common.Controls.BrarovoGrid.BrarovoGrid targetGrid = null;
			// Matches on the control's Name, so renaming checkExport or checkImport silently stops
			// the grid toggling.
			switch (control.Name)
			{
				case "checkExport":
					targetGrid = gridExport;
					break;
				case "checkImport":
					targetGrid = gridImport;
					break;
			}

			if (targetGrid != null)
			{
				targetGrid.Enabled = control.Checked;
			}
		}

		/// <summary>
		/// Получить Запись с Грида
		/// </summary>
		/// <param name="sender">Отправитель</param>
		/// <param name="rowHandle">Handle строки (null - текущая строка)</param>
		/// <returns>Запись</returns>
		private static ExportImportDataRecord GetRecordFromRowHandle(object sender, int? rowHandle)
		{
			if (sender == null || !(sender is DevExpress.XtraGrid.Views.Grid.GridView))
			{
				return null;
			}

			var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			if (rowHandle == null)
			{
				// With no handle given, the first selected row is used, or -1 when nothing is
				// selected.
				rowHandle = gridView.GetSelectedRows().Length != 0 ? gridView.GetSelectedRows()[0] : -1;
			}

			// Negative handles and Int32.MinValue do not point at a data row, so no record is
			// returned.
			if (rowHandle < 0 || rowHandle == Int32.MinValue)
			{
				return null;
			}

			// The view's data source must be a List<ExportImportDataRecord>; the handle is mapped
			// to the list index, so sorting does not change which record is returned.
			return ((List<ExportImportDataRecord>)gridView.DataSource)[gridView.GetDataSourceRowIndex(rowHandle.Value)];
		}

		/// <summary>
		/// Обработчик события - "Требуется стиль подсветки"
		/// </summary>
		/// <param name="sender">Отправитель сообщения</param>
		/// <param name="e">Параметры события</param>
		private void gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			var record = GetRecordFromRowHandle(sender, e.RowHandle);
			if (record == null)
			{
				return;
			}

			e.Appearance.ForeColor = record.IsValid ? Color.Black : Color.Gray;
		}

		/// <summary>
		/// Обработчик события - "Показ ячейки для правки"
		/// </summary>
		/// <param name="sender">Отправитель сообщения</param>
		/// <param name="e">Параметры события</param>
		private void OnShowingEditor(object sender, CancelEventArgs e)
		{
			var record = GetRecordFromRowHandle(sender, null);
			if (record == null)
			{
				return;
			}

			// Invalid records cannot be edited, so their checkbox cannot be toggled.
			e.Cancel = !record.IsValid;
		}
		#endregion //Конструктор

		#region Пользовательские сообщения
		private void ExportImportForm_Shown(object sender, EventArgs e)
		{
			BringToFront();
		}
		#endregion //Пользовательские сообщения

		#region Кнопки
		private void buttonStart_Click(object sender, EventArgs e)
		{
			result = DialogResult.OK;
			Close();
		}
		#endregion //Кнопки

		#region Остальное

		private static ExportImportForm currentForm;

		public static void CloseOpened()
		{
			if( currentForm != null )
			{
				currentForm.Close();
				currentForm = null;
			}
		}

		public static bool ShowExportImportForm( ExportImportParams exportImportParams )
		{
			if( exportImportParams == null )
			{
				throw new BrarovoException( "Export import params must be specified." );
			}

			// Only one dialog is tracked at a time, so an already open one is closed first.
			CloseOpened();

			// The loop works on its own reference: CloseOpened or the call of another thread may
			// change currentForm meanwhile.
			var form = new ExportImportForm( exportImportParams );
			currentForm = form;
			Operation.StopOperation();
			form.Show();
			SetForegroundWindow( form.Handle );

			// Holds the caller here until the form is hidden, pumping messages with DoEvents so
			// the non-modal form still responds to input.
			while( form.Visible )
			{
				Application.DoEvents();
			}

			// Only the Start button sets OK; Cancel, Esc, the close box and CloseOpened all leave
			// the default No, so they return false.
			var result = form.Result == DialogResult.OK;
			if( currentForm == form )
			{
				currentForm = null;
			}

			return result;
		}

		[DllImport( "user32.dll" )]
		public static extern bool SetForegroundWindow( IntPtr hWnd );
		
		#endregion //Остальное

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		private void ExportImportForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs however the form closes, so the checkbox states are written back to the
			// parameters even when the user cancels.
			ApplyState();
		}
    }
}
