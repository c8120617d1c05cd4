// Stand-in for the Rollbar Android Java library: posts JSON, now or on a worker thread, and retries requests.
package com.rollbar.android.http;

import java.net.MalformedURLException;
import java.net.URL;
import org.json.JSONArray;
import org.json.JSONObject;

public class HttpRequestManager {
	public static final int MAX_RETRIES = 5;
	private static final HttpRequestManager instance = new HttpRequestManager();

	public static HttpRequestManager getInstance() {
		return instance;
	}

	public void postJson(String urlString, JSONObject json, boolean async, HttpResponseHandler handler) {
		post(urlString, json.toString(), async, handler);
	}

	public void postJson(String urlString, JSONArray json, boolean async, HttpResponseHandler handler) {
		post(urlString, json.toString(), async, handler);
	}

	private void post(String urlString, String body, boolean async, HttpResponseHandler handler) {
		HttpRequest request;
		try {
			request = new HttpRequest(new URL(urlString), "POST", handler);
		} catch (MalformedURLException e) {
			handler.onFailure(new HttpResponse(e.toString()));
			return;
		}
		request.setRequestProperty("Content-Type", "application/json");
		request.setBody(body);
		if (async)
			new Thread(request).start();
		else
			request.run();
	}

	public void retryRequest(HttpRequest request) {
		if (request.getAttemptNumber() < MAX_RETRIES) {
			try {
				Thread.sleep(100L * request.getAttemptNumber());
			} catch (InterruptedException e) {
				Thread.currentThread().interrupt();
			}
			request.run();
		} else {
			request.getHandler().onFailure(new HttpResponse(request.getError()));
		}
	}
}
