using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Brarovo.Framework.Common
{
	/// <summary>
	/// Sets up the program's log.
	/// </summary>
	public sealed class LogFactory
	{
		public static readonly LogFactory Instance = new LogFactory();

		private LogFactory()
		{
		}

		/// <summary>
		/// Sends every logger to a rolling file with the given layout, keeping up to
		/// maxSizeRollBackups old files, and writes a first line that tells the log has started.
		/// </summary>
		public void Configure(string fileName, string pattern, FileAppender.LockingModelBase lockingModel,
		                      bool appendToFile, bool staticLogFileName, int maxSizeRollBackups)
		{
			var appender = new RollingFileAppender
				{
					File = fileName,
					Layout = new PatternLayout(pattern),
					LockingModel = lockingModel,
					AppendToFile = appendToFile,
					StaticLogFileName = staticLogFileName,
					MaxSizeRollBackups = maxSizeRollBackups
				};
			appender.ActivateOptions();
			BasicConfigurator.Configure(appender);

			new LogWrapper(typeof(LogFactory)).Log.Info("Log started: " + fileName);
		}
	}
}
