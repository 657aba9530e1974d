using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Brarovo.Framework.Common;

namespace Brarovo.Integration.Publisher.Tests
{
	/// <summary>
	/// Two stand-in publishers, organisations 1 and 2 on the ports of the tests' App.config,
	/// each with a payload for the other; publisher 1 has three cash sessions.
	/// </summary>
	public sealed class Publishers : IDisposable
	{
		public const string Data = "/tmp/braratro-tests-publishers";
		private readonly List<Process> processes = new List<Process>();

		static Publishers()
		{
			RemotingHelper.RegisterClientChannel();
		}

		public Publishers()
		{
			if (Directory.Exists(Data))
				Directory.Delete(Data, true);
			Start(18185, "1", "2");
			Start(18186, "2", "1");
			File.WriteAllLines(Path.Combine(Data, "1", "sessions.txt"), new[]
				{
					"101;2026-12-01 00:00:00;2026-12-01 08:00:00;2026-12-01 22:00:00;5001;71",
					"102;2026-12-02 00:00:00;2026-12-02 08:05:00;2026-12-02 21:30:00;5002;72",
					"103;2026-12-03 00:00:00;2026-12-03 08:10:00;2026-12-03 23:00:00;5003;73"
				});
		}

		private void Start(int port, string organization, string recipient)
		{
			var outgoing = Directory.CreateDirectory(Path.Combine(Data, organization, "outgoing")).FullName;
			File.WriteAllText(Path.Combine(outgoing, recipient + ".dat"), "payload of " + organization + " for " + recipient);
			processes.Add(Process.Start(new ProcessStartInfo("mono", string.Format("braratroPublisherStub.exe {0} {1} {2}/{1}", port, organization, Data))
				{
					// Their own pipes: a stand-in left behind by a crashed run holds none of the runner's.
					UseShellExecute = false,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
				}));
			Ui.WaitUntil(() =>
				{
					try
					{
						using (new TcpClient("localhost", port))
							return true;
					}
					catch (SocketException)
					{
						return false;
					}
				});
		}

		/// <summary>
		/// The publishers of the tests' App.config, as the program reaches them.
		/// </summary>
		public static List<IPublisher> Proxies()
		{
			return RemotingHelper.GetAllRegisteredObjects<IPlugin>().Cast<IPublisher>().ToList();
		}

		/// <summary>
		/// True when every publisher lets the user lock be taken (it is released again).
		/// </summary>
		public static bool AllUnlocked()
		{
			return Proxies().All(publisher => publisher.SetUserLock(true) && publisher.SetUserLock(false));
		}

		/// <summary>
		/// Sends the signal (STOP pauses, CONT resumes) to the second publisher's process.
		/// </summary>
		public void SignalSecond(string signal)
		{
			using (var kill = Process.Start("kill", "-" + signal + " " + processes[1].Id))
				kill.WaitForExit();
		}

		public void Dispose()
		{
			foreach (var process in processes)
			{
				if (!process.HasExited)
					process.Kill();
				process.Dispose();
			}
		}
	}
}
