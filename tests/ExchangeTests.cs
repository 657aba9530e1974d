using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Brarovo.Framework.Common.Crypto;
using Brarovo.Stubs.Publisher;
using Xunit;

namespace Brarovo.Integration.Publisher.Tests
{
	/// <summary>
	/// The exchange when a prepared drive is plugged in, with the two stand-in publishers.
	/// </summary>
	public class ExchangeTests : IClassFixture<Publishers>
	{
		private static readonly string Usb = Path.Combine(Ui.Root, "usb");
		private static readonly string Staged = Path.Combine(Ui.Root, "staged");
		private static readonly string Braratro = Path.Combine(Usb, "braratro");
		private static readonly string Incoming2 = Path.Combine(Publishers.Data, "2", "incoming");

		private readonly Publishers publishers;

		public ExchangeTests(Publishers publishers)
		{
			this.publishers = publishers;
			Ui.Drives();
			// Deleted before each fact, so the import check sees only this test's file.
			if (Directory.Exists(Incoming2))
				Directory.Delete(Incoming2, true);
			var braratro = Directory.CreateDirectory(Path.Combine(Staged, "braratro")).FullName;
			File.WriteAllBytes(Path.Combine(braratro, "for2.brc"), StubPublisher.WriteContainer("5", "2", Encoding.UTF8.GetBytes("from 5 to 2")));
			File.WriteAllText(Path.Combine(braratro, "notes.txt"), "plain text");
			File.WriteAllBytes(Path.Combine(braratro, "for9.brc"), StubPublisher.WriteContainer("5", "9", Encoding.UTF8.GetBytes("from 5 to 9")));
		}

		private static void Plug()
		{
			// Directory.Move renames staged to usb, so the whole drive appears at once and staged
			// is gone until the drive is moved back.
			Directory.Move(Staged, Usb);
		}

		/// <summary>
		/// The text of the progress window, null before there is one.
		/// </summary>
		private static string Progress()
		{
			// operationForm is a static field of Operation, so the type is passed instead of an
			// instance.
			var form = Ui.Get<Form>(typeof(Operation), "operationForm");
			return form == null ? null : Ui.On(form, () => Ui.Get<Control>(form, "labelText").Text);
		}

		private static void WaitForNoExchangeForm()
		{
			Ui.WaitUntil(() => Ui.Forms().All(form => form.GetType().Name != "ExportImportForm"));
		}

		private static ExportImportParams Params(Form form)
		{
			return Ui.Get<ExportImportParams>(form, "exportImportParams");
		}

		private static ExportImportDataRecord Import(Form form, string fileName)
		{
			return Params(form).FilesToImport.Single(record => record.FileName == fileName);
		}

		/// <summary>
		/// Plugs the drive in, runs the user's steps on the exchange form and waits for the
		/// exchange to end.
		/// </summary>
		private static T Exchange<T>(Func<Form, T> steps)
		{
			using (new PublisherControl())
			{
				Plug();
				var result = Ui.Drive(() => steps(Ui.Form("ExportImportForm")), () => { });
				// Pumps until TryBeginOperation succeeds, which here marks the end of the
				// exchange; EndOperation then ends the test's own begin.
				Ui.Pump(() => PublisherControl.TryBeginOperation());
				PublisherControl.EndOperation();
				return result;
			}
		}

