/*
 * Runs as a hidden tray window that listens for removable drives and moves data between a marked
 * drive and the registered publisher objects. When a marked drive arrives, OnDeviceChanged claims
 * the static operation flag and starts a worker thread. The worker locks every live publisher,
 * scans the drive for import files and asks each publisher for export records. It then shows the
 * selection form, imports, exports and releases the locks. Removing a drive aborts that worker.
 * The tray menu handlers claim the same flag, so any request made while it is set is ignored. Each
 * path clears the flag when it ends.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Crypto;
using Brarovo.UI.Common.Helpers;

#endregion

namespace Brarovo.Integration.Publisher
{
	/// <summary>
	/// Главная форма контрола braratroPublisher
	/// </summary>
	public partial class PublisherControl : XtraForm, IRemovableDeviceListener
	{
		/// <summary>
		/// Set while a drive exchange, properties view or drive preparation is under way. It is
		/// volatile, so a write made by the worker thread's finally block is seen by the UI thread.
		/// </summary>
		private static volatile bool operationInProcess;

		/// <summary>
		/// Returns false and changes nothing when an operation is already marked. A caller that
		/// gets true pairs it with EndOperation, which each handler below does in finally or on its
		/// early return paths.
		/// </summary>
		public static bool TryBeginOperation()
		{
			if (operationInProcess)
				return false;

			operationInProcess = true;
			return true;
		}

		public static void EndOperation()
		{
			operationInProcess = false;
		}


		private static class NativeMethods
		{
			/// <summary>
			/// Every process that registers the same string gets back the same nonzero message ID;
			/// 0 means registration failed.
			/// </summary>
			[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
			public static extern uint RegisterWindowMessage(string lpString);
		}

		#region Протокол на стороне программы

		/// <summary>
		/// Stays 0 until the form is first shown, and WndProc treats 0 as not registered.
		/// </summary>
		private uint registeredMessageID;

		protected override void WndProc(ref Message msg)
		{
			base.WndProc(ref msg);

			// A sender of the registered message gets its own ID back as the result. Every other
			// message keeps the result set by base.WndProc.
			if (registeredMessageID != 0 && registeredMessageID == msg.Msg)
			{
				msg.Result = (IntPtr)registeredMessageID;
			}
		}

		#endregion

		private static readonly LogWrapper logWrapper = new LogWrapper(typeof(PublisherControl));
		private const string CONNECTION_PROCESS_TEMPLATE = "Подключение к braratroPublisher {0}: {1}";
		private const int CONNECT_PAUSE_IN_MS = 5000;
		/// <summary>
		/// If every attempt fails, LockPublisher sleeps after each of the 100 attempts, including
		/// the last, so it gives up after 100 × 5 s = 500 s of waiting plus the time of the calls.
		/// </summary>
		private const int CONNECT_RETRY_LIMIT = 100;
		private static readonly string CREATE_BRARATRO_DEVICE_CAPTION = "Выберите носители для преобразования в формат braratro." + Environment.NewLine + "Данные, содержащиеся на носителях, повреждены не будут.";

		/// <summary>
		/// The form registers itself as a listener in the constructor, so OnDeviceChanged receives
		/// arrival and removal events.
		/// </summary>
		readonly RemovableDeviceHelper removableHelper = new RemovableDeviceHelper();

		public PublisherControl()
		{
			InitializeComponent();
			removableHelper.AddListener(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Mono's NotifyIcon(IContainer) does not join the container, and its finalizer
				// hangs the exit, so it is disposed here.
				notifyIcon.Dispose();

				removableHelper.Dispose();

				Operation.ReleaseThread();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Calls SetUserLock(true) until it returns true, writing the attempt number to the
		/// progress text each time, for example "попытка 3 из 100". It returns false after the last
		/// failed attempt. An exception from SetUserLock leaves the loop at once and reaches the
		/// caller. The method blocks for minutes at worst, and with needLocked set it is reached
		/// only from the worker thread.
		/// </summary>
		public static bool LockPublisher(IPublisher publisher)
		{
			var result = false;
			var settings = (PublisherSettings) publisher.Settings;
			for (var i = 0; i < CONNECT_RETRY_LIMIT; i++)
			{
				Operation.Text = string.Format(CONNECTION_PROCESS_TEMPLATE,
				                               settings.OrganizationIDs,
				                               string.Format("попытка {0} из {1}", i + 1, CONNECT_RETRY_LIMIT));
				result = publisher.SetUserLock(true);
				if (result)
				{
					break;
				}
				Thread.Sleep(CONNECT_PAUSE_IN_MS);
			}
			return result;
		}

		public static void UnlockPublisher(IPublisher publisher)
		{
			publisher.SetUserLock(false);
		}

		/// <summary>
		/// Adds each live publisher to result as soon as it is locked, so that a caller whose
		/// later lock call throws still holds the publishers locked before it.
		/// </summary>
		private static List<IPublisher> GetAllPublishers(bool needLocked, List<IPublisher> result = null)
		{
			result = result ?? new List<IPublisher>();
			// Every registered plugin is enumerated, and plugins that do not implement IPublisher
			// are skipped.
			foreach (var publisher in RemotingHelper.GetAllRegisteredObjects<Integration.IPlugin>())
			{
				if (publisher is IPublisher)
				{
					// With needLocked set, a publisher that never takes the lock is left out of
					// the list. One that takes the lock but then fails IsAlive is also dropped,
					// after its lock is released.
					if (!needLocked || LockPublisher((IPublisher)publisher))
					{
						// The wrapper, not the raw object, goes into the list, so later calls pass
						// through PublisherWrapper. With needLocked false, no lock is taken and
						// only the IsAlive check filters.
						var wrapper = new PublisherWrapper((IPublisher)publisher);
						if (wrapper.IsAlive())
							result.Add(wrapper);
						else if (needLocked)
							UnlockPublishers(new List<IPublisher> { wrapper });
					}
				}
			}
			return result;
		}

		/// <summary>
		/// DoOperation skips records with IsValid or NeedToProcess false, so a record marked here
		/// is never imported or exported.
		/// </summary>
		private static void MarkRecordAsInvalid(ExportImportDataRecord rec, string errorDescription)
		{
			rec.IsValid = false;
			rec.NeedToProcess = false;
			rec.Description = errorDescription;
		}

		/// <summary>
		/// Adds one import record for every file under the folder, subfolders included, whether
		/// valid or not. A refused file keeps its reason in Description instead of being dropped.
		/// </summary>
		private static void GetImportFiles(IEnumerable<IPublisher> publishers, string brarovoFolder,ExportImportParams exportImportParams)
		{
			foreach (var file in Directory.GetFiles(brarovoFolder, "*.*", SearchOption.AllDirectories))
			{
				var record = new ExportImportDataRecord
					{
						FilePath = file,
						FileSize = new FileInfo(file).Length,
						RecordType = DataRecordType.Import,
						IsValid = true
					};
				CryptoContainerInfo containerInfo = null;
				try
				{
					string errorMessage;
					// The container is read first, because publishers judge the file by its
					// container info. A file the reader rejects or throws on is marked invalid
					// with the reason.
					if (!CryptoContainerHelper.ReadContainer(file, out containerInfo, out errorMessage))
					{
						MarkRecordAsInvalid(record, "Файл не может быть обработан: " + errorMessage);
					}
				}
				catch (Exception ex)
				{
					MarkRecordAsInvalid(record, ex.Message);
				}
				if (record.IsValid)
				{
					var description = string.Empty;
					// The first publisher whose DataCanBeProcessed returns true receives the file.
					// A publisher that throws is logged and counts as a refusal. For example, with
					// three publishers where the first throws and the second accepts, the record
					// goes to the second.
					foreach (var publisher in publishers)
					{
						var result = false;
						try
						{
							result = publisher.DataCanBeProcessed(containerInfo, out description);
						}
						catch (Exception ex)
						{
							logWrapper.Log.Error(ex);
						}
						if (result)
						{
							record.DestinationPublisher = publisher;
							break;
						}
					}
					if (record.DestinationPublisher == null)
					{
						MarkRecordAsInvalid(record, "Не найдено ни одного экземпляра braratroPublisher, который мог бы принять файл");
					}
					else
					{
						// The loop breaks right after the accepting call, so description holds the
						// text from that publisher's call.
						record.Description = description;
					}
				}

				exportImportParams.FilesToImport.Add(record);
			}
		}

		/// <summary>
		/// Each returned record is tagged with its publisher as destination, so ExportRecord knows
		/// which publisher to ask for the bytes. A publisher that throws or returns null adds no
		/// records.
		/// </summary>
		private static void GetExportFiles(IEnumerable<IPublisher> publishers, ExportImportParams exportImportParams)
		{
			foreach (var publisher in publishers)
			{
				List<ExportImportDataRecord> rec = null;
				try
				{
					rec = publisher.GetLastDataDescription();
				}
				catch (Exception e)
				{
					logWrapper.Log.Warn("Exception has been throw: " + e);
				}

				if (rec != null)
				{
					foreach (var r in rec)
					{
						r.DestinationPublisher = publisher;
					}
					exportImportParams.FilesToExport.AddRange(rec);
				}
			}
		}

		/// <summary>
		/// One failing unlock is logged and the rest are still released. Clearing the list makes a
		/// second call with the same list do nothing, so ExportThreadEntry can call it after the
		/// work and again in finally.
		/// </summary>
		private static void UnlockPublishers(ICollection<IPublisher> publishers)
		{
			if (publishers == null)
				return;

			foreach (var publisher in publishers)
			{
				try
				{
					UnlockPublisher(publisher);
				}
				catch (Exception e)
				{
					logWrapper.Log.Error(e);
				}
			}

			publishers.Clear();
		}

		private delegate void ProcessRecordDelegate(ExportImportParams prms, string brarovoFolder, ExportImportDataRecord record);

		/// <summary>
		/// The drive folder is resolved once from the root. A record whose operation throws adds
		/// the line "Файл 'name': message" to errors, and the loop continues with the next record.
		/// </summary>
		private static void DoOperation(ExportImportParams prms, string rootPath, IEnumerable<ExportImportDataRecord> files,
		                                StringBuilder errors, ProcessRecordDelegate operation)
		{
			var brarovoFolder = RemovableDeviceHelper.GetBrarovoFolder(rootPath);
			foreach (var rec in files)
			{
				try
				{
					if (!rec.IsValid || !rec.NeedToProcess)
						continue;

					operation(prms, brarovoFolder, rec);
				}
				catch (Exception e)
				{
					errors.AppendLine(String.Format("Файл '{0}': {1}", rec.FileName, e.Message));
				}
			}
		}

		/// <summary>
		/// The whole file is read into memory and passed to its destination publisher. The file is
		/// deleted only after SetLastData returns, so if the publisher throws, the file stays on
		/// the drive.
		/// </summary>
		private static void ImportRecord(ExportImportParams prms, string brarovoFolder, ExportImportDataRecord rec)
		{
			Operation.Text = "Прием файла: " + rec.FileName;

			var data = File.ReadAllBytes(rec.FilePath);

			rec.DestinationPublisher.SetLastData(data);

			if (prms.DeleteImported)
			{
				File.Delete(rec.FilePath);
			}
		}

		private static void DoImport(ExportImportParams prms, string rootPath, StringBuilder errors)
		{
			DoOperation(prms, rootPath, prms.FilesToImport, errors, ImportRecord);
		}

		private static void ExportRecord(ExportImportParams prms, string brarovoFolder, ExportImportDataRecord rec)
		{
			Operation.Text = "Передача файла: " + rec.FileName;

			var path = Path.Combine(brarovoFolder, rec.FileName);
			// An existing file of the same name is removed first, because FileMode.CreateNew
			// throws when the file exists.
			if (File.Exists(path))
			{
				File.Delete(path);
			}
			using (var stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write))
			{
				var arr = rec.DestinationPublisher.GetLastData(rec.OrganizationID);
				stream.Write(arr, 0, arr.Length);
				stream.Flush();
			}
		}

		private static void DoExport(ExportImportParams prms, string rootPath, StringBuilder errors)
		{
			DoOperation(prms, rootPath, prms.FilesToExport, errors, ExportRecord);
		}

		/// <summary>
		/// Runs on its own thread for each plugged-in drive. The order is: lock the publishers,
		/// scan the drive, ask for export data, show the form, then import before export. The
		/// finally block always releases the locks, including on Abort; the operation flag and
		/// exportThread only when this thread still owns them, since after an Abort
		/// AbortExportThread has released them and a next thread may hold them already.
		/// </summary>
		public void ExportThreadEntry(object state)
		{
			// state is the drive root path passed by StartExportThread.
			var rootPath = state as string;

			Operation.StartOperation();

			var errors = new StringBuilder();
			List<IPublisher> publishers = null;
			try
			{
				var exportImportParams = new ExportImportParams();

				Operation.Text = "Поиск зарегистрированных braratroPublisher";

				// The list is created before the call, so if a lock call throws partway, the
				// publishers already locked are in this variable for the finally block.
				publishers = new List<IPublisher>();
				GetAllPublishers(true, publishers);

				Operation.Text = "Сканирование носителя";

				GetImportFiles(publishers, RemovableDeviceHelper.GetBrarovoFolder(rootPath), exportImportParams);

				Operation.Text = "Запрос доступных данных";

				GetExportFiles(publishers, exportImportParams);

				// Returns false when the user cancels. Nothing is imported or exported, and the
				// finally block still releases the locks.
				if (ExportImportForm.ShowExportImportForm(exportImportParams))
				{
					Operation.StartOperation();

					if (exportImportParams.UseImport)
					{
						DoImport(exportImportParams, rootPath, errors);
					}

					if (exportImportParams.UseExport)
					{
						DoExport(exportImportParams, rootPath, errors);
					}

					// The locks are released before the result message box, so publishers are not
					// held while it is open. The finally block then finds an empty list.
					UnlockPublishers(publishers);

					Operation.StopOperation();

					if (errors.Length != 0)
					{
						GuiUtil.ShowErrorMessage(null, "При выполнении операции произошли ошибки:" + Environment.NewLine + errors, "Ошибка");
					}
					else
					{
						GuiUtil.ShowInfoMessage(null, "Операция завершена успешно.");
					}
				}
			}
			catch (ThreadAbortException)
			{
				ExportImportForm.CloseOpened();
				logWrapper.Log.Info("Operation aborted.");
			}
			catch (Exception e)
			{
				GuiUtil.ShowErrorMessage(null, "Операция отменена. Произошло необработанное исключение: " + e.Message, "Ошибка");
				logWrapper.Log.Error("Unhandled exception has been throw: " + e);
			}
			finally
			{
				UnlockPublishers(publishers);

				Operation.StopOperation();

				if (exportThread == Thread.CurrentThread)
				{
					EndOperation();

					exportThread = null;
				}
			}
		}

		/// <summary>
		/// The worker for the current drive, or null when none is running. It is cleared either by
		/// the worker itself or by AbortExportThread.
		/// </summary>
		private Thread exportThread;

		private void StartExportThread(string rootPath)
		{
			exportThread = new Thread(ExportThreadEntry);
			exportThread.Start(rootPath);
		}

		/// <summary>
		/// Clears the flag straight away; the aborted thread's finally block leaves it alone.
		/// </summary>
		private void AbortExportThread()
		{
			if (exportThread != null)
			{
				exportThread.Abort();
				exportThread = null;
				EndOperation();
			}
		}

		/// <summary>
		/// On arrival, the flag is claimed before the drive is checked. An arrival while the flag
		/// is set is dropped and is not processed later. A drive that is not marked releases the
		/// flag at once. A removal aborts the current worker whichever drive was removed.
		/// </summary>
		public void OnDeviceChanged(DeviceEventType eventType, string rootPath)
		{
			switch (eventType)
			{
				case DeviceEventType.Arrival:
					if (!TryBeginOperation())
					{
						return;
					}

					if (RemovableDeviceHelper.IsBrarovoDevice(rootPath))
					{
						AbortExportThread();

						StartExportThread(rootPath);
					}
					else
					{
						EndOperation();
					}
					break;
				case DeviceEventType.Removal:
					AbortExportThread();
					break;
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The properties view lists the live publishers without locking them.
		/// </summary>
		private void controlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!TryBeginOperation())
			{
				return;
			}

			try
			{
				var publishers = GetAllPublishers(false);
				PropertiesForm.ShowProperties(this, publishers);
			}
			finally
			{
				EndOperation();
			}
		}

		/// <summary>
		/// The tray icon appears only once the hidden form is shown. The message name is the
		/// executable's file name, so instances started from the same file name register the same
		/// ID.
		/// </summary>
		private void PublisherControl_Shown(object sender, EventArgs e)
		{
			notifyIcon.Visible = true;

			registeredMessageID = NativeMethods.RegisterWindowMessage(
				Path.GetFileName(Assembly.GetEntryAssembly().Location));
		}

		/// <summary>
		/// Each selected drive is converted independently. A failure adds the line "Устройство
		/// 'name': message", and all failures are shown together after every drive has been tried.
		/// Cancelling the selection returns through finally, which clears the flag.
		/// </summary>
		private void prepareDeviceStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!TryBeginOperation())
			{
				return;
			}

			try
			{
				List<RemovableDeviceHelper.DriveInfoEx> drives;
				if (!SelectDeviceForm.SelectDrives(this, CREATE_BRARATRO_DEVICE_CAPTION, out drives))
				{
					return;
				}

				var errors = new StringBuilder();
				foreach (var driveInfo in drives)
				{
					try
					{
						RemovableDeviceHelper.CreateBrarovoDevice(driveInfo.RootDirectory.FullName);
					}
					catch (Exception ex)
					{
						errors.AppendFormat("Устройство '{0}': {1}{2}", driveInfo.Name, ex.Message, Environment.NewLine);
					}

				}

				if (errors.Length == 0)
				{
					GuiUtil.ShowInfoMessage(null, "Операция завершена успешно.");
				}
				else
				{
					GuiUtil.ShowErrorMessage(null, "При выполнении операции произошли ошибки: " + Environment.NewLine + errors, "Ошибка");
				}
			}
			finally
			{
				EndOperation();
			}
		}
	}
}
