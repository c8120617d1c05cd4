// Stand-in for the Android framework's AlertDialog: show prints it, click(which) stands for the user's tap.
package android.app;

import android.content.Context;
import android.content.DialogInterface;
import java.util.LinkedHashMap;
import java.util.Map;

public class AlertDialog implements DialogInterface {
	public static final int THEME_HOLO_DARK = 2;
	public static final int THEME_HOLO_LIGHT = 3;

	private final Builder b;
	private boolean showing;

	private AlertDialog(Builder builder) {
		b = builder;
	}

	public void show() {
		showing = true;
		b.context.addDialog(this);
		System.out.println("[device] " + this + ": " + b.message);
	}

	public void dismiss() { showing = false; }

	public void click(int which) {
		dismiss();
		OnClickListener listener = b.listeners.get(which);
		if (listener != null)
			listener.onClick(this, which);
	}

	@Override
	public String toString() {
		return (showing ? "showing " : "dismissed ") + (b.theme == THEME_HOLO_DARK ? "dark" : "light") + " dialog '" + b.title + "' " + b.labels;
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
