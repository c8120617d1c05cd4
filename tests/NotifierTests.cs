/*
 * Tests Rollbar's notifier on its own: uncaught exceptions on Java threads, items written to and
 * posted from files, and a Notifier and RollbarThread built directly. Checks go through the shared
 * stub API and through the files under the global Rollbar's data directory.
 */
using System;
using System.IO;
using System.Linq;
using Com.Rollbar.Android;
using Org.Json;
using Xunit;

public class NotifierTests {
	class Crash : Java.Lang.Object, Java.Lang.IRunnable {
		public string Marker;

		/// <summary>
		/// Throwing inside a Java thread's Run makes it an uncaught exception of that thread, which
		/// is what the handlers under test receive.
		/// </summary>
		public void Run () => throw new InvalidOperationException (Marker);
	}

	static void CrashAThread (string marker)
	{
		var thread = new Java.Lang.Thread (new Crash { Marker = marker });
		thread.Start ();
		thread.Join ();
	}

	static string Stored () =>
		string.Concat (Directory.GetFiles (Path.Combine (RollbarTests.Data, "cache", "rollbar-items")).Select (File.ReadAllText));

	static Notifier NewNotifier (string data = null)
	{
		var notifier = new Notifier (Device.NewApp (data), "direct-token", "test", false);
		notifier.SetEndpoint (RollbarTests.Api.Endpoint);
		return notifier;
	}

	/// <summary>
	/// The argument is raw JSON members placed inside a one-item array, beside a data field.
	/// </summary>
	static JSONArray Items (string marker) => new JSONArray ($"[{{{marker},\"data\":\"x\"}}]");

	[Fact]
	public void Uncaught_exceptions_are_stored_or_sent_and_handed_on ()
	{
		RollbarTests.Start ();
		var api = RollbarTests.Api;
		string[] m = { RollbarTests.Marker (), RollbarTests.Marker (), RollbarTests.Marker () };
		// Without send-on-uncaught the crash is only stored; the next report sends it along, and
		// the earlier handler still gets the exception.
		CrashAThread (m [0]);
		Assert.Contains (m [0], Stored ());
		Assert.Null (api.WaitFor (m [0], 0));
		Rollbar.ReportMessage ("next batch");
		Assert.Equal ("error", (string) api.WaitFor (m [0]) ["data"] ["level"]);
		Assert.Contains (RollbarTests.EarlierHandlerSaw, seen => seen.Contains (m [0]));

		Rollbar.SetSendOnUncaughtException (true);
		Rollbar.SetUncaughtExceptionLevel ("critical");
		CrashAThread (m [1]);
		Rollbar.SetReportUncaughtExceptions (false);
		CrashAThread (m [2]);
		Rollbar.SetReportUncaughtExceptions (true);
		Rollbar.SetSendOnUncaughtException (false);
		Rollbar.SetUncaughtExceptionLevel ("error");
		Assert.Equal ("critical", (string) api.WaitFor (m [1], 0) ["data"] ["level"]);
		Assert.DoesNotContain (m [2], Stored ());
		Assert.Null (api.WaitFor (m [2], 0));
	}

	[Fact]
	public void PostItems_sends_written_items_and_deletes_their_file_once_accepted ()
	{
		var notifier = NewNotifier ();
		string m = RollbarTests.Marker ();
		var items = Items ($"\"access_token\":\"t\",\"marker\":\"{m}\"");
		var file = notifier.WriteItems (items);
		Assert.Contains (m, File.ReadAllText (file.Path));
		notifier.PostItems (items, file);
		Assert.NotNull (RollbarTests.Api.WaitFor (m, 0));
		// A 200 answer deletes the file; the stub refuses the item without access_token with 403,
		// so its file stays.
		Assert.False (file.Exists ());
		var refused = Items ("\"marker\":\"no token\"");
		file = notifier.WriteItems (refused);
		notifier.PostItems (refused, file);
		Assert.True (file.Exists ());
	}

	[Fact]
	public void A_Notifier_and_a_RollbarThread_made_directly_deliver_their_items ()
	{
		string data = Device.NewDataDir ();
		var notifier = NewNotifier (data);
		var m = Enumerable.Range (0, 5).Select (_ => RollbarTests.Marker ()).ToArray ();
		notifier.WriteItems (Items ($"\"access_token\":\"t\",\"marker\":\"{m [3]}\""));
		var thread = new RollbarThread (notifier);
		thread.Start ();
		thread.QueueItem (new JSONObject ($"{{\"access_token\":\"t\",\"marker\":\"{m [0]}\"}}"));
		notifier.ReportMessage (m [1], "info");
		NewNotifier (data).ReportMessage (m [4], "info");
		Assert.NotNull (RollbarTests.Api.WaitFor (m [0]));
		Assert.NotNull (RollbarTests.Api.WaitFor (m [4]));
		Assert.Equal ("direct-token", (string) RollbarTests.Api.WaitFor (m [1]) ["access_token"]);
		// The item written before the thread started is sent once, though a second notifier shares
		// the same data directory.
		Assert.Single (RollbarTests.Api.Received, i => i.ToJsonString ().Contains (m [3]));
		RollbarExceptionHandler.Register (notifier);
		notifier.SetSendOnUncaughtException (true);
		CrashAThread (m [2]);
		notifier.SetReportUncaughtExceptions (false);
		// The zero wait checks with no real delay, so the item sent on the crash must already have
		// arrived.
		Assert.Equal ("direct-token", (string) RollbarTests.Api.WaitFor (m [2], 0) ["access_token"]);
	}
}
