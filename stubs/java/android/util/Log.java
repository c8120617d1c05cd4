// Stand-in for the Android framework's Log: prints each line and keeps it as the process's logcat.
package android.util;

import java.util.ArrayList;
import java.util.List;

public final class Log {
	private static final List<String> lines = new ArrayList<>();

	private static int println(char priority, String tag, String msg) {
		String line = priority + "/" + tag + ": " + msg;
		System.out.println(line);
		synchronized (lines) { lines.add(line); }
		return line.length();
	}

	public static int i(String tag, String msg) { return println('I', tag, msg); }
	public static int w(String tag, String msg) { return println('W', tag, msg); }
	public static int e(String tag, String msg) { return println('E', tag, msg); }

	public static List<String> getLines() {
		synchronized (lines) { return new ArrayList<>(lines); }
	}
}
