using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Reads what the stand-in device showed, and taps its dialogs.
static class Device {
	public static string NewDataDir () => Path.Combine (Path.GetTempPath (), "device-tests", Guid.NewGuid ().ToString ("N"));

	public static Context NewApp (string data = null, int versionCode = 42) =>
		new Context ("org.example.notes", "Notes", versionCode, "4.2", data ?? NewDataDir ());

	/// <summary>
	/// Looks the method up on the object's runtime class; a signature ending in V is void and gives
	/// IntPtr.Zero, and any other returns a local reference the caller must release or hand on.
	/// </summary>
	static unsafe IntPtr Call (IntPtr obj, string name, string signature, JValue* args = null)
	{
		IntPtr kls = JNIEnv.GetObjectClass (obj);
		IntPtr id = JNIEnv.GetMethodID (kls, name, signature);
		JNIEnv.DeleteLocalRef (kls);
		if (!signature.EndsWith ("V"))
			return JNIEnv.CallObjectMethod (obj, id, args);
		JNIEnv.CallVoidMethod (obj, id, args);
		return IntPtr.Zero;
	}

	public static unsafe string LastDialog (Context app) =>
		Java.Lang.Object.GetObject<Java.Lang.Object> (Call (app.Handle, "getLastDialog", "()Landroid/app/AlertDialog;"), JniHandleOwnership.TransferLocalRef)?.ToString ();

	public static unsafe string LastActivity (Context app) =>
		Java.Lang.Object.GetObject<Java.Lang.Object> (Call (app.Handle, "getLastStartedActivity", "()Landroid/content/Intent;"), JniHandleOwnership.TransferLocalRef)?.ToString ();

	public static unsafe void Tap (Context app, int which)
	{
		IntPtr dialog = Call (app.Handle, "getLastDialog", "()Landroid/app/AlertDialog;");
		var button = new JValue (which);
		Call (dialog, "click", "(I)V", &button);
		JNIEnv.DeleteLocalRef (dialog);
	}

	/// <summary>
	/// counted_from= is 13 characters, so the rest is the stored time in milliseconds; 2 days moves
	/// it back by 172800000.
	/// </summary>
	public static void Backdate (string data, int days)
	{
		string file = Path.Combine (data, "shared_prefs", "apprater.properties");
		File.WriteAllLines (file, File.ReadAllLines (file).Select (l => !l.StartsWith ("counted_from=") ? l
			: "counted_from=" + (long.Parse (l.Substring (13)) - days * 86400000L)));
	}
}
