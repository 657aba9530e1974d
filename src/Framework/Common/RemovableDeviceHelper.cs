using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Brarovo.Framework.Common
{
	public enum DeviceEventType
	{
		Arrival,
		Removal
	}

	public interface IRemovableDeviceListener
	{
		void OnDeviceChanged(DeviceEventType eventType, string rootPath);
	}

	/// <summary>
	/// The removable drives and the braratro folder on them. The drives are the ready drives that
	/// the system reports as removable, and each folder of the RemovableDriveFolders setting
	/// (separated by ';') while it exists. An instance tells its listeners, on the thread that
	/// created it, of each drive that appears or goes.
	/// </summary>
	public class RemovableDeviceHelper : IDisposable
	{
		public class DriveInfoEx
		{
			/// <summary>
			/// An entry that stands for a remote resource, not a drive.
			/// </summary>
			public DriveInfoEx(string name)
			{
				Name = name;
				PluginRemoteResource = true;
			}

			public DriveInfoEx(string name, DirectoryInfo rootDirectory)
			{
				Name = name;
				RootDirectory = rootDirectory;
			}

			public string Name { get; private set; }
			public DirectoryInfo RootDirectory { get; private set; }
			public bool PluginRemoteResource { get; private set; }

			public override string ToString()
			{
				return Name;
			}
		}

		private const string BRARATRO_FOLDER = "braratro";
		private const int POLL_INTERVAL_IN_MS = 1000;

		private readonly List<IRemovableDeviceListener> listeners = new List<IRemovableDeviceListener>();
		private readonly Timer timer = new Timer { Interval = POLL_INTERVAL_IN_MS };
		private List<string> roots = GetRoots();

		public RemovableDeviceHelper()
		{
			timer.Tick += OnTimerTick;
			timer.Start();
		}

		public void AddListener(IRemovableDeviceListener listener)
		{
			listeners.Add(listener);
		}

		public void RemoveListener(IRemovableDeviceListener listener)
		{
			listeners.Remove(listener);
		}

		public void Dispose()
		{
			timer.Dispose();
		}

		private static List<string> GetRoots()
		{
			return GetRemovableDrives().Select(drive => drive.RootDirectory.FullName).ToList();
		}

		private void OnTimerTick(object sender, EventArgs e)
		{
			var previous = roots;
			roots = GetRoots();
			foreach (var root in previous.Except(roots))
				Notify(DeviceEventType.Removal, root);
			foreach (var root in roots.Except(previous))
				Notify(DeviceEventType.Arrival, root);
		}

		private void Notify(DeviceEventType eventType, string rootPath)
		{
			foreach (var listener in listeners.ToArray())
				listener.OnDeviceChanged(eventType, rootPath);
		}

		public static List<DriveInfoEx> GetRemovableDrives()
		{
			var drives = DriveInfo.GetDrives()
			                      .Where(drive => drive.DriveType == DriveType.Removable && drive.IsReady)
			                      .Select(drive => new DriveInfoEx(drive.Name, drive.RootDirectory));
			var folders = (ConfigurationManager.AppSettings["RemovableDriveFolders"] ?? string.Empty)
				.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries)
				.Where(Directory.Exists)
				.Select(folder => new DriveInfoEx(folder, new DirectoryInfo(folder)));
			return drives.Concat(folders).ToList();
		}

		/// <summary>
		/// The removable drives that hold a braratro folder.
		/// </summary>
		public static List<DriveInfoEx> GetBrarovoDrives()
		{
			return GetRemovableDrives().Where(drive => IsBrarovoDevice(drive.RootDirectory.FullName)).ToList();
		}

		public static bool IsBrarovoDevice(string rootPath)
		{
			return Directory.Exists(GetBrarovoFolder(rootPath));
		}

		public static string GetBrarovoFolder(string rootPath)
		{
			return Path.Combine(rootPath, BRARATRO_FOLDER);
		}

		/// <summary>
		/// Creates the braratro folder on the drive; the drive's other data stays.
		/// </summary>
		public static void CreateBrarovoDevice(string rootPath)
		{
			Directory.CreateDirectory(GetBrarovoFolder(rootPath));
		}
	}
}
