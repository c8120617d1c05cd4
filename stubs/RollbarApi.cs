// Stand-in for the Rollbar API: takes POSTed items on loopback, answers as the API does, and keeps what it received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

/// <summary>
/// Listens on a loopback port from FreePort and serves on a background thread. A POST that parses
/// and gives every item an access_token is stored whole, and WaitFor polls the stored items under a
/// lock that each stored batch pulses.
/// </summary>
public sealed class RollbarApi : IDisposable {
	readonly HttpListener listener = new HttpListener ();
	readonly List<JsonObject> items = new List<JsonObject> ();

	public string Endpoint { get; } = $"http://127.0.0.1:{FreePort ()}/api/1/items/";

	public RollbarApi ()
	{
		listener.Prefixes.Add (Endpoint);
		listener.Start ();
		new Thread (Serve) { IsBackground = true }.Start ();
	}

	public static int FreePort ()
	{
		var probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((IPEndPoint) probe.LocalEndpoint).Port;
		probe.Stop ();
		return port;
	}

	void Serve ()
	{
		while (true) {
			HttpListenerContext call;
			try {
				call = listener.GetContext ();
			} catch (Exception) {
				return;
			}
			var (status, answer) = call.Request.HttpMethod != "POST" ? (405, "{\"err\":1,\"message\":\"POST items\"}")
				: Take (new StreamReader (call.Request.InputStream).ReadToEnd ());
			call.Response.StatusCode = status;
			call.Response.ContentType = "application/json";
			call.Response.OutputStream.Write (Encoding.UTF8.GetBytes (answer));
			call.Response.Close ();
		}
	}

	(int, string) Take (string body)
	{
		List<JsonObject> posted;
		try {
			var json = JsonNode.Parse (body);
			posted = json is JsonArray array ? array.Select (i => i.AsObject ()).ToList () : new List<JsonObject> { json.AsObject () };
		} catch (Exception) {
			return (400, "{\"err\":1,\"message\":\"invalid JSON\"}");
		}
		if (posted.Any (i => i ["access_token"] == null))
			return (403, "{\"err\":1,\"message\":\"access token required\"}");
		lock (items) {
			items.AddRange (posted);
			Monitor.PulseAll (items);
			return (200, $"{{\"err\":0,\"result\":{{\"count\":{posted.Count},\"received\":{items.Count}}}}}");
		}
	}

	public JsonObject[] Received {
		get { lock (items) return items.ToArray (); }
	}

	// The first item whose text holds the marker, waiting up to ten seconds for it.
	public JsonObject WaitFor (string marker, int seconds = 10)
	{
		var until = DateTime.UtcNow.AddSeconds (seconds);
		lock (items) {
			while (true) {
				var found = items.FirstOrDefault (i => i.ToJsonString ().Contains (marker));
				if (found != null || DateTime.UtcNow > until)
					return found;
				Monitor.Wait (items, 100);
			}
		}
	}

	public void Dispose () => listener.Close ();
}
