using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using Galrobex.GridComputing.GridServices;
using GridService;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Drives GridServiceClient against the stand-in grid server, started on a free loopback port.
	/// </summary>
	public class GridServiceClientTests : IDisposable
	{
		/// <summary>
		/// Field initialisers run before the constructor body, so the port is chosen before the
		/// server starts on it.
		/// </summary>
		readonly string _address = "http://localhost:" + FreePort() + "/GridService/";
		readonly StandInGridServer _server;

		public GridServiceClientTests()
		{
			_server = new StandInGridServer(_address);
			_server.Start();
		}

		public void Dispose()
		{
			_server.Dispose();
		}

		static int FreePort()
		{
			// Port 0 lets the operating system pick a free port, which LocalEndpoint then reports.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		static GridServiceClient Client(string address)
		{
			BasicHttpBinding binding = new BasicHttpBinding();
			// Download100KB's answer exceeds the default 64 KB quota; in buffered mode
			// BasicHttpBinding requires both sizes to be equal, which is why one chained
			// assignment sets both.
			binding.MaxReceivedMessageSize = binding.MaxBufferSize = 1024 * 1024;
			return new GridServiceClient(binding, new EndpointAddress(address));
		}

		/// <summary>
		/// Starts one call and waits for the Completed event that subscribe hands the handler to.
		/// </summary>
		static async Task<T> Completed<T>(Action<EventHandler<T>> subscribe, Action call) where T : AsyncCompletedEventArgs
		{
			// RunContinuationsAsynchronously keeps the awaiting test from running inline, inside
			// TrySetResult, on the thread that raised the event.
			TaskCompletionSource<T> done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
			// Subscribing before the call means a fast reply cannot fire the event unseen.
			// Handlers are never removed, so a second call on the same client also reaches the
			// earlier handler; TrySetResult just returns false on that already-finished source,
			// where SetResult would throw.
			subscribe((sender, e) => done.TrySetResult(e));
			call();
			// If no event arrives, WaitAsync throws TimeoutException after 30 seconds, so the test
			// fails instead of hanging.
			return await done.Task.WaitAsync(TimeSpan.FromSeconds(30));
		}

		static Task<RegisterCompletedEventArgs> Register(GridServiceClient client, string agent)
		{
			return Completed<RegisterCompletedEventArgs>(h => client.RegisterCompleted += h, () => client.RegisterAsync(agent));
		}

		static Task<bool> LockEnter(GridServiceClient client, Guid clientId, string lockName)
		{
			// t.Result gives the event arguments; their Result is the bool, or throws
			// TargetInvocationException if the call failed.
			return Completed<LockEnterCompletedEventArgs>(h => client.LockEnterCompleted += h, () => client.LockEnterAsync(clientId, "Job", lockName))
				.ContinueWith(t => t.Result.Result);
		}

		[Fact]
		public async Task RegisterAnswersANewGuid()
		{
			RegisterCompletedEventArgs registered = await Register(Client(_address), "agent");

			Assert.Null(registered.Error);
			Assert.NotEqual(Guid.Empty, registered.Result);
		}

		[Fact]
		public async Task ARegisteredAgentRunsAJobCycle()
		{
			GridServiceClient client = Client(_address);
			await Register(client, "agent");

			StartNewJobCompletedEventArgs started = await Completed<StartNewJobCompletedEventArgs>(h => client.StartNewJobCompleted += h, () => client.StartNewJobAsync("agent"));
			UpdateJobProgressCompletedEventArgs progress = await Completed<UpdateJobProgressCompletedEventArgs>(h => client.UpdateJobProgressCompleted += h, () => client.UpdateJobProgressAsync("agent", new TaskProgress()));
			JoinTaskCompletedEventArgs joined = await Completed<JoinTaskCompletedEventArgs>(h => client.JoinTaskCompleted += h, () => client.JoinTaskAsync("agent", new TaskResult()));
			DisconnectCompletedEventArgs disconnected = await Completed<DisconnectCompletedEventArgs>(h => client.DisconnectCompleted += h, () => client.DisconnectAsync("agent"));

			// The reply's empty result element still deserialises to a TaskDescriptor instance, so
			// the result is not null.
			Assert.NotNull(started.Result);
			Assert.Equal(0, progress.Result);
			Assert.Equal(0, joined.Result);
			Assert.Equal(0, disconnected.Result);
		}

		[Fact]
		public async Task Download100KBBrings102400Bytes()
		{
			GridServiceClient client = Client(_address);

			Download100KBCompletedEventArgs downloaded = await Completed<Download100KBCompletedEventArgs>(h => client.Download100KBCompleted += h, () => client.Download100KBAsync());

			Assert.Equal(102400, downloaded.Result.Length);
		}

		[Fact]
		public async Task ALockIsHeldByOneClientAtATime()
		{
			// Locks are keyed by the pair of type name, always "Job" here, and lock name; each
			// client sends its own Guid.
			GridServiceClient first = Client(_address), second = Client(_address);
			Guid firstId = Guid.NewGuid(), secondId = Guid.NewGuid();

			Assert.True(await LockEnter(first, firstId, "a"));
			Assert.False(await LockEnter(second, secondId, "a"));
			Assert.True(await LockEnter(second, secondId, "b"));
			// Trace: first takes "a" (true), second is refused "a" (false), "b" is a separate key
			// (true), and the holder entering "a" again gets true.
			Assert.True(await LockEnter(first, firstId, "a"));

			LockUpdateCompletedEventArgs updated = await Completed<LockUpdateCompletedEventArgs>(h => first.LockUpdateCompleted += h, () => first.LockUpdateAsync(firstId, "Job", "a"));
			Assert.Equal(0, updated.Result);
			// LockUpdate answers 0 and leaves the holder unchanged, so second is still refused.
			Assert.False(await LockEnter(second, secondId, "a"));

			// Only the holder's exit frees the lock.
			await Completed<LockExitCompletedEventArgs>(h => second.LockExitCompleted += h, () => second.LockExitAsync(secondId, "Job", "a"));
			Assert.False(await LockEnter(second, secondId, "a"));
			LockExitCompletedEventArgs exited = await Completed<LockExitCompletedEventArgs>(h => first.LockExitCompleted += h, () => first.LockExitAsync(firstId, "Job", "a"));
			Assert.Equal(0, exited.Result);
			// Once the holder has exited, "a" is free and second takes it.
			Assert.True(await LockEnter(second, secondId, "a"));
		}

		[Fact]
		public async Task OpenAndCloseChangeTheClientState()
		{
			GridServiceClient client = Client(_address);

			// Open and Close carry no result, so the base AsyncCompletedEventArgs is the event
			// type.
			AsyncCompletedEventArgs opened = await Completed<AsyncCompletedEventArgs>(h => client.OpenCompleted += h, () => client.OpenAsync());
			Assert.Null(opened.Error);
			Assert.Equal(CommunicationState.Opened, client.State);

			AsyncCompletedEventArgs closed = await Completed<AsyncCompletedEventArgs>(h => client.CloseCompleted += h, () => client.CloseAsync());
			Assert.Null(closed.Error);
			Assert.Equal(CommunicationState.Closed, client.State);
		}

		[Fact]
		public async Task AFaultForAnAgentNoLongerRegisteredReachesTheCompletedEvent()
		{
			GridServiceClient client = Client(_address);
			await Register(client, "agent");
			await Completed<DisconnectCompletedEventArgs>(h => client.DisconnectCompleted += h, () => client.DisconnectAsync("agent"));

			StartNewJobCompletedEventArgs started = await Completed<StartNewJobCompletedEventArgs>(h => client.StartNewJobCompleted += h, () => client.StartNewJobAsync("agent"));

			// The server's HTTP 500 reply with a SOAP Fault reaches the client as a FaultException
			// whose Message is the faultstring.
			Assert.IsType<FaultException>(started.Error);
			Assert.Contains("not registered", started.Error.Message);
			Assert.Throws<TargetInvocationException>(() => started.Result);
		}

		[Fact]
		public async Task AServerThatIsNotThereGivesAnError()
		{
			// FreePort has already released this port, so nothing answers, and the failure arrives
			// in Error rather than as a thrown exception.
			RegisterCompletedEventArgs registered = await Register(Client("http://localhost:" + FreePort() + "/GridService/"), "agent");

			Assert.IsAssignableFrom<CommunicationException>(registered.Error);
			Assert.Throws<TargetInvocationException>(() => registered.Result);
		}
	}
}
