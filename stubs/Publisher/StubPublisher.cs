// Part of the braratroPublisher stand-in (see Program.cs): the publisher itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Crypto;
using Brarovo.Integration.Publisher;

namespace Brarovo.Stubs.Publisher
{
	public class StubPublisher : MarshalByRefObject, IPublisher
	{
		private readonly string[] organizationIds;
		private readonly string dataFolder;
		private readonly SessionsWorker worker;
		private bool userLocked;

		public StubPublisher(string organizationIds, string dataFolder)
		{
			this.organizationIds = organizationIds.Split(',');
			this.dataFolder = dataFolder;
			worker = new SessionsWorker(dataFolder);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public object Settings
		{
			get { return new PublisherSettings { OrganizationIDs = string.Join(",", organizationIds) }; }
		}

		public object LoadableProcessor
		{
			get { return worker; }
		}

		private string Folder(string name)
		{
			return Directory.CreateDirectory(Path.Combine(dataFolder, name)).FullName;
		}

		public bool SetUserLock(bool locked)
		{
			lock (this)
			{
				if (locked && userLocked)
					return false;
				userLocked = locked;
				return true;
			}
		}

		public bool DataCanBeProcessed(CryptoContainerInfo info, out string description)
		{
			if (!organizationIds.Contains(info.RecipientOrganizationID))
			{
				description = string.Format("Организация {0} не обслуживается", info.RecipientOrganizationID);
				return false;
			}
			description = string.Format("Данные организации {0} для организации {1} от {2:dd.MM.yyyy HH:mm:ss}",
			                            info.SenderOrganizationID, info.RecipientOrganizationID, info.CreationTime);
			return true;
		}

		public List<ExportImportDataRecord> GetLastDataDescription()
		{
			return Directory.GetFiles(Folder("outgoing")).Select(file =>
				{
					var recipient = Path.GetFileNameWithoutExtension(file);
					return new ExportImportDataRecord
						{
							RecordType = DataRecordType.Export,
							IsValid = true,
							OrganizationID = recipient,
							FileName = string.Format("{0}-{1}.brc", organizationIds[0], recipient),
							FileSize = new FileInfo(file).Length,
							Description = string.Format("Данные организации {0} для организации {1}", organizationIds[0], recipient)
						};
				}).ToList();
		}

		public void SetLastData(byte[] data)
		{
			CryptoContainerInfo info;
			byte[] payload;
			string error;
			if (!CryptoContainerHelper.ReadContainer(data, out info, out payload, out error))
				throw new BrarovoException(error);
			string description;
			if (!DataCanBeProcessed(info, out description))
				throw new BrarovoException(description);

			File.WriteAllBytes(Path.Combine(Folder("incoming"), string.Format("{0}-{1:yyyyMMddHHmmssfff}.dat", info.SenderOrganizationID, info.CreationTime)), payload);
		}

		public byte[] GetLastData(string organizationId)
		{
			var file = Directory.GetFiles(Folder("outgoing")).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == organizationId);
			if (file == null)
				throw new BrarovoException("Нет данных для организации " + organizationId);
			return WriteContainer(organizationIds[0], organizationId, File.ReadAllBytes(file));
		}

		/// <summary>
		/// A container in the format that CryptoContainerHelper reads.
		/// </summary>
		public static byte[] WriteContainer(string sender, string recipient, byte[] payload)
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream))
			using (var sha = SHA256.Create())
			{
				writer.Write(CryptoContainerHelper.Signature);
				writer.Write(sender);
				writer.Write(recipient);
				writer.Write(DateTime.Now.ToBinary());
				writer.Write(payload.Length);
				writer.Write(payload);
				writer.Write(sha.ComputeHash(payload));
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
