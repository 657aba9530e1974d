/*
 * Wraps a publisher: each IPublisher member hands its call and result straight to the wrapped
 * object, and IsAlive adds a check that turns any exception into false.
 */
using System;
using System.Collections.Generic;
using Brarovo.Framework.Common.Crypto;

namespace Brarovo.Integration.Publisher
{
	/// <summary>
	/// Forwards every call to a publisher and tells whether it answers.
	/// </summary>
	public class PublisherWrapper : IPublisher
	{
		private readonly IPublisher publisher;

		public PublisherWrapper(IPublisher publisher)
		{
			this.publisher = publisher;
		}

		/// <summary>
		/// False when the publisher does not answer.
		/// </summary>
		public bool IsAlive()
		{
			try
			{
				// For a Remoting proxy this read is a remote call, so a publisher that cannot be
				// reached throws and lands in the catch; a null Settings also counts as not alive.
				return publisher.Settings != null;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public object Settings
		{
			get { return publisher.Settings; }
		}

		public bool SetUserLock(bool locked)
		{
			return publisher.SetUserLock(locked);
		}

		public bool DataCanBeProcessed(CryptoContainerInfo info, out string description)
		{
			return publisher.DataCanBeProcessed(info, out description);
		}

		public List<ExportImportDataRecord> GetLastDataDescription()
		{
			return publisher.GetLastDataDescription();
		}

		public void SetLastData(byte[] data)
		{
			publisher.SetLastData(data);
		}

		public byte[] GetLastData(string organizationId)
		{
			return publisher.GetLastData(organizationId);
		}

		public object LoadableProcessor
		{
			get { return publisher.LoadableProcessor; }
		}
	}
}
