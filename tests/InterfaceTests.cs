/*
 * Checks calls both ways across the Java boundary: Java code calling C# implementations of IMarket
 * and IHttpResponseHandler, and C# driving Rollbar's HTTP classes against the stub API and an
 * unused port.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Com.Rollbar.Android.Http;
using Org.Json;
using Org.Zennorio.Apprater;
using Xunit;

public class InterfaceTests {
	class Store : Java.Lang.Object, IMarket {
		public Exception Closed;

		/// <summary>
		/// Setting Closed makes the next lookup throw, to show how a C# exception reaches the Java
		/// caller.
		/// </summary>
		public Android.Net.Uri GetMarketURI (Context context) => Closed != null ? throw Closed : Android.Net.Uri.Parse ("https://store.example/notes");
	}

	class Handler : Java.Lang.Object, IHttpResponseHandler {
		/// <summary>
		/// Only the first callback sets the result, and Result waits at most 20 seconds before
		/// giving no answer; a response without a status code is written as none.
		/// </summary>
		readonly TaskCompletionSource<string> done = new TaskCompletionSource<string> ();

		public void OnSuccess (HttpResponse r) => done.TrySetResult ($"success {r.StatusCode} {r.ResponseText}");

		public void OnFailure (HttpResponse r) => done.TrySetResult ($"failure {(r.HasStatusCode ? r.StatusCode.ToString () : "none")} {r.ResponseText}");

		public string Result => done.Task.Wait (20000) ? done.Task.Result : "no answer";
	}

	/// <summary>
	/// FreePort lets the probe's port go again and nothing listens here, so connections to it are
	/// refused.
	/// </summary>
	static readonly string Nowhere = $"http://127.0.0.1:{RollbarApi.FreePort ()}/";

	[Fact]
	public void A_store_written_in_CSharp_is_called_back_from_Java ()
	{
		var store = new Store ();
		var app = Device.NewApp ();
		AppRater.Market = store;
		try {
			Assert.Same (store, AppRater.Market);
			AppRater.RateNow (app);
			Assert.Equal ("Intent { act=android.intent.action.VIEW dat=https://store.example/notes }", Device.LastActivity (app));
			store.Closed = new InvalidOperationException ("store closed");
			// The C# exception comes back out of the Java call as a Throwable whose message is its
			// type and message.
			Assert.Equal ("System.InvalidOperationException: store closed", Assert.Throws<Java.Lang.Throwable> (() => AppRater.RateNow (app)).Message);
		} finally {
			AppRater.Market = new GoogleMarket ();
		}
	}

	[Fact]
	public void PostJson_tells_a_CSharp_handler_how_it_went ()
	{
		var manager = HttpRequestManager.Instance;
		var handlers = new [] { new Handler (), new Handler (), new Handler (), new Handler () };
		manager.PostJson (RollbarTests.Api.Endpoint, new JSONObject ("{\"access_token\":\"t\"}"), true, handlers [0]);
		manager.PostJson (RollbarTests.Api.Endpoint, new JSONArray ("[{\"access_token\":\"t\"}]"), false, handlers [1]);
		manager.PostJson (RollbarTests.Api.Endpoint, new JSONObject ("{}"), false, handlers [2]);
		manager.PostJson (Nowhere, new JSONObject ("{}"), true, handlers [3]);
		Assert.StartsWith ("success 200 {\"err\":0,\"result\":{\"count\":1", handlers [0].Result);
		Assert.StartsWith ("success 200", handlers [1].Result);
		// The object without access_token is refused by the stub with 403, and the unreachable
		// port gives no status at all.
		Assert.StartsWith ("failure 403 {\"err\":1", handlers [2].Result);
		Assert.StartsWith ("failure none java.net.ConnectException", handlers [3].Result);
	}

	[Fact]
	public void HttpRequest_sends_what_was_set_and_tries_MaxRetries_times ()
	{
		string marker = RollbarTests.Marker ();
		var sent = new Handler ();
		var request = new HttpRequest (new Java.Net.URL (RollbarTests.Api.Endpoint), "PUT", sent);
		// The method given to the constructor is PUT, which the stub would answer with 405, so
		// success shows that SetMethod replaced it.
		request.SetMethod ("POST");
		request.SetRequestProperty ("Content-Type", "application/json");
		request.SetBody ($"{{\"access_token\":\"t\",\"marker\":\"{marker}\"}}");
		request.Run ();
		Assert.StartsWith ("success 200", sent.Result);
		Assert.Equal (1, request.AttemptNumber);
		Assert.NotNull (RollbarTests.Api.WaitFor (marker, 0));

		var lost = new Handler ();
		request = new HttpRequest (new Java.Net.URL (Nowhere), "POST", lost);
		HttpRequestManager.Instance.RetryRequest (request);
		Assert.StartsWith ("failure none", lost.Result);
		Assert.Equal (HttpRequestManager.MaxRetries, request.AttemptNumber);
	}
}
