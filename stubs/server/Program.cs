// Stand-in for the app's back end, as a program: server [folder] [port] serves the folder (the
// current one by default) on http://localhost:port/ (8090 by default) until it is stopped.
using System;
using System.Threading;

namespace StandIn
{
	static class ServerProgram
	{
		static int Main (string[] args)
		{
			var folder = args.Length > 0 ? args [0] : ".";
			var port = args.Length > 1 ? int.Parse (args [1]) : 8090;
			using (var server = Server.Start (folder, port)) {
				Console.WriteLine ($"server: serving {System.IO.Path.GetFullPath (folder)} on http://localhost:{port}/");
				Thread.Sleep (Timeout.Infinite);
			}
			return 0;
		}
	}
}
