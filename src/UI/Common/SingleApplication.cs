using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Brarovo.UI.Common
{
	public static class SingleApplication
	{
		/// <summary>
		/// Runs the form's message loop unless another copy of the program runs: then returns false
		/// at once. The copies meet on a locked file named for the program, in the temporary folder
		/// (the whole machine) or, with perUser, in the user's application data.
		/// </summary>
		public static bool Run(Form form, bool perUser)
		{
			var folder = perUser ? Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) : Path.GetTempPath();
			var lockFile = Path.Combine(folder, Path.GetFileName(Assembly.GetEntryAssembly().Location) + ".lock");
			using (var stream = new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				try
				{
					stream.Lock(0, 1);
				}
				catch (IOException)
				{
					return false;
				}

				Application.Run(form);
				return true;
			}
		}
	}
}
