// Stand-in for the Rollbar Android Java library: one HTTP request, retried through the manager when no answer comes.
package com.rollbar.android.http;

import java.io.IOException;
import java.io.InputStream;
import java.io.OutputStream;
import java.net.HttpURLConnection;
import java.net.URL;
import java.nio.charset.StandardCharsets;
import java.util.LinkedHashMap;
import java.util.Map;

public class HttpRequest implements Runnable {
	private final URL url;
	private final HttpResponseHandler handler;
	private final Map<String, String> properties = new LinkedHashMap<>();
	private String method, body, error;
	private int attemptNumber;

	public HttpRequest(URL url, String method, HttpResponseHandler handler) {
		this.url = url;
		this.method = method;
		this.handler = handler;
	}

	public void setMethod(String method) { this.method = method; }
	public void setBody(String body) { this.body = body; }
	public void setRequestProperty(String key, String value) { properties.put(key, value); }
	public int getAttemptNumber() { return attemptNumber; }
	HttpResponseHandler getHandler() { return handler; }
	String getError() { return error; }

	public void run() {
		attemptNumber++;
		HttpResponse response;
		try {
			HttpURLConnection connection = (HttpURLConnection) url.openConnection();
			connection.setConnectTimeout(5000);
			connection.setReadTimeout(10000);
			connection.setRequestMethod(method);
			for (Map.Entry<String, String> property : properties.entrySet())
				connection.setRequestProperty(property.getKey(), property.getValue());
			if (body != null) {
				connection.setDoOutput(true);
				try (OutputStream out = connection.getOutputStream()) {
					out.write(body.getBytes(StandardCharsets.UTF_8));
				}
			}
			int status = connection.getResponseCode();
			InputStream in = status < 400 ? connection.getInputStream() : connection.getErrorStream();
			response = new HttpResponse(status, in == null ? "" : new String(in.readAllBytes(), StandardCharsets.UTF_8));
		} catch (IOException e) {
			error = e.toString();
			HttpRequestManager.getInstance().retryRequest(this);
			return;
		}
		if (response.getStatusCode() >= 200 && response.getStatusCode() < 300)
			handler.onSuccess(response);
		else
			handler.onFailure(response);
	}
}
