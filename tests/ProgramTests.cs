/*
 * Starts the publisher control program in an application domain of its own on a background thread,
 * and reaches into that domain through ProgramDriver, whose calls run there by proxy. The driver
 * finds the program's window, waits for it if needed, and works on its UI thread. Each test ends
 * by clicking Exit, so the program's main thread can return.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Brarovo.Integration.Publisher.Tests
{
	/// <summary>
	/// Works inside the program's application domain.
	/// </summary>
	public class ProgramDriver : MarshalByRefObject
	{
		private static PublisherControl Control()
		{
			return (PublisherControl)Ui.Form(nameof(PublisherControl));
		}

		public string[] TrayMenu()
		{
			var control = Control();
			// Null while the tray icon is not yet shown.
			return Ui.On(control, () => Ui.Get<NotifyIcon>(control, "notifyIcon").Visible
				? Ui.Get<ContextMenuStrip>(control, "contextMenuTrayIcon").Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray()
				: null);
		}

		public void ClickExit()
		{
			var control = Control();
			Ui.On(control, () => Ui.ClickMenu(control, "Выход"));
		}

		public int ChannelCount()
		{
			// Counts the channels of the program's domain, where this object lives.
			return ChannelServices.RegisteredChannels.Length;
		}
	}

	public class ProgramTests
	{
		// The program expects its base folder to end with a separator, as a started exe's does.
		private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
		private static readonly string Exe = Path.Combine(Folder, "braratroPublisherControl.exe");

		/// <summary>
		/// Starts Program.Main as the program itself, in an application domain of its own.
		/// </summary>
		private static Thread StartProgram(out ProgramDriver driver)
		{
			var domain = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = Folder, ConfigurationFile = Exe + ".config" });
			// Loads the test assembly into the new domain and returns a proxy to the driver made
			// there.
			driver = (ProgramDriver)domain.CreateInstanceFromAndUnwrap(typeof(ProgramDriver).Assembly.Location, typeof(ProgramDriver).FullName);
			// Background, so a program that never exits does not keep the test run alive.
			var main = new Thread(() => domain.ExecuteAssembly(Exe)) { IsBackground = true };
			main.Start();
			return main;
		}

		[Fact]
		public void StartShowsTheTrayMenuLogsAndKeepsOneCopy()
		{
			ProgramDriver driver;
			var main = StartProgram(out driver);
			try
			{
				Assert.Equal(new[] { "Управление", "Создать носитель", "", "Выход" }, driver.TrayMenu());
				Assert.Equal(1, driver.ChannelCount());
				Assert.Contains("Log started", File.ReadAllText(Path.Combine(Folder, "Logs", "publisher-control.log")));

				// A second copy, started as its own process, must exit with code 0 while the first
				// keeps running.
				using (var second = Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\"") { UseShellExecute = false }))
				{
					Assert.True(second.WaitForExit(15000));
					Assert.Equal(0, second.ExitCode);
				}
				Assert.True(main.IsAlive);
			}
			finally
			{
				// Runs even after a failed assertion, so the program is always asked to exit.
				driver.ClickExit();
				main.Join(10000);
			}
		}

		[Fact]
		public void ExitEndsTheProgramAndReleasesTheChannel()
		{
			ProgramDriver driver;
			var main = StartProgram(out driver);
			// Waits until the window exists, so the exit click has a menu to use.
			driver.TrayMenu();

			driver.ClickExit();

			Assert.True(main.Join(10000));
			Assert.Equal(0, driver.ChannelCount());
		}
	}
}
