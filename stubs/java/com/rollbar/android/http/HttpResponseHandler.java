// Stand-in for the Rollbar Android Java library: told how a request ended.
package com.rollbar.android.http;

public interface HttpResponseHandler {
	void onSuccess(HttpResponse response);
	void onFailure(HttpResponse response);
}