		[Fact]
		public void PluggedDriveIsExchangedWithThePublishers()
		{
			var message = Exchange(form =>
				{
					var valid = Import(form, "for2.brc");
					Assert.True(valid.IsValid);
					Assert.StartsWith("Данные организации 5 для организации 2", valid.Description);
					Assert.StartsWith("Файл не может быть обработан: ", Import(form, "notes.txt").Description);
					Assert.Equal("Не найдено ни одного экземпляра braratroPublisher, который мог бы принять файл", Import(form, "for9.brc").Description);
					// GetLastDataDescription names an export <own first ID>-<recipient>.brc, so
					// 1-2.brc means publisher 1 holds outgoing/2.dat and 2-1.brc means publisher 2
					// holds outgoing/1.dat.
					Assert.Equal(new[] { "1-2.brc", "2-1.brc" }, Params(form).FilesToExport.Select(record => record.FileName).OrderBy(name => name));

					// A gray row's check box does not open; a valid one's does.
					var grid = Ui.Get<DataGridView>(form, "gridImport");
					var rows = Params(form).FilesToImport;
					Func<string, bool> tick = name => Ui.On(form, () =>
						{
							// The grid's rows follow FilesToImport, so a record's index is its
							// row; column 0 holds the check box.
							grid.CurrentCell = grid[0, rows.IndexOf(Import(form, name))];
							// The grid stub raises ShowingEditor from OnCellBeginEdit, so
							// BeginEdit gives false when the form cancels the edit for a gray row;
							// EndEdit closes an opened editor before the next try.
							var opened = grid.BeginEdit(false);
							grid.EndEdit();
							return opened;
						});
					Assert.False(tick("notes.txt"));
					Assert.True(tick("for2.brc"));

					Ui.Click(form, "buttonStart");
					return Ui.Message();
				});

			Assert.Equal("Операция завершена успешно.", message);
			Assert.Equal("from 5 to 2", File.ReadAllText(Directory.GetFiles(Incoming2).Single()));
			// for2.brc has left the drive while the files that could not be imported stay, and the
			// two exports are written beside them.
			Assert.Equal(new[] { "1-2.brc", "2-1.brc", "for9.brc", "notes.txt" }, Directory.GetFiles(Braratro).Select(Path.GetFileName).OrderBy(name => name));
			CryptoContainerInfo info;
			string error;
			// GetLastData wraps the payload with WriteContainer, so the export must read back as a
			// container addressed to 2.
			Assert.True(CryptoContainerHelper.ReadContainer(Path.Combine(Braratro, "1-2.brc"), out info, out error));
			Assert.Equal("2", info.RecipientOrganizationID);
			Assert.True(Publishers.AllUnlocked());
		}

		[Fact]
		public void CancelMovesNothingAndUnlocks()
		{
			Exchange(form =>
				{
					Ui.Click(form, "buttonCancel");
					return string.Empty;
				});

			Assert.False(Directory.Exists(Incoming2));
			// The drive keeps exactly the staged files and gets no exports.
			Assert.Equal(new[] { "for2.brc", "for9.brc", "notes.txt" }, Directory.GetFiles(Braratro).Select(Path.GetFileName).OrderBy(name => name));
			Assert.True(Publishers.AllUnlocked());
		}

		[Fact]
		public void FileThatFailsIsReportedAndTheRestIsDone()
		{
			var message = Exchange(form =>
				{
					// Deleting for2.brc after the form has listed it makes its import fail; the
					// export of 1-2.brc must still happen.
					File.Delete(Path.Combine(Braratro, "for2.brc"));
					Ui.Click(form, "buttonStart");
					return Ui.Message();
				});

			Assert.StartsWith("При выполнении операции произошли ошибки:", message);
			Assert.Contains("Файл 'for2.brc': ", message);
			Assert.True(File.Exists(Path.Combine(Braratro, "1-2.brc")));
			Assert.True(Publishers.AllUnlocked());
		}

		[Fact]
		public void UnpreparedDriveStartsNothingAndPullingOutAbortsTheExchange()
		{
			using (new PublisherControl())
			{
				// Without braratro the drive is not prepared, so no exchange form may appear
				// within the 2.5 seconds.
				Directory.Delete(Path.Combine(Staged, "braratro"), true);
				Plug();
				Ui.Idle(2.5);
				Assert.DoesNotContain(Ui.Forms(), form => form.GetType().Name == "ExportImportForm");
				// Usb is empty now, so a plain Directory.Delete removes it; the idle gives time
				// for the removal to be seen before the next plug.
				Directory.Delete(Usb);
				Ui.Idle(1.5);

				Directory.CreateDirectory(Path.Combine(Staged, "braratro"));
				Plug();
				Ui.Drive(() =>
					{
						Ui.Form("ExportImportForm");
						// Pulling the drive out while the form is open must close the form and
						// unlock every publisher before the drive comes back.
						Directory.Move(Usb, Staged);
						WaitForNoExchangeForm();
						Ui.WaitUntil(Publishers.AllUnlocked);

						Plug();
						// The replugged drive must start a new exchange, which is cancelled here.
						Ui.Click(Ui.Form("ExportImportForm"), "buttonCancel");
						return string.Empty;
					}, () => { });
				Ui.Pump(() => PublisherControl.TryBeginOperation());
				PublisherControl.EndOperation();
			}
		}

