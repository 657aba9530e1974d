using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace Brarovo.Framework.Common
{
	/// <summary>
	/// .NET Remoting on the client side: the channel and the remote objects listed in the
	/// PublisherUrls setting of App.config.
	/// </summary>
	public static class RemotingHelper
	{
		public static IChannel RegisterClientChannel()
		{
			var channel = new TcpClientChannel();
			ChannelServices.RegisterChannel(channel, false);
			return channel;
		}

		/// <summary>
		/// A proxy for each URL of the PublisherUrls setting (separated by ';'). No call is made
		/// here, so a proxy whose object does not run fails only when it is used.
		/// </summary>
		public static List<T> GetAllRegisteredObjects<T>()
		{
			var urls = ConfigurationManager.AppSettings["PublisherUrls"] ?? string.Empty;
			return urls.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries)
			           .Select(url => (T)Activator.GetObject(typeof(T), url.Trim()))
			           .ToList();
		}
	}
}
