using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Brarovo.Integration.Publisher
{
	/// <summary>
	/// Окно управления: the publishers with their settings
	/// </summary>
	public partial class PropertiesForm : XtraForm
	{
		private readonly List<IPublisher> publishers;

		public PropertiesForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The grid's rows are the publishers' settings, in the order of the list.
		/// </summary>
		private PropertiesForm(List<IPublisher> publishers)
			: this()
		{
			this.publishers = publishers;
			gridPublishers.DataSource = publishers.Select(publisher => (PublisherSettings)publisher.Settings).ToList();
		}

		public static void ShowProperties(IWin32Window owner, List<IPublisher> publishers)
		{
			using (var form = new PropertiesForm(publishers))
			{
				form.ShowDialog(owner);
			}
		}

		private void buttonExport_Click(object sender, EventArgs e)
		{
			var rows = gridViewPublishers.GetSelectedRows();
			if (rows.Length == 0)
				return;

			ExportToAlvoVelForm.DoExport(this, publishers[gridViewPublishers.GetDataSourceRowIndex(rows[0])]);
		}
	}
}
