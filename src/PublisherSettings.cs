using System;

namespace Brarovo.Integration.Publisher
{
	[Serializable]
	public class PublisherSettings
	{
		/// <summary>
		/// The organisations the publisher serves, separated by ','.
		/// </summary>
		public string OrganizationIDs { get; set; }
	}
}
