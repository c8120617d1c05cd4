// Stand-in for the Android framework's Context: one app's identity, data folder and what it showed.
package android.content;

import android.app.AlertDialog;
import java.io.File;
import java.util.ArrayList;
import java.util.List;

public class Context {
	private final String packageName, label, versionName;
	private final int versionCode;
	private final File dataDir;
	private final List<Intent> started = new ArrayList<>();
	private final List<AlertDialog> dialogs = new ArrayList<>();

	public Context(String packageName, String label, int versionCode, String versionName, String dataDir) {
		this.packageName = packageName;
		this.label = label;
		this.versionCode = versionCode;
		this.versionName = versionName;
		this.dataDir = new File(dataDir);
	}

	public String getPackageName() { return packageName; }
	public String getApplicationLabel() { return label; }
	public int getVersionCode() { return versionCode; }
	public String getVersionName() { return versionName; }

	public File getCacheDir() {
		File cache = new File(dataDir, "cache");
		cache.mkdirs();
		return cache;
	}

	public SharedPreferences getSharedPreferences(String name, int mode) {
		return new SharedPreferences(new File(new File(dataDir, "shared_prefs"), name + ".properties"));
	}

	public void startActivity(Intent intent) {
		System.out.println("[device] start activity " + intent);
		synchronized (started) { started.add(intent); }
	}

	public Intent getLastStartedActivity() {
		synchronized (started) { return started.isEmpty() ? null : started.get(started.size() - 1); }
	}

	public void addDialog(AlertDialog dialog) {
		synchronized (dialogs) { dialogs.add(dialog); }
	}

	public AlertDialog getLastDialog() {
		synchronized (dialogs) { return dialogs.isEmpty() ? null : dialogs.get(dialogs.size() - 1); }
	}
}
