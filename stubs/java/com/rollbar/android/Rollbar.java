// Stand-in for the Rollbar Android Java library: the one Notifier of the process, reached through static calls.
package com.rollbar.android;

import android.content.Context;
import android.util.Log;
import java.util.Map;
import org.json.JSONObject;

public class Rollbar {
	public static final String TAG = "Rollbar";
	private static Notifier notifier;

	public static void init(Context context, String accessToken, String environment) {
		init(context, accessToken, environment, true);
	}

	public static synchronized void init(Context context, String accessToken, String environment, boolean registerExceptionHandler) {
		if (isInit()) {
			Log.w(TAG, "Rollbar is running already; this init is ignored.");
			return;
		}
		notifier = new Notifier(context, accessToken, environment, registerExceptionHandler);
		Log.i(TAG, "Rollbar initialized for environment " + environment);
	}

	public static synchronized boolean isInit() {
		return notifier != null;
	}

	private static Notifier notifier() {
		if (!isInit())
			Log.e(TAG, "Rollbar has no notifier yet: call init before this.");
		return notifier;
	}

	public static void reportException(Throwable throwable) { reportException(throwable, null); }
	public static void reportException(Throwable throwable, String description) { reportException(throwable, description, null); }

	public static void reportException(Throwable throwable, String description, String level) {
		if (notifier() != null) notifier.reportException(throwable, description, level);
	}

	public static void reportMessage(String message) { reportMessage(message, "info"); }
	public static void reportMessage(String message, String level) { reportMessage(message, level, null); }

	public static void reportMessage(String message, String level, Map<String, String> params) {
		if (notifier() != null) notifier.reportMessage(message, level, params);
	}

	public static void setDefaultCaughtExceptionLevel(String level) { if (notifier() != null) notifier.setDefaultCaughtExceptionLevel(level); }
	public static void setEndpoint(String endpoint) { if (notifier() != null) notifier.setEndpoint(endpoint); }
	public static void setIncludeLogcat(boolean includeLogcat) { if (notifier() != null) notifier.setIncludeLogcat(includeLogcat); }
	public static void setPersonData(String id, String username, String email) { if (notifier() != null) notifier.setPersonData(id, username, email); }
	public static void setPersonData(JSONObject personData) { if (notifier() != null) notifier.setPersonData(personData); }
	public static void setReportUncaughtExceptions(boolean report) { if (notifier() != null) notifier.setReportUncaughtExceptions(report); }
	public static void setSendOnUncaughtException(boolean send) { if (notifier() != null) notifier.setSendOnUncaughtException(send); }
	public static void setUncaughtExceptionLevel(String level) { if (notifier() != null) notifier.setUncaughtExceptionLevel(level); }
}
