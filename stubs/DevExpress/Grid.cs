// Stand-in for the DevExpress grid that the forms use, on a plain Windows Forms DataGridView:
// rows from DataSource, columns of the main view by FieldName, Caption, Width and VisibleIndex
// (filling the grid's width in proportion, as DevExpress does by default),
// check boxes for bool fields (editable where the view and the column allow it), ShowingEditor,
// RowStyle, DisplayFormat, multi-select and the row handle calls. Only the members the forms call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class GridControl : DataGridView
	{
		public GridControl()
		{
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			BackgroundColor = SystemColors.Window;
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		public Control EmbeddedNavigator { get; } = new Control();
		public BaseView MainView { get; set; }
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();

		private GridView View
		{
			get { return MainView as GridView; }
		}

		/// <summary>
		/// The columns are made once, from the main view, when the first data source comes: the
		/// type of its rows tells which fields are check boxes.
		/// </summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			if (ColumnCount == 0 && View != null && DataSource != null)
			{
				var properties = ListBindingHelper.GetListItemProperties(DataSource);
				MultiSelect = View.OptionsSelection.MultiSelect;
				ReadOnly = !View.OptionsBehavior.Editable;
				RowHeadersVisible = View.OptionsView.ShowIndicator;
				foreach (var column in View.Columns.OrderBy(c => c.VisibleIndex))
				{
					var property = properties.Find(column.FieldName, false);
					var isBool = property != null && property.PropertyType == typeof(bool);
					DataGridViewColumn gridColumn = isBool ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
					gridColumn.Name = column.Name;
					gridColumn.DataPropertyName = column.FieldName;
					gridColumn.HeaderText = column.Caption;
					gridColumn.Width = column.Width;
					gridColumn.FillWeight = column.Width;
					if (!column.OptionsColumn.AllowSize)
						gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
					gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
					Columns.Add(gridColumn);
				}
			}
			base.OnDataSourceChanged(e);
		}

		/// <summary>
		/// Mono's DataGridView drops the other selected rows on Ctrl+click, so the row is toggled
		/// here.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			var hit = HitTest(e.X, e.Y);
			if (MultiSelect && ModifierKeys == Keys.Control && hit.RowIndex >= 0)
			{
				Rows[hit.RowIndex].Selected = !Rows[hit.RowIndex].Selected;
				return;
			}
			base.OnMouseDown(e);
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			if (View != null)
				View.RaiseShowingEditor(e);
			base.OnCellBeginEdit(e);
		}

		/// <summary>
		/// Mono's check box cell toggles on a click even when ShowingEditor refuses the edit, so
		/// the click goes on only once the edit has begun.
		/// </summary>
		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && this[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell && !IsCurrentCellInEditMode && !BeginEdit(false))
				return;
			base.OnCellContentClick(e);
		}

		/// <summary>
		/// A check box writes its value to the row at once, not when the cell is left.
		/// </summary>
		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			base.OnCurrentCellDirtyStateChanged(e);
			if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell)
				CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			if (View != null && e.RowIndex >= 0)
			{
				var args = new RowStyleEventArgs(e.RowIndex);
				View.RaiseRowStyle(args);
				if (!args.Appearance.ForeColor.IsEmpty)
				{
					e.CellStyle.ForeColor = args.Appearance.ForeColor;
					e.CellStyle.SelectionForeColor = args.Appearance.ForeColor;
				}
			}
			base.OnCellFormatting(e);
		}
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public GridControl GridControl { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

	public class RowStyleEventArgs : EventArgs
	{
		public RowStyleEventArgs(int rowHandle)
		{
			RowHandle = rowHandle;
		}

		public int RowHandle { get; private set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class GridViewAppearances
	{
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
	}

	/// <summary>
	/// The flags of all the option groups of a view.
	/// </summary>
	public class GridViewOptions
	{
		public bool AllowFilter { get; set; }
		public bool AllowGroup { get; set; }
		public bool EnableColumnMenu { get; set; }
		public bool EnableFooterMenu { get; set; }
		public bool EnableGroupPanelMenu { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public bool RowAutoHeight { get; set; }
		public bool ShowGroupPanel { get; set; }
		public bool ShowIndicator { get; set; } = true;
		public bool Editable { get; set; } = true;
		public bool MultiSelect { get; set; }
	}

	public class GridView : BaseView
	{
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public List<GridColumn> Columns { get; } = new List<GridColumn>();
		public GridViewOptions OptionsCustomization { get; } = new GridViewOptions();
		public GridViewOptions OptionsMenu { get; } = new GridViewOptions();
		public GridViewOptions OptionsView { get; } = new GridViewOptions();
		public GridViewOptions OptionsBehavior { get; } = new GridViewOptions();
		public GridViewOptions OptionsSelection { get; } = new GridViewOptions();

		public event CancelEventHandler ShowingEditor;
		public event RowStyleEventHandler RowStyle;

		public object DataSource
		{
			get { return GridControl.DataSource; }
		}

		/// <summary>
		/// Row handles of the selected rows, in row order.
		/// </summary>
		public int[] GetSelectedRows()
		{
			return GridControl.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index).OrderBy(index => index).ToArray();
		}

		public int GetDataSourceRowIndex(int rowHandle)
		{
			return ((IList)DataSource).IndexOf(GridControl.Rows[rowHandle].DataBoundItem);
		}

		internal void RaiseShowingEditor(CancelEventArgs e)
		{
			if (ShowingEditor != null)
				ShowingEditor(this, e);
		}

		internal void RaiseRowStyle(RowStyleEventArgs e)
		{
			if (RowStyle != null)
				RowStyle(this, e);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public DefaultBoolean AllowGroup { get; set; }
		public bool AllowSize { get; set; } = true;
		public DefaultBoolean AllowSort { get; set; }
	}

	public class GridColumn
	{
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public string Caption { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public string FieldName { get; set; }
		public string Name { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public UnboundColumnType UnboundType { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
		public int Width { get; set; } = 75;
	}
}
