/*
 * Sets up the Rollbar instance shared by every test class, once per process, pointed at one stub
 * API, and checks what its reports look like on arrival. Each report carries a fresh marker so its
 * item can be found among everything the stub has received.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Com.Rollbar.Android;
using Org.Json;
using Xunit;

public class RollbarTests {
	public static readonly RollbarApi Api = new RollbarApi ();
	public static readonly string Data = Device.NewDataDir ();
	public static readonly List<string> EarlierHandlerSaw = new List<string> ();
	/// <summary>
	/// Reports before Init, notes whether Rollbar was already started, and installs EarlierHandler
	/// before Init so the crash tests can see that Rollbar's handler hands exceptions on to the one
	/// it found.
	/// </summary>
	static readonly Lazy<bool> initBefore = new Lazy<bool> (() => {
		Rollbar.ReportMessage ("before init");
		bool init = Rollbar.IsInit;
		Java.Lang.Thread.DefaultUncaughtExceptionHandler = new EarlierHandler ();
		Rollbar.Init (Device.NewApp (Data), "test-token", "test", true);
		Rollbar.SetEndpoint (Api.Endpoint);
		return init;
	});

	class EarlierHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler {
		public void UncaughtException (Java.Lang.Thread t, Java.Lang.Throwable e) => EarlierHandlerSaw.Add (e.Message);
	}

	// Rollbar starts once for the process, after a report made before it; Start tells whether it had started then.
	public static bool Start () => initBefore.Value;

	/// <summary>
	/// 32 hex digits with no hyphens, unique enough to find one item among all received.
	/// </summary>
	public static string Marker () => Guid.NewGuid ().ToString ("N");

	/// <summary>
	/// A GUID is not valid JSON, so the constructor throws a real org.json exception whose message
	/// holds the marker.
	/// </summary>
	public static Java.Lang.Throwable Caught (string marker) => Assert.Throws<Java.Lang.Throwable> (() => new JSONObject (marker));

	/// <summary>
	/// If no item arrives within ten seconds WaitFor gives null and the indexer throws, failing the
	/// test.
	/// </summary>
	static JsonNode Data_ (string marker) => Api.WaitFor (marker) ["data"];

	[Fact]
	public void Init_starts_Rollbar_once_and_nothing_is_sent_before ()
	{
		Assert.False (Start ());
		Assert.True (Rollbar.IsInit);
		// A second Init with another token is ignored, as the token check below shows.
		Rollbar.Init (Device.NewApp (), "other-token", "other");
		string m = Marker ();
		Rollbar.ReportMessage (m);
		Assert.Equal ("test-token", (string) Api.WaitFor (m) ["access_token"]);
		Assert.Equal ("test", (string) Data_ (m) ["environment"]);
		Assert.Null (Api.WaitFor ("before init", 0));
	}

	[Fact]
	public void ReportException_sends_the_trace_with_its_description_and_level ()
	{
		Start ();
		string[] m = { Marker (), Marker (), Marker () };
		Rollbar.ReportException (Caught (m [0]));
		Rollbar.ReportException (Caught (m [1]), "reading settings");
		Rollbar.ReportException (Caught (m [2]), "reading more", "critical");
		var trace = Data_ (m [0]) ["body"] ["trace"];
		Assert.Equal ("org.json.JSONException", (string) trace ["exception"] ["class"]);
		Assert.Contains (m [0], (string) trace ["exception"] ["message"]);
		// The frames name org.json.JSONObject because the exception was thrown in its constructor.
		Assert.Contains ("org.json.JSONObject", trace ["frames"].ToJsonString ());
		Assert.Equal ("warning", (string) Data_ (m [0]) ["level"]);
		Assert.Equal ("reading settings", (string) Data_ (m [1]) ["body"] ["trace"] ["exception"] ["description"]);
		Assert.Equal ("critical", (string) Data_ (m [2]) ["level"]);
	}

	[Fact]
	public void ReportMessage_sends_the_message_its_level_and_params ()
	{
		Start ();
		string[] m = { Marker (), Marker (), Marker () };
		Rollbar.ReportMessage (m [0]);
		Rollbar.ReportMessage (m [1], "error");
		Rollbar.ReportMessage (m [2], "debug", new Dictionary<string, string> { ["screen"] = "home" });
		Assert.Equal ("info", (string) Data_ (m [0]) ["level"]);
		Assert.Equal (m [0], (string) Data_ (m [0]) ["body"] ["message"] ["body"]);
		Assert.Equal ("error", (string) Data_ (m [1]) ["level"]);
		Assert.Equal ("home", (string) Data_ (m [2]) ["body"] ["message"] ["screen"]);
	}

	[Fact]
	public void SetPersonData_puts_the_person_in_the_items ()
	{
		Start ();
		string[] m = { Marker (), Marker () };
		Rollbar.SetPersonData ("7", "ada", "ada@example.org");
		Rollbar.ReportMessage (m [0]);
		Assert.Equal ("ada@example.org", (string) Data_ (m [0]) ["person"] ["email"]);
		Rollbar.SetPersonData (new JSONObject ("{\"id\":\"8\"}"));
		Rollbar.ReportMessage (m [1]);
		Assert.Equal ("8", (string) Data_ (m [1]) ["person"] ["id"]);
	}

	[Fact]
	public void Settings_choose_the_endpoint_the_logcat_and_the_default_level ()
	{
		Start ();
		string[] m = { Marker (), Marker () };
		using (var other = new RollbarApi ()) {
			// The endpoint is put back before the other stub is disposed, so the reports that
			// follow go to Api again.
			Rollbar.SetEndpoint (other.Endpoint);
			Rollbar.ReportMessage (m [0]);
			Assert.NotNull (other.WaitFor (m [0]));
			Rollbar.SetEndpoint (Api.Endpoint);
		}
		Assert.Null (Api.WaitFor (m [0], 0));
		Rollbar.SetIncludeLogcat (true);
		Rollbar.SetDefaultCaughtExceptionLevel ("error");
		// Logcat and the default caught level are set only around this report and put back before
		// the asserts, which read the item after it is sent.
		Rollbar.ReportException (Caught (m [1]));
		Rollbar.SetIncludeLogcat (false);
		Rollbar.SetDefaultCaughtExceptionLevel ("warning");
		Assert.Equal ("error", (string) Data_ (m [1]) ["level"]);
		Assert.Contains ("I/Rollbar: Rollbar initialized for environment test", Data_ (m [1]) ["client"] ["android"] ["logs"].ToJsonString ());
	}
}
