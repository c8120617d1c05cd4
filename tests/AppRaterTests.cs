using System;
using Android.Content;
using Org.Zennorio.Apprater;
using Xunit;

public class AppRaterTests {
	/// <summary>
	/// Button ids for Device.Tap; they are Android's BUTTON_POSITIVE, BUTTON_NEGATIVE and
	/// BUTTON_NEUTRAL, as in the dialog text.
	/// </summary>
	const int Rate = -1, NoThanks = -2, Later = -3;

	/// <summary>
	/// Launches a fresh app up to 20 times and returns the launch on which a dialog first appears,
	/// or 0 if none does; after the first launch the stored start time is moved back by
	/// backdateDays, so from the second launch on the app looks that many days old.
	/// </summary>
	static int LaunchesUntilDialog (Action<Context> launch, int backdateDays)
	{
		string data = Device.NewDataDir ();
		var app = Device.NewApp (data);
		for (int n = 1; n <= 20; n++) {
			launch (app);
			if (Device.LastDialog (app) != null)
				return n;
			if (n == 1)
				Device.Backdate (data, backdateDays);
		}
		return 0;
	}

	[Fact]
	public void App_launched_prompts_once_both_the_days_and_the_launches_are_reached ()
	{
		// With the defaults and three days back, the dialog comes on launch 7. With 2 days and 3
		// launches it comes on launch 3, but one day back is short of 2 days, so none comes in 20
		// launches.
		Assert.Equal (7, LaunchesUntilDialog (app => AppRater.App_launched (app), 3));
		Assert.Equal (3, LaunchesUntilDialog (app => AppRater.App_launched (app, 2, 3), 2));
		Assert.Equal (0, LaunchesUntilDialog (app => AppRater.App_launched (app, 2, 3), 1));
		Assert.Equal (4, LaunchesUntilDialog (app => AppRater.App_launched (app, 0, 4, 9, 9), 0));
	}

	[Fact]
	public void App_launched_never_prompts_after_no_thanks_or_rate_and_restarts_after_remind_later ()
	{
		AppRater.SetNumDaysForRemindLater (0);
		AppRater.SetNumLaunchesForRemindLater (2);
		var app = Device.NewApp ();
		AppRater.App_launched (app, 0, 1);
		Device.Tap (app, Later);
		// With 0 days and 2 launches for remind later, the one launch after Later is not enough,
		// so the last dialog is still the dismissed one and the next launch shows it again.
		AppRater.App_launched (app, 0, 1);
		Assert.StartsWith ("dismissed", Device.LastDialog (app));
		foreach (int choice in new [] { NoThanks, Rate }) {
			AppRater.App_launched (app, 0, 1);
			Assert.StartsWith ("showing", Device.LastDialog (app));
			Device.Tap (app, choice);
			for (int n = 0; n < 3; n++)
				AppRater.App_launched (app, 0, 1);
			Assert.StartsWith ("dismissed", Device.LastDialog (app));
			Assert.Equal (choice == Rate, Device.LastActivity (app) != null);
			// A fresh app with its own data, so the second choice is not met by the first one's
			// decision.
			app = Device.NewApp ();
		}
		AppRater.SetNumDaysForRemindLater (2);
		AppRater.SetNumLaunchesForRemindLater (5);
	}

	[Fact]
	public void A_new_version_code_starts_the_counts_afresh_when_checked ()
	{
		string data = Device.NewDataDir ();
		AppRater.SetVersionCodeCheckEnabled (true);
		AppRater.SetVersionNameCheckEnabled (true);
		try {
			AppRater.App_launched (Device.NewApp (data, 42), 0, 3);
			AppRater.App_launched (Device.NewApp (data, 42), 0, 3);
			var update = Device.NewApp (data, 43);
			// The same data directory with a new version code restarts the launch count, so only
			// the third launch of 43 reaches 3.
			AppRater.App_launched (update, 0, 3);
			AppRater.App_launched (update, 0, 3);
			Assert.Null (Device.LastDialog (update));
			AppRater.App_launched (update, 0, 3);
			Assert.StartsWith ("showing", Device.LastDialog (update));
			var unnamed = new Context ("org.example.notes", "Notes", 1, null, Device.NewDataDir ());
			AppRater.App_launched (unnamed, 0, 1);
			Assert.StartsWith ("showing", Device.LastDialog (unnamed));
		} finally {
			AppRater.SetVersionCodeCheckEnabled (false);
			AppRater.SetVersionNameCheckEnabled (false);
		}
	}

	[Fact]
	public void ShowRateDialog_offers_rate_later_and_no_thanks_unless_hidden ()
	{
		var app = Device.NewApp ();
		AppRater.ShowRateDialog (app);
		Assert.Equal ("showing light dialog 'Rate Notes' {-1=Rate Notes, -3=Remind me later, -2=No, thanks}", Device.LastDialog (app));
		AppRater.SetDontRemindButtonVisible (false);
		AppRater.SetDarkTheme ();
		try {
			AppRater.ShowRateDialog (app);
			Assert.Equal ("showing dark dialog 'Rate Notes' {-1=Rate Notes, -3=Remind me later}", Device.LastDialog (app));
		} finally {
			AppRater.SetDontRemindButtonVisible (true);
			AppRater.SetLightTheme ();
		}
	}

	[Fact]
	public void RateNow_opens_the_page_of_the_market_that_was_set ()
	{
		var app = Device.NewApp ();
		AppRater.RateNow (app);
		Assert.Equal ("Intent { act=android.intent.action.VIEW dat=market://details?id=org.example.notes }", Device.LastActivity (app));
		AppRater.Market = new AmazonMarket ();
		try {
			Assert.IsType<AmazonMarket> (AppRater.Market);
			AppRater.RateNow (app);
			Assert.Equal ("Intent { act=android.intent.action.VIEW dat=amzn://apps/android?p=org.example.notes }", Device.LastActivity (app));
		} finally {
			AppRater.Market = new GoogleMarket ();
		}
	}

	[Fact]
	public void ResetData_makes_the_dialog_wait_for_the_thresholds_again ()
	{
		var app = Device.NewApp ();
		AppRater.App_launched (app, 0, 2);
		AppRater.ResetData (app);
		AppRater.App_launched (app, 0, 2);
		Assert.Null (Device.LastDialog (app));
		AppRater.App_launched (app, 0, 2);
		Assert.StartsWith ("showing", Device.LastDialog (app));
	}
}
