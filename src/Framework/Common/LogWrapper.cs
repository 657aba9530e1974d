using System;
using log4net;

namespace Brarovo.Framework.Common
{
	/// <summary>
	/// The log4net logger of one type.
	/// </summary>
	public class LogWrapper
	{
		public LogWrapper(Type type)
		{
			Log = LogManager.GetLogger(type);
		}

		public ILog Log { get; private set; }
	}
}
