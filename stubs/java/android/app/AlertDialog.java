// Stand-in for the Android framework's AlertDialog: show prints it, click(which) stands for the user's tap.
package android.app;

import android.content.Context;
import android.content.DialogInterface;
import java.util.LinkedHashMap;
import java.util.Map;

public class AlertDialog implements DialogInterface {
	public static final int THEME_HOLO_DARK = 2;
	public static final int THEME_HOLO_LIGHT = 3;

	private final Context context;
	private final int theme;
	private final String title, message;
	private final Map<Integer, String> labels;
	private final Map<Integer, OnClickListener> listeners;
	private boolean showing;

	private AlertDialog(Builder b) {
		context = b.context;
		theme = b.theme;
		title = b.title;
		message = b.message;
		labels = b.labels;
		listeners = b.listeners;
	}

	public void show() {
		showing = true;
		context.addDialog(this);
		System.out.println("[device] " + this + ": " + message);
	}

	public void dismiss() { showing = false; }

	@Override
	public String toString() {
		return (showing ? "showing " : "dismissed ") + (theme == THEME_HOLO_DARK ? "dark" : "light") + " dialog '" + title + "' " + labels;
	}

	public void click(int which) {
		dismiss();
		OnClickListener listener = listeners.get(which);
		if (listener != null)
			listener.onClick(this, which);
	}

	public static class Builder {
		private final Context context;
		private final int theme;
		private String title, message;
		private final Map<Integer, String> labels = new LinkedHashMap<>();
		private final Map<Integer, OnClickListener> listeners = new LinkedHashMap<>();

		public Builder(Context context, int theme) {
			this.context = context;
			this.theme = theme;
		}

		public Builder setTitle(CharSequence title) { this.title = title.toString(); return this; }
		public Builder setMessage(CharSequence message) { this.message = message.toString(); return this; }
		public Builder setPositiveButton(CharSequence text, OnClickListener listener) { return button(BUTTON_POSITIVE, text, listener); }
		public Builder setNeutralButton(CharSequence text, OnClickListener listener) { return button(BUTTON_NEUTRAL, text, listener); }
		public Builder setNegativeButton(CharSequence text, OnClickListener listener) { return button(BUTTON_NEGATIVE, text, listener); }

		private Builder button(int which, CharSequence text, OnClickListener listener) {
			labels.put(which, text.toString());
			listeners.put(which, listener);
			return this;
		}

		public AlertDialog create() { return new AlertDialog(this); }
	}
}
