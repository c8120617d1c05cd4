/*
 * Checks that the rating library reads the app's label and version from the entry assembly, and
 * that each market builds its store link from the context's package name.
 */
using System.Reflection;
using Android.App;
using Org.Zennorio.Apprater;
using Xunit;

public class AppInfoTests {
	[Fact]
	public void CreateApplicationInfo_gives_the_apps_label_and_version ()
	{
		var app = Assembly.GetEntryAssembly ().GetName ();
		var info = ApplicationRatingInfo.CreateApplicationInfo (Application.Context);
		Assert.Equal (app.Name, info.ApplicationName);
		// The expected code packs the three version parts in base 100, so version 1.2.3 gives
		// 10203.
		Assert.Equal (app.Version.Major * 10000 + app.Version.Minor * 100 + app.Version.Build, info.ApplicationVersionCode);
		Assert.Equal (app.Version.ToString (3), info.ApplicationVersionName);
	}

	[Fact]
	public void Markets_give_the_store_page_of_the_contexts_package ()
	{
		var context = Device.NewApp ("org.example.notes");
		Assert.Equal ("market://details?id=org.example.notes", new GoogleMarket ().GetMarketURI (context).ToString ());
		Assert.Equal ("amzn://apps/android?p=org.example.notes", new AmazonMarket ().GetMarketURI (context).ToString ());
	}
}
