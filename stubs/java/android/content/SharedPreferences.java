// Stand-in for the Android framework's SharedPreferences: key-value pairs kept in a properties file.
package android.content;

import java.io.File;
import java.io.FileInputStream;
import java.io.FileOutputStream;
import java.io.IOException;
import java.io.InputStream;
import java.io.OutputStream;
import java.util.Properties;

public class SharedPreferences {
	private final File file;
	private final Properties values = new Properties();

	SharedPreferences(File file) {
		this.file = file;
		if (file.exists()) {
			try (InputStream in = new FileInputStream(file)) {
				values.load(in);
			} catch (IOException e) {
				throw new RuntimeException(e);
			}
		}
	}

	public long getLong(String key, long defValue) { return values.containsKey(key) ? Long.parseLong(values.getProperty(key)) : defValue; }
	public int getInt(String key, int defValue) { return values.containsKey(key) ? Integer.parseInt(values.getProperty(key)) : defValue; }
	public boolean getBoolean(String key, boolean defValue) { return values.containsKey(key) ? Boolean.parseBoolean(values.getProperty(key)) : defValue; }
	public String getString(String key, String defValue) { return values.getProperty(key, defValue); }

	public Editor edit() { return new Editor(); }

	public class Editor {
		public Editor putLong(String key, long value) { values.setProperty(key, String.valueOf(value)); return this; }
		public Editor putInt(String key, int value) { values.setProperty(key, String.valueOf(value)); return this; }
		public Editor putBoolean(String key, boolean value) { values.setProperty(key, String.valueOf(value)); return this; }
		public Editor putString(String key, String value) { if (value == null) values.remove(key); else values.setProperty(key, value); return this; }
		public Editor clear() { values.clear(); return this; }

		public boolean commit() {
			file.getParentFile().mkdirs();
			try (OutputStream out = new FileOutputStream(file)) {
				values.store(out, null);
				return true;
			} catch (IOException e) {
				return false;
			}
		}
	}
}
