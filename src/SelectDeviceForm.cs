/*
 * Shows a dialog that lists the removable drives and lets the user pick several. The list is read
 * again whenever the helper reports a device change, so it follows drives being plugged in and
 * removed while the dialog is open. SelectDrives shows the dialog modally and maps the selected
 * grid rows back to AllDrives entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Brarovo.Framework.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;

namespace Brarovo.Integration.Publisher
{
	/// <summary>
	/// Форма для выбора устройств регистрации
	/// </summary>
	public partial class SelectDeviceForm : XtraForm, IRemovableDeviceListener
	{
		private RemovableDeviceHelper helper = new RemovableDeviceHelper();

		/// <summary>
		///		Обработка DevExpress.
		///		Не удалять.
		/// </summary>
		internal List<RemovableDeviceHelper.DriveInfoEx> AllDrives { get; private set; }

		/// <summary>
		/// Конструктор
		/// </summary>
		public SelectDeviceForm()
		{
			InitializeComponent();

			// In the designer, no listener is registered and no drives are read.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) //Код не выполняется в дизайнере.
				return;

			helper.AddListener(this);

			InitDataSource();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (helper != null)
				{
					helper.RemoveListener(this);
					helper.Dispose();
				}

				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The drive list is replaced rather than updated, so AllDrives and the grid rows always
		/// come from the same list.
		/// </summary>
		private void InitDataSource()
		{
			AllDrives = RemovableDeviceHelper.GetRemovableDrives();

			gridSelectDevice.DataSource = AllDrives;
		}

		public void OnDeviceChanged(DeviceEventType eventType, string rootPath)
		{
			InitDataSource();
		}

		public static bool SelectDrives(IWin32Window parentWnd, string info, out List<RemovableDeviceHelper.DriveInfoEx> drives)
		{
			// drives stays empty, not null, when the dialog is cancelled or no row is selected.
			drives = new List<RemovableDeviceHelper.DriveInfoEx>();

			using (var form = new SelectDeviceForm())
			{
				form.labelInfo.Text = info;

				if (form.ShowDialog(parentWnd) != DialogResult.OK)
				{
					return false;
				}

				foreach (var rowHandle in form.gridViewSelectDevice.GetSelectedRows())
				{
					// Row handles follow the view's display order, which can differ from the list
					// after sorting. Each handle is mapped to its data-source index before
					// AllDrives is read. For example, after sorting by name, the first visible row
					// may be list item 2.
					var rowIndex = form.gridViewSelectDevice.GetDataSourceRowIndex(rowHandle);

					drives.Add(form.AllDrives[rowIndex]);
				}

				return true;
			}
		}
	}
}
