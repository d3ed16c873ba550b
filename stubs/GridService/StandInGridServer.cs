// A stand-in for the grid server, which can't be had here (it hands work to other machines). It
// serves the nine operations of IGridService over HTTP the way BasicHttpBinding calls them: SOAP 1.1,
// one POST a call, the SOAPAction header naming the operation. Each answer is worked out from the
// request and what earlier requests left: registered agents and held locks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace GridService
{
	public class StandInGridServer : IDisposable
	{
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace Service = "http://tempuri.org/";

		readonly HttpListener _listener = new HttpListener();
		readonly HashSet<string> _agents = new HashSet<string>();
		readonly Dictionary<(string, string), Guid> _lockHolders = new Dictionary<(string, string), Guid>();

		public StandInGridServer(string url)
		{
			_listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
		}

		public void Start()
		{
			_listener.Start();
			Task.Run(ServeAsync);
		}

		public void Dispose()
		{
			_listener.Close();
		}

		async Task ServeAsync()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await _listener.GetContextAsync();
				}
				catch (Exception) when (!_listener.IsListening)
				{
					return;
				}
				_ = Task.Run(() => Answer(context));
			}
		}

		void Answer(HttpListenerContext context)
		{
			string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
			string operation = action.Substring(action.LastIndexOf('/') + 1);
			XElement body;
			try
			{
				XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
				object result;
				lock (_agents)
					result = Invoke(operation, call);
				body = new XElement(Service + (operation + "Response"), new XElement(Service + (operation + "Result"), result));
			}
			catch (Exception e)
			{
				context.Response.StatusCode = 500;
				body = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message));
			}

			XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", body));
			byte[] answer = new UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = answer.Length;
			context.Response.OutputStream.Write(answer, 0, answer.Length);
			context.Response.Close();
		}

		object Invoke(string operation, XElement call)
		{
			switch (operation)
			{
				case "Register":
					_agents.Add(Agent(call));
					return Guid.NewGuid();
				case "StartNewJob":
					RegisteredAgent(call);
					return null; // an empty element: a new TaskDescriptor, which has no members
				case "UpdateJobProgress":
				case "JoinTask":
					RegisteredAgent(call);
					return 0;
				case "Disconnect":
					_agents.Remove(RegisteredAgent(call));
					return 0;
				case "Download100KB":
					byte[] data = new byte[100 * 1024];
					Random.Shared.NextBytes(data);
					return Convert.ToBase64String(data);
				case "LockEnter":
				case "LockExit":
				case "LockUpdate":
					return Lock(operation, (Guid)call.Element(Service + "clientId"),
						((string)call.Element(Service + "typeName"), (string)call.Element(Service + "lockName")));
				default:
					throw new InvalidOperationException("The grid service has no operation '" + operation + "'.");
			}
		}

		object Lock(string operation, Guid clientId, (string, string) lockKey)
		{
			bool held = _lockHolders.TryGetValue(lockKey, out Guid holder);
			if (operation == "LockEnter")
			{
				if (held && holder != clientId)
					return false;
				_lockHolders[lockKey] = clientId;
				return true;
			}
			if (operation == "LockExit" && held && holder == clientId)
				_lockHolders.Remove(lockKey);
			return 0;
		}

		static string Agent(XElement call)
		{
			return (string)call.Element(Service + "agent");
		}

		string RegisteredAgent(XElement call)
		{
			string agent = Agent(call);
			if (!_agents.Contains(agent))
				throw new InvalidOperationException("The agent '" + agent + "' is not registered.");
			return agent;
		}
	}
}
