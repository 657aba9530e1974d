using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
	/// <summary>
	/// The program's grid: shows EmptyGridLabel when it has no rows and, with RestoreLayout, keeps
	/// its column layout through the helper of LayoutSaveHelperBuilder.Factory.
	/// </summary>
	public class BrarovoGrid : GridControl
	{
		private LayoutSaveHelper layoutHelper;

		public string EmptyGridLabel { get; set; }
		public Font EmptyGridLabelFont { get; set; }
		public bool RestoreLayout { get; set; }
		public bool ColumnsRemovingAvailable { get; set; }
		public bool ShowAddMenuItem { get; set; }
		public bool ShowClipboardMenu { get; set; }
		public bool ShowContextMenu { get; set; }
		public bool ShowDeleteMenuItem { get; set; }
		public bool ShowEditMenuItem { get; set; }
		public bool UseMultyColumnSortHelper { get; set; }

		/// <summary>
		/// The columns come with the first data source, so the saved layout is restored then.
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			base.OnDataSourceChanged(e);
			if (RestoreLayout && layoutHelper == null && ColumnCount > 0 && LayoutSaveHelperBuilder.Factory != null)
			{
				var form = FindForm();
				layoutHelper = LayoutSaveHelperBuilder.Factory.CreateHelper((form != null ? form.Name + "." : string.Empty) + Name);
				layoutHelper.Restore(this);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (RowCount == 0 && !string.IsNullOrEmpty(EmptyGridLabel))
			{
				TextRenderer.DrawText(e.Graphics, EmptyGridLabel, EmptyGridLabelFont ?? Font, ClientRectangle, Color.Gray,
				                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && layoutHelper != null)
			{
				layoutHelper.Save(this);
				layoutHelper = null;
			}
			base.Dispose(disposing);
		}
	}
}
