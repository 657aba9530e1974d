using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Brarovo.UI.Common
{
	/// <summary>
	/// The factory that the grids ask for their layout helper; none set means no layout is kept.
	/// </summary>
	public static class LayoutSaveHelperBuilder
	{
		public static RMSLayoutSaveHelperFactory Factory { get; set; }
	}

	/// <summary>
	/// Makes layout helpers that keep a grid's layout in a small file under the user's
	/// application data.
	/// </summary>
	public class RMSLayoutSaveHelperFactory
	{
		/// <param name="key">Names the grid, for example the form's name and the grid's name.</param>
		public LayoutSaveHelper CreateHelper(string key)
		{
			return new LayoutSaveHelper(Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				"braratroPublisherControl", "Layouts", key + ".layout"));
		}
	}

	/// <summary>
	/// Keeps the column widths and order of a grid: one line "name width displayIndex" a column,
	/// in display order.
	/// </summary>
	public class LayoutSaveHelper
	{
		private readonly string fileName;

		public LayoutSaveHelper(string fileName)
		{
			this.fileName = fileName;
		}

		public void Restore(DataGridView grid)
		{
			if (!File.Exists(fileName))
				return;

			foreach (var parts in File.ReadAllLines(fileName).Select(line => line.Split(' ')))
			{
				var column = grid.Columns[parts[0]];
				if (column == null)
					continue;
				column.Width = int.Parse(parts[1]);
				column.DisplayIndex = int.Parse(parts[2]);
			}
		}

		public void Save(DataGridView grid)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			File.WriteAllLines(fileName, grid.Columns.Cast<DataGridViewColumn>()
			                                 .OrderBy(column => column.DisplayIndex)
			                                 .Select(column => column.Name + " " + column.Width + " " + column.DisplayIndex));
		}
	}
}
