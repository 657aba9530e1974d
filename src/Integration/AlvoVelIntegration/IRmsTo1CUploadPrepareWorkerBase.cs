using System;
using System.Collections.Generic;

namespace Brarovo.Integration.AlvoVelIntegration
{
	/// <summary>
	/// A cash session as the export for 1C lists it; Selected is the user's choice.
	/// </summary>
	[Serializable]
	public class CafeSessionExt
	{
		public bool Selected { get; set; }
		public int Number { get; set; }
		public DateTime OperDay { get; set; }
		public DateTime OpenDate { get; set; }
		public DateTime EndDate { get; set; }
		public int NumberBraratroRms { get; set; }
		public int NumberFiscal { get; set; }
	}

	/// <summary>
	/// A publisher's worker that prepares the export for 1C КУТ/ЗУП.
	/// </summary>
	public interface IRmsTo1CUploadPrepareWorkerBase
	{
		List<CafeSessionExt> GetAllSessions();

		/// <summary>
		/// Builds the export files (name and contents) of the sessions; with remote, the worker
		/// delivers them to the remote resource itself.
		/// </summary>
		void DoExportDirect(List<CafeSessionExt> sessions, bool exportSales, out Dictionary<string, byte[]> exportImportData, bool remote);
	}
}
