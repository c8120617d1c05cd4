// Stand-in for the Rollbar Android Java library: builds Rollbar items and hands them to its sender thread.
package com.rollbar.android;

import android.content.Context;
import android.util.Log;
import com.rollbar.android.http.HttpRequestManager;
import com.rollbar.android.http.HttpResponse;
import com.rollbar.android.http.HttpResponseHandler;
import java.io.File;
import java.io.IOException;
import java.nio.charset.StandardCharsets;
import java.nio.file.Files;
import java.util.Arrays;
import java.util.Map;
import java.util.concurrent.atomic.AtomicLong;
import org.json.JSONArray;
import org.json.JSONException;
import org.json.JSONObject;

public class Notifier {
	private static final String TAG = Rollbar.TAG;
	private static final AtomicLong written = new AtomicLong();

	private final Context context;
	private final String accessToken, environment;
	private final File itemDirectory;
	private final RollbarThread thread;
	private String endpoint = "https://api.rollbar.com/api/1/items/";
	private String defaultCaughtExceptionLevel = "warning", uncaughtExceptionLevel = "error";
	private boolean includeLogcat, reportUncaughtExceptions = true, sendOnUncaughtException;
	private JSONObject personData;

	public Notifier(Context context, String accessToken, String environment, boolean registerExceptionHandler) {
		this.context = context;
		this.accessToken = accessToken;
		this.environment = environment;
		itemDirectory = new File(context.getCacheDir(), "rollbar-items");
		itemDirectory.mkdirs();
		thread = new RollbarThread(this);
		thread.start();
		if (registerExceptionHandler)
			RollbarExceptionHandler.register(this);
	}

	public void setDefaultCaughtExceptionLevel(String level) { defaultCaughtExceptionLevel = level; }
	public void setEndpoint(String endpoint) { this.endpoint = endpoint; }
	public void setIncludeLogcat(boolean includeLogcat) { this.includeLogcat = includeLogcat; }
	public void setPersonData(JSONObject personData) { this.personData = personData; }
	public void setReportUncaughtExceptions(boolean report) { reportUncaughtExceptions = report; }
	public void setSendOnUncaughtException(boolean send) { sendOnUncaughtException = send; }
	public void setUncaughtExceptionLevel(String level) { uncaughtExceptionLevel = level; }

	public void setPersonData(String id, String username, String email) {
		try {
			setPersonData(new JSONObject().put("id", id).put("username", username).put("email", email));
		} catch (JSONException e) {
			Log.e(TAG, "Invalid person data: " + e);
		}
	}

	public void reportException(Throwable throwable, String description, String level) {
		try {
			thread.queueItem(item(level == null ? defaultCaughtExceptionLevel : level, trace(throwable, description)));
		} catch (JSONException e) {
			Log.e(TAG, "Unable to build the item: " + e);
		}
	}

	public void reportMessage(String message, String level) {
		reportMessage(message, level, null);
	}

	public void reportMessage(String message, String level, Map<String, String> params) {
		try {
			JSONObject body = new JSONObject().put("body", message);
			if (params != null)
				for (Map.Entry<String, String> param : params.entrySet())
					body.put(param.getKey(), param.getValue());
			thread.queueItem(item(level, new JSONObject().put("message", body)));
		} catch (JSONException e) {
			Log.e(TAG, "Unable to build the item: " + e);
		}
	}

	public void uncaughtException(Throwable throwable) {
		if (!reportUncaughtExceptions)
			return;
		try {
			JSONArray items = new JSONArray().put(item(uncaughtExceptionLevel, trace(throwable, null)));
			if (sendOnUncaughtException)
				postItems(items, null);
			else
				writeItems(items);
		} catch (JSONException e) {
			Log.e(TAG, "Unable to build the item: " + e);
		}
	}

	private JSONObject item(String level, JSONObject body) throws JSONException {
		JSONObject client = new JSONObject().put("code_version", context.getVersionCode());
		if (includeLogcat)
			client.put("logs", new JSONArray(Log.getLines()));
		JSONObject data = new JSONObject()
				.put("environment", environment)
				.put("level", level)
				.put("timestamp", System.currentTimeMillis() / 1000)
				.put("platform", "android")
				.put("client", new JSONObject().put("android", client))
				.put("notifier", new JSONObject().put("name", "rollbar-android"))
				.put("body", body);
		if (personData != null)
			data.put("person", personData);
		return new JSONObject().put("access_token", accessToken).put("data", data);
	}

	private static JSONObject trace(Throwable throwable, String description) throws JSONException {
		JSONArray frames = new JSONArray();
		StackTraceElement[] elements = throwable.getStackTrace();
		for (int i = elements.length - 1; i >= 0; i--)
			frames.put(new JSONObject()
					.put("class_name", elements[i].getClassName())
					.put("method", elements[i].getMethodName())
					.put("filename", elements[i].getFileName())
					.put("lineno", elements[i].getLineNumber()));
		JSONObject exception = new JSONObject()
				.put("class", throwable.getClass().getName())
				.put("message", throwable.getMessage())
				.put("description", description);
		return new JSONObject().put("trace", new JSONObject().put("frames", frames).put("exception", exception));
	}

	public File writeItems(JSONArray items) {
		File file = new File(itemDirectory, "items-" + System.currentTimeMillis() + "-" + written.incrementAndGet() + ".json");
		try {
			Files.write(file.toPath(), items.toString().getBytes(StandardCharsets.UTF_8));
			return file;
		} catch (IOException e) {
			Log.e(TAG, "Unable to write the items: " + e);
			return null;
		}
	}

	File[] storedItems() {
		File[] files = itemDirectory.listFiles();
		if (files == null)
			return new File[0];
		Arrays.sort(files);
		return files;
	}

	public void postItems(final JSONArray items, final File file) {
		HttpRequestManager.getInstance().postJson(endpoint, items, false, new HttpResponseHandler() {
			public void onSuccess(HttpResponse response) {
				Log.i(TAG, "Items sent: " + response.getResponseText());
				if (file != null)
					file.delete();
			}

			public void onFailure(HttpResponse response) {
				Log.e(TAG, "Items not sent: " + (response.hasStatusCode() ? response.getStatusCode() + " " : "") + response.getResponseText());
				if (!response.hasStatusCode() && file == null)
					writeItems(items);
			}
		});
	}
}
