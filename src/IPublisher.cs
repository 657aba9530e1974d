using System.Collections.Generic;
using Brarovo.Framework.Common.Crypto;

namespace Brarovo.Integration.Publisher
{
	/// <summary>
	/// A braratroPublisher service, reached over .NET Remoting.
	/// </summary>
	public interface IPublisher : IPlugin
	{
		/// <summary>
		/// The publisher's PublisherSettings.
		/// </summary>
		object Settings { get; }

		/// <summary>
		/// Takes (true) or releases (false) the user lock; false when it cannot be taken.
		/// </summary>
		bool SetUserLock(bool locked);

		/// <summary>
		/// Whether this publisher accepts the container, and what it holds.
		/// </summary>
		bool DataCanBeProcessed(CryptoContainerInfo info, out string description);

		/// <summary>
		/// One export record for each piece of data the publisher has to hand over.
		/// </summary>
		List<ExportImportDataRecord> GetLastDataDescription();

		/// <summary>
		/// Takes in a container file's contents.
		/// </summary>
		void SetLastData(byte[] data);

		/// <summary>
		/// The container with the data for the organisation.
		/// </summary>
		byte[] GetLastData(string organizationId);

		/// <summary>
		/// The publisher's worker, such as IRmsTo1CUploadPrepareWorkerBase.
		/// </summary>
		object LoadableProcessor { get; }
	}
}
