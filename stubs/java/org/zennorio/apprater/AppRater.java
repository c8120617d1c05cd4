// Stand-in for the AppRater Java library: counts launches and asks for a rating, state in the app's shared preferences.
package org.zennorio.apprater;

import android.app.AlertDialog;
import android.content.Context;
import android.content.DialogInterface;
import android.content.Intent;
import android.content.SharedPreferences;
import java.util.Objects;

public class AppRater {
	private static final String PREFS = "apprater";
	private static final int DEFAULT_DAYS = 3, DEFAULT_LAUNCHES = 7;
	private static final long DAY = 24L * 60 * 60 * 1000;

	private static int daysForRemind = 2, launchesForRemind = 5;
	private static boolean dontRemindButtonVisible = true, versionCodeCheck, versionNameCheck;
	private static int theme = AlertDialog.THEME_HOLO_LIGHT;
	private static Market market = new GoogleMarket();

	public static void setMarket(Market m) { market = m; }
	public static Market getMarket() { return market; }
	public static void setDarkTheme() { theme = AlertDialog.THEME_HOLO_DARK; }
	public static void setLightTheme() { theme = AlertDialog.THEME_HOLO_LIGHT; }
	public static void setDontRemindButtonVisible(boolean visible) { dontRemindButtonVisible = visible; }
	public static void setNumDaysForRemindLater(int days) { daysForRemind = days; }
	public static void setNumLaunchesForRemindLater(int launches) { launchesForRemind = launches; }
	public static void setVersionCodeCheckEnabled(boolean enabled) { versionCodeCheck = enabled; }
	public static void setVersionNameCheckEnabled(boolean enabled) { versionNameCheck = enabled; }

	public static void app_launched(Context context) {
		app_launched(context, DEFAULT_DAYS, DEFAULT_LAUNCHES);
	}

	public static void app_launched(Context context, int daysUntilPrompt, int launchesUntilPrompt) {
		app_launched(context, daysUntilPrompt, launchesUntilPrompt, daysForRemind, launchesForRemind);
	}

	public static void app_launched(Context context, int daysUntilPrompt, int launchesUntilPrompt, int daysForRemind, int launchesForRemind) {
		SharedPreferences prefs = context.getSharedPreferences(PREFS, 0);
		SharedPreferences.Editor editor = prefs.edit();
		ApplicationRatingInfo info = ApplicationRatingInfo.createApplicationInfo(context);
		if ((versionCodeCheck && prefs.getInt("versioncode", info.getApplicationVersionCode()) != info.getApplicationVersionCode())
				|| (versionNameCheck && !Objects.equals(prefs.getString("versionname", info.getApplicationVersionName()), info.getApplicationVersionName()))) {
			editor.clear().commit();
			prefs = context.getSharedPreferences(PREFS, 0);
			editor = prefs.edit();
		}
		editor.putInt("versioncode", info.getApplicationVersionCode()).putString("versionname", info.getApplicationVersionName());
		if (prefs.getBoolean("never_ask", false))
			return;

		long launches = prefs.getLong("launches", 0) + 1;
		long now = System.currentTimeMillis();
		long first = prefs.getLong("counted_from", 0);
		if (first == 0)
			editor.putLong("counted_from", first = now);
		editor.putLong("launches", launches).commit();

		boolean reminded = prefs.getBoolean("remindlater", false);
		int days = reminded ? daysForRemind : daysUntilPrompt;
		int count = reminded ? launchesForRemind : launchesUntilPrompt;
		if (launches >= count && now >= first + days * DAY)
			showRateDialog(context);
	}

	public static void rateNow(Context context) {
		context.startActivity(new Intent(Intent.ACTION_VIEW, market.getMarketURI(context)));
	}

	public static void resetData(Context context) {
		context.getSharedPreferences(PREFS, 0).edit().clear().commit();
	}

	public static void showRateDialog(final Context context) {
		final String name = ApplicationRatingInfo.createApplicationInfo(context).getApplicationName();
		AlertDialog.Builder builder = new AlertDialog.Builder(context, theme)
				.setTitle("Rate " + name)
				.setMessage("Do you like " + name + "? A rating in the store tells us how we are doing.")
				.setPositiveButton("Rate " + name, new DialogInterface.OnClickListener() {
					public void onClick(DialogInterface dialog, int which) {
						rateNow(context);
						context.getSharedPreferences(PREFS, 0).edit().putBoolean("never_ask", true).commit();
					}
				})
				.setNeutralButton("Remind me later", new DialogInterface.OnClickListener() {
					public void onClick(DialogInterface dialog, int which) {
						context.getSharedPreferences(PREFS, 0).edit().putBoolean("remindlater", true)
								.putLong("launches", 0).putLong("counted_from", System.currentTimeMillis()).commit();
					}
				});
		if (dontRemindButtonVisible) {
			builder.setNegativeButton("No, thanks", new DialogInterface.OnClickListener() {
				public void onClick(DialogInterface dialog, int which) {
					context.getSharedPreferences(PREFS, 0).edit().putBoolean("never_ask", true).commit();
				}
			});
		}
		builder.create().show();
	}
}
