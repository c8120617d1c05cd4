// Stand-in for the Android framework's Uri.
package android.net;

public class Uri {
	private final String text;

	private Uri(String text) { this.text = text; }

	public static Uri parse(String uriString) { return new Uri(uriString); }

	@Override
	public String toString() { return text; }
}
