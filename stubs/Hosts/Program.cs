// Stand-in for the hosts the program talks to: starts every stand-in whose port is set in this App.config and runs until killed.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Hosts
{
	internal static class Program
	{
		/// <summary>appSettings key of a port → the stand-in served there (the platform stand-ins add theirs).</summary>
		internal static readonly Dictionary<string, Func<int, HttpHost>> Factories = new Dictionary<string, Func<int, HttpHost>>
		{
			["ServerPort"] = port => new ServerHost(port),
			["FDYLPort"] = port => new FdylHost(port),
			["DZYLPort"] = port => new DzylHost(port),
			["XBYLPort"] = port => new DzylHost(port, true),
			["TMYLPort"] = port => new TmylHost(port),
			["DDYLPort"] = port => new DdylHost(port),
			["QIYIPort"] = port => new DdylHost(port, true),
			["GDYLPort"] = port => new GdylHost(port),
			["FBAOPort"] = port => new FbaoHost(port),
			["CGPort"] = port => new CgHost(port),
			["SUNDPort"] = port => new SundHost(port),
		};

		private static void Main()
		{
			foreach (KeyValuePair<string, Func<int, HttpHost>> pair in Factories)
			{
				string port = HttpHost.Setting(pair.Key, null);
				if (port != null)
				{
					HttpHost host = pair.Value(int.Parse(port)).Start();
					Console.WriteLine("{0} listens on {1}/", host.GetType().Name, host.BaseUrl);
				}
			}
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
