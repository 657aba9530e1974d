// Part of the braratroPublisher stand-in (see Program.cs): the worker of the export for 1C.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Brarovo.Integration.AlvoVelIntegration;

namespace Brarovo.Stubs.Publisher
{
	public class SessionsWorker : MarshalByRefObject, IRmsTo1CUploadPrepareWorkerBase
	{
		private const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";
		private readonly string dataFolder;

		public SessionsWorker(string dataFolder)
		{
			this.dataFolder = dataFolder;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		private static DateTime ParseDate(string text)
		{
			return DateTime.ParseExact(text, DATE_FORMAT, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The sessions of sessions.txt, none when it is missing.
		/// </summary>
		public List<CafeSessionExt> GetAllSessions()
		{
			var file = Path.Combine(dataFolder, "sessions.txt");
			if (!File.Exists(file))
				return new List<CafeSessionExt>();

			return File.ReadAllLines(file).Where(line => line.Trim().Length > 0).Select(line =>
				{
					var fields = line.Split(';');
					return new CafeSessionExt
						{
							Number = int.Parse(fields[0]),
							OperDay = ParseDate(fields[1]),
							OpenDate = ParseDate(fields[2]),
							EndDate = ParseDate(fields[3]),
							NumberBraratroRms = int.Parse(fields[4]),
							NumberFiscal = int.Parse(fields[5])
						};
				}).ToList();
		}

		/// <summary>
		/// One file of sales a session; for the remote resource the files are also put into ftp/.
		/// </summary>
		public void DoExportDirect(List<CafeSessionExt> sessions, bool exportSales, out Dictionary<string, byte[]> exportImportData, bool remote)
		{
			exportImportData = new Dictionary<string, byte[]>();
			if (!exportSales)
				return;

			foreach (var session in sessions)
			{
				var text = string.Format(CultureInfo.InvariantCulture,
				                         "Смена={0}\r\nОперДень={1}\r\nОткрыта={2}\r\nЗакрыта={3}\r\nНомерBraratro={4}\r\nФискальныйНомер={5}\r\n",
				                         session.Number, session.OperDay.ToString(DATE_FORMAT), session.OpenDate.ToString(DATE_FORMAT),
				                         session.EndDate.ToString(DATE_FORMAT), session.NumberBraratroRms, session.NumberFiscal);
				exportImportData.Add(string.Format("sales-{0}.txt", session.Number), Encoding.UTF8.GetBytes(text));
			}

			if (remote)
			{
				var ftp = Directory.CreateDirectory(Path.Combine(dataFolder, "ftp")).FullName;
				foreach (var file in exportImportData)
					File.WriteAllBytes(Path.Combine(ftp, file.Key), file.Value);
			}
		}
	}
}