		[Fact]
		public void PullingOutWhileALaterPublisherIsBusyUnlocksTheEarlierOnes()
		{
			var busy = Publishers.Proxies()[1];
			var first = Publishers.Proxies()[0];
			Assert.True(busy.SetUserLock(true));
			try
			{
				using (new PublisherControl())
				{
					Plug();
					Ui.Drive(() =>
						{
							Ui.WaitUntil(() => Progress() == "Подключение к braratroPublisher 2: попытка 1 из 100");
							Directory.Move(Usb, Staged);
							// Publisher 1 can be locked again only once the aborted exchange has
							// unlocked it; the second call hands the lock straight back.
							Ui.WaitUntil(() => first.SetUserLock(true) && first.SetUserLock(false));
							return string.Empty;
						}, () => { });
				}
			}
			finally
			{
				// In finally so that a failure does not leave publisher 2 locked for the later
				// tests of this class.
				busy.SetUserLock(false);
			}
		}

		[Fact]
		public void AfterASlowUnlockOfAnAbortedExchangePullingOutAbortsTheNextOne()
		{
			using (new PublisherControl())
			{
				Plug();
				Ui.Drive(() =>
					{
						Ui.Form("ExportImportForm");
						publishers.SignalSecond("STOP");
						try
						{
							// The aborted exchange waits on the paused publisher to unlock it.
							Directory.Move(Usb, Staged);
							WaitForNoExchangeForm();
							Plug();
							// The next exchange must start on publisher 1 while the aborted one is
							// still waiting on publisher 2.
							Ui.WaitUntil(() => Progress() == "Подключение к braratroPublisher 1: попытка 1 из 100");
						}
						finally
						{
							publishers.SignalSecond("CONT");
						}
						Ui.Form("ExportImportForm");
						// Once publisher 2 is resumed, the new exchange is aborted in turn, and
						// every publisher must end unlocked.
						Directory.Move(Usb, Staged);
						WaitForNoExchangeForm();
						Ui.WaitUntil(Publishers.AllUnlocked);
						return string.Empty;
					}, () => { });
			}
		}

		[Fact]
		public void LockCountsTheAttemptsFromOne()
		{
			var publisher = Publishers.Proxies().First();
			try
			{
				Assert.True(PublisherControl.LockPublisher(publisher));
				// The first try must read 1 of 100, not 0.
				Assert.Equal("Подключение к braratroPublisher 1: попытка 1 из 100", Progress());
			}
			finally
			{
				// In finally, so a failing assert leaves neither the lock on publisher 1 nor the
				// thread behind.
				PublisherControl.UnlockPublisher(publisher);
				Operation.ReleaseThread();
			}
		}

		[Fact]
		public void ReadContainerTakesOnlyAWholeContainer()
		{
			var container = StubPublisher.WriteContainer("5", "2", Encoding.UTF8.GetBytes("payload"));
			CryptoContainerInfo info;
			byte[] payload;
			string error;

			Assert.True(CryptoContainerHelper.ReadContainer(container, out info, out payload, out error));
			Assert.Equal(new[] { "5", "2", "payload" }, new[] { info.SenderOrganizationID, info.RecipientOrganizationID, Encoding.UTF8.GetString(payload) });

			Assert.False(CryptoContainerHelper.ReadContainer(Encoding.UTF8.GetBytes("plain text"), out info, out payload, out error));
			Assert.Equal("файл не является контейнером braratro.", error);

			var changed = (byte[])container.Clone();
			// WriteContainer ends with the 32-byte SHA-256 of the payload; one bit is flipped 40
			// bytes from the end, ahead of that hash.
			changed[changed.Length - 40] ^= 1;
			Assert.False(CryptoContainerHelper.ReadContainer(changed, out info, out payload, out error));
			Assert.Equal("контрольная сумма данных не совпадает.", error);

			// Only the first 12 bytes are kept: a cut container must be refused with the structure
			// error and no info.
			Assert.False(CryptoContainerHelper.ReadContainer(container.Take(12).ToArray(), out info, out payload, out error));
			Assert.Equal("структура контейнера нарушена.", error);
			Assert.Null(info);
		}
	}
}
