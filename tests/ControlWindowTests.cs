using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Xunit;

namespace Brarovo.Integration.Publisher.Tests
{
	/// <summary>
	/// «Управление» and the export for 1C from it, with the two stand-in publishers.
	/// </summary>
	public class ControlWindowTests : IClassFixture<Publishers>
	{
		/// <summary>
		/// The drive that the constructor sets up with a braratro folder; the drive export must put
		/// its files into that folder.
		/// </summary>
		private static readonly string Drive = Path.Combine(Ui.Root, "drive1");
		/// <summary>
		/// SessionsWorker.DoExportDirect creates ftp/ in publisher 1's data folder when the export
		/// goes to the remote resource, so the FTP export lands here.
		/// </summary>
		private static readonly string Ftp = Path.Combine(Publishers.Data, "1", "ftp");

		public ControlWindowTests()
		{
			// xUnit makes a new instance for each fact, so every test starts from a fresh drive1
			// and without an earlier export's ftp files; the delete is guarded because the folder
			// exists only after an FTP export.
			Ui.Drives("drive1/braratro");
			if (Directory.Exists(Ftp))
				Directory.Delete(Ftp, true);
		}

		/// <summary>
		/// Opens «Управление», runs the user's steps in it and closes it.
		/// </summary>
		private static T ControlWindow<T>(Func<Form, T> steps)
		{
			using (var control = new PublisherControl())
			{
				return Ui.Drive(() =>
					{
						var form = Ui.Form(nameof(PropertiesForm));
						var result = steps(form);
						Ui.Click(form, "buttonClose");
						return result;
					}, () => Ui.ClickMenu(control, "Управление"));
			}
		}

		private static string[] Listed(Form form)
		{
			return Ui.On(form, () => ((List<PublisherSettings>)Ui.Get<DataGridView>(form, "gridPublishers").DataSource).Select(settings => settings.OrganizationIDs).ToArray());
		}

		/// <summary>
		/// Opens the export for publisher 1, ticks sessions 101 and 103, saves on the entry with
		/// that name and returns the message.
		/// </summary>
		private static string ExportSessions(string device)
		{
			return ControlWindow(form =>
				{
					// Row 0 is publisher 1, the first one listed, whose sessions and ftp folder
					// the assertions use.
					Ui.On(form, () => Ui.Get<DataGridView>(form, "gridPublishers").Rows[0].Selected = true);
					Ui.Click(form, "buttonExport");
					var export = (ExportToAlvoVelForm)Ui.Form(nameof(ExportToAlvoVelForm));
					Ui.On(export, () =>
						{
							// Indexes 0 and 2 of the three sessions are numbers 101 and 103, which
							// must become sales-101.txt and sales-103.txt.
							export.CafeSessions[0].Selected = true;
							export.CafeSessions[2].Selected = true;
							var devices = Ui.Get<ComboBox>(export, "comboBoxDevice");
							// Single throws unless exactly one device entry has the name, so a
							// missing or doubled entry fails here instead of exporting somewhere
							// else.
							devices.SelectedItem = devices.Items.Cast<RemovableDeviceHelper.DriveInfoEx>().Single(entry => entry.Name == device);
						});
					Ui.Click(export, "buttonStart");
					return Ui.Message();
				});
		}

		[Fact]
		public void ControlWindowListsEveryLivePublisher()
		{
			Assert.Equal(new[] { "1", "2" }, ControlWindow(Listed));
		}

		[Fact]
		public void ExportFor1CChecksTheChoicesThenWritesTheSessionsOnTheDrive()
		{
			var messages = ControlWindow(form =>
				{
					Ui.Click(form, "buttonExport");
					var export = (ExportToAlvoVelForm)Ui.Form(nameof(ExportToAlvoVelForm));
					var grid = Ui.Get<DataGridView>(export, "gridOperationalDays");
					// The first row must show session 101 from publisher 1's sessions.txt, with
					// its Braratro and fiscal numbers in their own columns.
					Assert.Equal(new[] { "101", "01.12.2026 08:00:00", "5001", "71" },
					             Ui.On(export, () => new[] { "columnNumber", "columnOpenDate", "columnNumberBraratroRms", "сolumnNumberFiscal" }
						             .Select(column => (string)grid.Rows[0].Cells[column].FormattedValue).ToArray()));
					Assert.Equal(3, Ui.On(export, () => grid.RowCount));

					var sales = Ui.Get<CheckBox>(export, "checkExportSales");
					// The three presses check the choices in order: no kind of data ticked, then
					// no session ticked, then a proper run; each message is collected before the
					// next change.
					Ui.On(export, () => sales.Checked = false);
					Ui.Click(export, "buttonStart");
					var noData = Ui.Message();
					Ui.On(export, () => sales.Checked = true);
					Ui.Click(export, "buttonStart");
					var noSession = Ui.Message();

					Ui.On(export, () =>
						{
							export.CafeSessions[0].Selected = true;
							export.CafeSessions[2].Selected = true;
						});
					Ui.Click(export, "buttonStart");
					return new[] { noData, noSession, Ui.Message() };
				});

			Assert.Equal(new[] { "Не указаны данные для экспорта.", "Не выбрана ни одина кассовая смена для экспорта.", "Операция завершена успешно." }, messages);
			// SessionsWorker names each file sales-<number>.txt, so ticking 101 and 103 must leave
			// exactly those two on the drive and nothing for 102.
			Assert.Equal(new[] { "sales-101.txt", "sales-103.txt" }, Directory.GetFiles(Path.Combine(Drive, "braratro")).Select(Path.GetFileName).OrderBy(name => name));
			// The file text opens with the session number line, which ties each file to its
			// session.
			Assert.Contains("Смена=103", File.ReadAllText(Path.Combine(Drive, "braratro", "sales-103.txt")));
			// Checked after the window has closed, so a publisher still locked by the export fails
			// the test.
			Assert.True(Publishers.AllUnlocked());
		}

		[Fact]
		public void ExportFor1CToFtpLeavesTheDrivesAlone()
		{
			Assert.Equal("Операция завершена успешно.", ExportSessions("FTP"));

			// With remote set, DoExportDirect writes into ftp/, and the drive folder must stay
			// empty.
			Assert.Equal(new[] { "sales-101.txt", "sales-103.txt" }, Directory.GetFiles(Ftp).Select(Path.GetFileName).OrderBy(name => name));
			Assert.Empty(Directory.GetFiles(Path.Combine(Drive, "braratro")));
			Assert.True(Publishers.AllUnlocked());
		}
	}

	public class NoPublisherTests
	{
		[Fact]
		public void ControlWindowOpensEmptyWhenNoPublisherRuns()
		{
			// This class takes no Publishers fixture; the fact expects the grid to open with zero
			// rows.
			Publishers.Proxies();
			using (var control = new PublisherControl())
			{
				var listed = Ui.Drive(() =>
					{
						var form = Ui.Form(nameof(PropertiesForm));
						var count = Ui.On(form, () => Ui.Get<DataGridView>(form, "gridPublishers").RowCount);
						Ui.Click(form, "buttonClose");
						return (object)count;
					}, () => Ui.ClickMenu(control, "Управление"));
				Assert.Equal(0, listed);
			}
		}
	}
}
