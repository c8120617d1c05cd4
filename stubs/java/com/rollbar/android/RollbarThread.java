// Stand-in for the Rollbar Android Java library: the thread that sends queued items, and stored ones, in batches.
package com.rollbar.android;

import android.util.Log;
import java.io.File;
import java.nio.charset.StandardCharsets;
import java.nio.file.Files;
import java.util.ArrayList;
import java.util.List;
import org.json.JSONArray;
import org.json.JSONObject;

public class RollbarThread extends Thread {
	private final Notifier notifier;
	private final List<JSONObject> queue = new ArrayList<>();

	public RollbarThread(Notifier notifier) {
		super("RollbarThread");
		this.notifier = notifier;
		setDaemon(true);
	}

	public synchronized void queueItem(JSONObject item) {
		queue.add(item);
		notifyAll();
	}

	@Override
	public void run() {
		for (;;) {
			JSONArray batch = new JSONArray();
			synchronized (this) {
				while (queue.isEmpty()) {
					try {
						wait();
					} catch (InterruptedException e) {
						return;
					}
				}
				for (JSONObject item : queue)
					batch.put(item);
				queue.clear();
			}
			synchronized (Notifier.class) {
				for (File file : notifier.storedItems()) {
					try {
						notifier.postItems(new JSONArray(new String(Files.readAllBytes(file.toPath()), StandardCharsets.UTF_8)), file);
					} catch (Exception e) {
						Log.e(Rollbar.TAG, "Unable to read the stored items " + file + ": " + e);
					}
				}
			}
			notifier.postItems(batch, null);
		}
	}
}
