// The project's example: `apprater` and `rollbar` walk-throughs on the stand-in device's app.
using System;
using Android.App;
using Com.Rollbar.Android;
using Org.Zennorio.Apprater;

// Both walk-throughs use this context.
var app = Application.Context;
// With no arguments, the empty string falls to the default case, which prints usage and returns
// exit code 2.
switch (args.Length > 0 ? args [0] : "") {
case "apprater":
	var info = ApplicationRatingInfo.CreateApplicationInfo (app);
	Console.WriteLine ($"app: {info.ApplicationName} {info.ApplicationVersionName} (version code {info.ApplicationVersionCode})");
	// Calls App_launched three times, each time with 0 and 3.
	for (int launch = 1; launch <= 3; launch++) {
		Console.WriteLine ($"launch {launch}: the dialog shows on launch 3");
		AppRater.App_launched (app, 0, 3);
	}
	Console.WriteLine ("rate now through GoogleMarket:");
	AppRater.RateNow (app);
	Console.WriteLine ("rate now through AmazonMarket:");
	// Each RateNow call follows an assignment to AppRater.Market.
	AppRater.Market = new AmazonMarket ();
	AppRater.RateNow (app);
	Console.WriteLine ("rate now through a store written in C#:");
	// Store is a C# IMarket defined below.
	AppRater.Market = new Store ();
	AppRater.RateNow (app);
	AppRater.ResetData (app);
	Console.WriteLine ("data reset: launches count from zero again");
	return 0;
case "rollbar":
	// The using block disposes api after its received items are printed.
	using (var api = new RollbarApi ()) {
		Rollbar.Init (app, "example-token", "example");
		// SetEndpoint is called after Init and given the endpoint of the local api object.
		Rollbar.SetEndpoint (api.Endpoint);
		Rollbar.SetPersonData ("42", "ada", "ada@example.org");
		Rollbar.ReportMessage ("the example says hello");
		try {
			// The invalid text makes the JSONObject constructor throw a Java exception, which is
			// caught as Java.Lang.Throwable and reported.
			new Org.Json.JSONObject ("not json");
		} catch (Java.Lang.Throwable e) {
			Rollbar.ReportException (e, "reading the settings");
		}
		// WaitFor receives the same description string that was passed to ReportException.
		api.WaitFor ("reading the settings");
		foreach (var item in api.Received)
			Console.WriteLine ($"the API received: {item ["data"] ["level"]} {item ["data"] ["body"].ToJsonString ()}");
	}
	return 0;
default:
	Console.WriteLine ("usage: dotnet run --project example -- apprater|rollbar");
	return 2;
}

/// <summary>
/// Returns the same fixed URI whatever context it is given.
/// </summary>
class Store : Java.Lang.Object, IMarket {
	public Android.Net.Uri GetMarketURI (Android.Content.Context context) => Android.Net.Uri.Parse ("https://store.example/apps/notes");
}
