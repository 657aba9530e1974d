using System;
using System.IO;

namespace Brarovo.Integration.Publisher
{
	public enum DataRecordType
	{
		Import,
		Export
	}

	/// <summary>
	/// One file to take in from a drive, or one piece of a publisher's data to write onto it.
	/// </summary>
	[Serializable]
	public class ExportImportDataRecord
	{
		private string fileName;

		public ExportImportDataRecord()
		{
			NeedToProcess = true;
		}

		public DataRecordType RecordType { get; set; }
		public bool NeedToProcess { get; set; }
		public bool IsValid { get; set; }
		public string Description { get; set; }
		public string FilePath { get; set; }
		public long FileSize { get; set; }
		public string OrganizationID { get; set; }

		/// <summary>
		/// The name given, else the name in FilePath.
		/// </summary>
		public string FileName
		{
			get { return fileName ?? Path.GetFileName(FilePath); }
			set { fileName = value; }
		}

		/// <summary>
		/// The publisher that takes or gives the data; set on this side only.
		/// </summary>
		[field: NonSerialized]
		public IPublisher DestinationPublisher { get; set; }
	}
}
