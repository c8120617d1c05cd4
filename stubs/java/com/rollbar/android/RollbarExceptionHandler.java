// Stand-in for the Rollbar Android Java library: reports uncaught exceptions, then hands on to the handler it replaced.
package com.rollbar.android;

public class RollbarExceptionHandler implements Thread.UncaughtExceptionHandler {
	private final Notifier notifier;
	private final Thread.UncaughtExceptionHandler previous;

	private RollbarExceptionHandler(Notifier notifier, Thread.UncaughtExceptionHandler previous) {
		this.notifier = notifier;
		this.previous = previous;
	}

	public static void register(Notifier notifier) {
		Thread.setDefaultUncaughtExceptionHandler(new RollbarExceptionHandler(notifier, Thread.getDefaultUncaughtExceptionHandler()));
	}

	public void uncaughtException(Thread thread, Throwable throwable) {
		notifier.uncaughtException(throwable);
		if (previous != null)
			previous.uncaughtException(thread, throwable);
	}
}
