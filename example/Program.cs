// The project's example: `apprater` and `rollbar` walk-throughs on the stand-in device's app.
using System;
using Android.App;
using Org.Zennorio.Apprater;

var app = Application.Context;
switch (args.Length > 0 ? args [0] : "") {
case "apprater":
	var info = ApplicationRatingInfo.CreateApplicationInfo (app);
	Console.WriteLine ($"app: {info.ApplicationName} {info.ApplicationVersionName} (version code {info.ApplicationVersionCode})");
	for (int launch = 1; launch <= 3; launch++) {
		Console.WriteLine ($"launch {launch}: the dialog shows on launch 3");
		AppRater.App_launched (app, 0, 3);
	}
	Console.WriteLine ("rate now through GoogleMarket:");
	AppRater.RateNow (app);
	Console.WriteLine ("rate now through AmazonMarket:");
	AppRater.Market = new AmazonMarket ();
	AppRater.RateNow (app);
	AppRater.ResetData (app);
	Console.WriteLine ("data reset: launches count from zero again");
	return 0;
default:
	Console.WriteLine ("usage: dotnet run --project example -- apprater|rollbar");
	return 2;
}
