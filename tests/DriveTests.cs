/*
 * Checks the «Создать носитель» dialog of PublisherControl on drives that are folders under
 * Ui.Root, set up by Ui.Drives. A drive counts as prepared when a braratro folder exists on it,
 * which is what Prepared tests. PrepareRows opens the dialog through its menu item, runs a test's
 * first steps, selects the wanted rows, presses buttonOK and returns the message shown. The facts
 * therefore only vary the drives, the rows and what they check afterwards.
 */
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
	/// «Создать носитель» on the stand-in drives of the tests' App.config.
	/// </summary>
	public class DriveTests
	{
		private static string Drive(string name)
		{
			return Path.Combine(Ui.Root, name);
		}

		private static bool Prepared(string name)
		{
			return Directory.Exists(Path.Combine(Drive(name), "braratro"));
		}

		private static string[] Listed(Form form)
		{
			// AllDrives is read by name through Ui.Get, so the tests see the dialog's own list of
			// drives.
			return Ui.On(form, () => Ui.Get<List<RemovableDeviceHelper.DriveInfoEx>>(form, "AllDrives").Select(drive => drive.Name).ToArray());
		}

		/// <summary>
		/// Opens «Создать носитель», runs the user's first steps, selects the drives at those rows
		/// and presses OK; returns the message shown.
		/// </summary>
		private static string PrepareRows(Action<Form> first, params int[] rows)
		{
			using (var control = new PublisherControl())
			{
				return Ui.Drive(() =>
					{
						var form = Ui.Form(nameof(SelectDeviceForm));
						first(form);
						Ui.On(form, () =>
							{
								var grid = Ui.Get<DataGridView>(form, "gridSelectDevice");
								// The selection is cleared first, so only the given rows are
								// selected and no default selection adds a drive.
								grid.ClearSelection();
								foreach (var row in rows)
									grid.Rows[row].Selected = true;
							});
						Ui.Click(form, "buttonOK");
						return Ui.Message();
					}, () => Ui.ClickMenu(control, "Создать носитель"));
			}
		}

		[Fact]
		public void CreateDriveListsTheDrivesFollowsPluggingAndPreparesTheSelected()
		{
			Ui.Drives("drive1", "drive2");
			// A file already on drive1 is checked at the end, so preparing must leave other
			// content in place.
			File.WriteAllText(Path.Combine(Drive("drive1"), "other.txt"), "kept");

			var message = PrepareRows(form =>
				{
					Assert.Equal(new[] { Drive("drive1"), Drive("drive2") }, Listed(form));
					// Creating drive3 while the dialog is open plugs in a third drive; the wait
					// holds until the dialog lists it.
					Directory.CreateDirectory(Drive("drive3"));
					Ui.WaitUntil(() => Listed(form).Length == 3);
				}, 0, 2);

			// Rows 0 and 2 are drive1 and drive3, so drive2, between them, must stay unprepared.
			Assert.Equal("Операция завершена успешно.", message);
			Assert.True(Prepared("drive1"));
			Assert.False(Prepared("drive2"));
			Assert.True(Prepared("drive3"));
			Assert.Equal("kept", File.ReadAllText(Path.Combine(Drive("drive1"), "other.txt")));
		}

		[Fact]
		public void DriveThatCannotBePreparedIsReportedAndTheOthersArePrepared()
		{
			Ui.Drives("drive1", "drive2");
			// A file named braratro takes the folder's place, so preparing drive1 fails while
			// drive2 must still be prepared.
			File.WriteAllText(Path.Combine(Drive("drive1"), "braratro"), "a file where the folder should go");

			var message = PrepareRows(form => { }, 0, 1);

			Assert.StartsWith("При выполнении операции произошли ошибки:", message);
			Assert.Contains("Устройство '" + Drive("drive1") + "'", message);
			Assert.DoesNotContain("drive2", message);
			Assert.True(Prepared("drive2"));
		}

		[Fact]
		public void CancelPreparesNothing()
		{
			Ui.Drives("drive1");

			using (var control = new PublisherControl())
			{
				Ui.Drive(() =>
					{
						Ui.Click(Ui.Form(nameof(SelectDeviceForm)), "buttonCancel");
						return string.Empty;
					}, () => Ui.ClickMenu(control, "Создать носитель"));
			}

			Assert.False(Prepared("drive1"));
			// After the cancel, TryBeginOperation must succeed; EndOperation ends that begin so
			// later tests can start their own.
			Assert.True(PublisherControl.TryBeginOperation());
			PublisherControl.EndOperation();
		}
	}
}
