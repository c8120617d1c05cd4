// Stand-in for the Android framework's Intent: an action on a URI.
package android.content;

import android.net.Uri;

public class Intent {
	public static final String ACTION_VIEW = "android.intent.action.VIEW";
	private final String action;
	private final Uri data;

	public Intent(String action, Uri data) {
		this.action = action;
		this.data = data;
	}

	@Override
	public String toString() { return "Intent { act=" + action + " dat=" + data + " }"; }
}
