// Starts the stand-in for the grid server (see StandInGridServer) on the URL given as the argument.
using System;
using System.Threading;

namespace GridService
{
	static class Program
	{
		static void Main(string[] args)
		{
			string url = args.Length > 0 ? args[0] : "http://localhost:8733/GridService/";
			using (StandInGridServer server = new StandInGridServer(url))
			{
				server.Start();
				Console.WriteLine("Stand-in grid server listening on " + url + " (Ctrl+C stops it).");
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
