// Stand-in for the Android framework's Uri.
package android.net;

public class Uri {
	private final String text;

	private Uri(String text) { this.text = text; }

	public static Uri parse(String uriString) { return new Uri(uriString); }

	@Override
	public boolean equals(Object other) { return other instanceof Uri && text.equals(other.toString()); }

	@Override
	public int hashCode() { return text.hashCode(); }

	@Override
	public String toString() { return text; }
}
