using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Brarovo.Framework.Common.Crypto
{
	/// <summary>
	/// What the header of a container tells.
	/// </summary>
	[Serializable]
	public class CryptoContainerInfo
	{
		public string SenderOrganizationID { get; set; }
		public string RecipientOrganizationID { get; set; }
		public DateTime CreationTime { get; set; }
	}

	/// <summary>
	/// A container file: the signature, a header (sender and recipient organisation IDs as
	/// strings, the creation time as DateTime.ToBinary), the payload length and the payload,
	/// and the SHA-256 of the payload.
	/// </summary>
	public static class CryptoContainerHelper
	{
		public static readonly byte[] Signature = Encoding.ASCII.GetBytes("BRRCONT1");

		public static bool ReadContainer(string path, out CryptoContainerInfo info, out string error)
		{
			byte[] payload;
			return ReadContainer(File.ReadAllBytes(path), out info, out payload, out error);
		}

		/// <summary>
		/// Checks the whole container; false with the reason for anything else.
		/// </summary>
		public static bool ReadContainer(byte[] data, out CryptoContainerInfo info, out byte[] payload, out string error)
		{
			info = null;
			payload = null;
			error = null;
			try
			{
				using (var reader = new BinaryReader(new MemoryStream(data)))
				{
					if (!reader.ReadBytes(Signature.Length).SequenceEqual(Signature))
					{
						error = "файл не является контейнером braratro.";
						return false;
					}
					var header = new CryptoContainerInfo
						{
							SenderOrganizationID = reader.ReadString(),
							RecipientOrganizationID = reader.ReadString(),
							CreationTime = DateTime.FromBinary(reader.ReadInt64())
						};
					var body = reader.ReadBytes(reader.ReadInt32());
					var hash = reader.ReadBytes(32);
					using (var sha = SHA256.Create())
					{
						if (!sha.ComputeHash(body).SequenceEqual(hash) || reader.BaseStream.Position != data.Length)
						{
							error = "контрольная сумма данных не совпадает.";
							return false;
						}
					}
					info = header;
					payload = body;
					return true;
				}
			}
			catch (Exception e) when (e is EndOfStreamException || e is ArgumentException || e is FormatException)
			{
				error = "структура контейнера нарушена.";
				return false;
			}
		}
	}
}
