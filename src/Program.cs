/*
 * Entry point of the publisher process. It routes UI-thread exceptions to the log and sets up
 * Windows Forms rendering. It configures file logging and registers a remoting client channel.
 * Then it runs a PublisherControl through SingleApplication. The channel is unregistered in a
 * finally block, so this still happens when the run throws.
 */
using System;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using log4net.Appender;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.Integration.Publisher {
	internal static class Program {
		#region Init

		private static readonly LogWrapper logWrapper = new LogWrapper(typeof(Program));
		
		#endregion

		[STAThread]
		private static void Main()
		{
			#region Внешние формы и их инициализация

			// CatchException sends UI-thread exceptions to OnApplicationThreadException rather
			// than the default dialog, so they are only logged.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException, true);
			Application.ThreadException += OnApplicationThreadException;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			#endregion

			#region Инициализация сетевых каналов и логгирования

			LogFactory.Instance.Configure(
				AppDomain.CurrentDomain.BaseDirectory + @"Logs\publisher-control.log",
				"[%date{yyyy-MM-dd HH:mm:ss,fff}] %5p [%2t] [%type{1}:%M] - %m%n",
				new FileAppender.MinimalLock(),
				true,
				true,
				90);

			var channel = RemotingHelper.RegisterClientChannel();

			#endregion

			try
			{
				LayoutSaveHelperBuilder.Factory = new RMSLayoutSaveHelperFactory();

				var publisher = new PublisherControl();
				// When Run returns false, the control is not used further and is disposed here.
				if (!SingleApplication.Run(publisher, false))
				{
					publisher.Dispose();
				}
			}
			finally
			{
				ChannelServices.UnregisterChannel(channel);
			}
		}

		private static void OnApplicationThreadException(object sender, ThreadExceptionEventArgs e) {
			logWrapper.Log.Error("Unhandled thread exception has been throw: " + e.Exception);
		}
	}
}
