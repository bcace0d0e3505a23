// Stand-in for the phone system the console talks to: serves its portal web services (and the update check)
// over HTTP on 127.0.0.1, from the data file beside it.
// Usage: PbxStandIn.exe --port 8090 [--data file]
using System;
using System.IO;
using System.Threading;

namespace PbxStandIn
{
	static class Program
	{
		static void Main(string[] args)
		{
			int port = 8090;
			string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx-data.xml");
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port")
					port = int.Parse(args[i + 1]);
				else if (args[i] == "--data")
					dataFile = args[i + 1];
			}
			PbxData data = PbxData.Load(dataFile);
			new PortalServer(data, port).Start();
			new CallControlServer(data).Start();
			Console.WriteLine("Phone system stand-in: portal on http://127.0.0.1:{0}/dbagent/jaxrpc/, {1} users from {2}", port, data.Users.Count, dataFile);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
