// Stand-in for the AppRater Java library: the app's name and version.
package org.zennorio.apprater;

import android.content.Context;

public final class ApplicationRatingInfo {
	private final String applicationName, applicationVersionName;
	private final int applicationVersionCode;

	private ApplicationRatingInfo(String name, int versionCode, String versionName) {
		applicationName = name;
		applicationVersionCode = versionCode;
		applicationVersionName = versionName;
	}

	public static ApplicationRatingInfo createApplicationInfo(Context context) {
		return new ApplicationRatingInfo(context.getApplicationLabel(), context.getVersionCode(), context.getVersionName());
	}

	public String getApplicationName() { return applicationName; }
	public int getApplicationVersionCode() { return applicationVersionCode; }
	public String getApplicationVersionName() { return applicationVersionName; }
}
