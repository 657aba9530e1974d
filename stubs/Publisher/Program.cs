// Stand-in for the braratroPublisher service, which is another program and cannot be had here.
// It hosts one IPublisher over .NET Remoting (TCP on localhost) that works from a data folder:
//   outgoing/   payloads to hand over, each named for its recipient organisation (2.dat: for 2)
//   incoming/   payloads taken in from containers addressed to one of its organisations
//   sessions.txt  cash sessions, a line each: number;operDay;openDate;endDate;numberBraratroRms;numberFiscal
//   ftp/        stands for the FTP server of the export for 1C
using System;
using System.Collections;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace Brarovo.Stubs.Publisher
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 3)
			{
				Console.Error.WriteLine("usage: braratroPublisherStub.exe <port> <organisation IDs, separated by ','> <data folder>");
				return 1;
			}

			var properties = new Hashtable
				{
					{ "port", int.Parse(args[0]) },
					{ "bindTo", IPAddress.Loopback.ToString() },
					{ "machineName", "localhost" }
				};
			ChannelServices.RegisterChannel(new TcpChannel(properties, null, null), false);
			RemotingServices.Marshal(new StubPublisher(args[1], args[2]), "braratroPublisher");

			Console.WriteLine("braratroPublisher stand-in: tcp://localhost:{0}/braratroPublisher", args[0]);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
