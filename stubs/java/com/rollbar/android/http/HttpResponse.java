// Stand-in for the Rollbar Android Java library: an HTTP answer, or the reason there was none.
package com.rollbar.android.http;

public class HttpResponse {
	private final boolean hasStatusCode;
	private final int statusCode;
	private final String responseText;

	public HttpResponse(String responseText) {
		this(false, 0, responseText);
	}

	public HttpResponse(int statusCode, String responseText) {
		this(true, statusCode, responseText);
	}

	private HttpResponse(boolean hasStatusCode, int statusCode, String responseText) {
		this.hasStatusCode = hasStatusCode;
		this.statusCode = statusCode;
		this.responseText = responseText;
	}

	public boolean hasStatusCode() { return hasStatusCode; }
	public int getStatusCode() { return statusCode; }
	public String getResponseText() { return responseText; }
}
