using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

namespace Galrobex.GridComputing.GridServices.Example
{
	/// <summary>
	/// Runs once through every operation of the grid service with GridServiceClient's own XxxAsync
	/// methods and XxxCompleted events, printing each result or the error that an event carries.
	/// </summary>
	static class Program
	{
		static readonly AutoResetEvent completed = new AutoResetEvent(false);

		static void Main(string[] args)
		{
			string address = args.Length > 0 ? args[0] : "http://localhost:8733/GridService/";
			BasicHttpBinding binding = new BasicHttpBinding();
			// The answer of Download100KB is larger than the default quota of 64 KB.
			binding.MaxReceivedMessageSize = binding.MaxBufferSize = 1024 * 1024;
			GridServiceClient client = new GridServiceClient(binding, new EndpointAddress(address));
			string agent = "example-agent";
			Guid clientId = Guid.NewGuid();

			client.OpenCompleted += (s, e) => Print("Open", e, () => "opened");
			client.RegisterCompleted += (s, e) => Print("Register", e, () => e.Result);
			client.StartNewJobCompleted += (s, e) => Print("StartNewJob", e, () => e.Result);
			client.UpdateJobProgressCompleted += (s, e) => Print("UpdateJobProgress", e, () => e.Result);
			client.JoinTaskCompleted += (s, e) => Print("JoinTask", e, () => e.Result);
			client.Download100KBCompleted += (s, e) => Print("Download100KB", e, () => e.Result.Length + " bytes");
			client.LockEnterCompleted += (s, e) => Print("LockEnter", e, () => e.Result);
			client.LockUpdateCompleted += (s, e) => Print("LockUpdate", e, () => e.Result);
			client.LockExitCompleted += (s, e) => Print("LockExit", e, () => e.Result);
			client.DisconnectCompleted += (s, e) => Print("Disconnect", e, () => e.Result);
			client.CloseCompleted += (s, e) => Print("Close", e, () => "closed");

			Run(() => client.OpenAsync());
			Run(() => client.RegisterAsync(agent));
			Run(() => client.StartNewJobAsync(agent));
			Run(() => client.UpdateJobProgressAsync(agent, new TaskProgress()));
			Run(() => client.JoinTaskAsync(agent, new TaskResult()));
			Run(() => client.Download100KBAsync());
			Run(() => client.LockEnterAsync(clientId, "Example", "first lock"));
			Run(() => client.LockUpdateAsync(clientId, "Example", "first lock"));
			Run(() => client.LockExitAsync(clientId, "Example", "first lock"));
			Run(() => client.DisconnectAsync(agent));
			Run(() => client.CloseAsync());
		}

		/// <summary>
		/// Starts one call and waits for its Completed event.
		/// </summary>
		static void Run(Action call)
		{
			call();
			completed.WaitOne();
		}

		static void Print(string operation, AsyncCompletedEventArgs e, Func<object> result)
		{
			Console.WriteLine(e.Error == null ? operation + ": " + result() : operation + " failed: " + e.Error.Message);
			completed.Set();
		}
	}
}
