/*
 * Wraps the Java Notifier class so managed code can create one, call its reporting and
 * configuration methods, and subclass it with overrides that Java will call. Calls out of managed
 * code follow one pattern: each instance wrapper looks up and caches a JNI method ID against the
 * shared class reference, packs its arguments into a stack-allocated JValue array, turns any
 * strings or maps into Java local references, calls Java, and deletes those references in a
 * finally block. Calls into managed code go the other way: a static getter gives the runtime a
 * cached delegate, whose n_ method wraps the raw JNI arguments without taking ownership and calls
 * the virtual managed method. The class handle and the cached method IDs are static, so all
 * instances share them, and each instance method works on Handle, which one of the two
 * constructors sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using System.IO;
using Java.Lang;
using Java.Interop;
using Java.IO;
using Com.Rollbar.Android;
using Android.App;
using Android.Content;
using Java.Util;

namespace Com.Rollbar.Android {
	[Register ("com/rollbar/android/Notifier", DoNotGenerateAcw=true)]
	public partial class Notifier : global::Java.Lang.Object {

		/// <summary>
		/// Holds the global class reference that JNIEnv.FindClass fills on first use, so the class
		/// lookup is paid once per process.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNI method IDs. Each name encodes its JNI signature: L...; is an object type and Z is
		/// boolean, so id_setIncludeLogcat_Z stands for "(Z)V". An ID stays valid while the class
		/// is loaded.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z;
		/// <summary>
		/// Like the constructor ID above, each field starts at zero and is filled by its method's
		/// first call. Zero is the only marker for "not yet looked up", and each overload has its
		/// own field because a JNI method ID belongs to one exact signature.
		/// </summary>
		static IntPtr id_postItems_Lorg_json_JSONArray_Ljava_io_File_;
		static IntPtr id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_reportMessage_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		static IntPtr id_setDefaultCaughtExceptionLevel_Ljava_lang_String_;
		static IntPtr id_setEndpoint_Ljava_lang_String_;
		static IntPtr id_setIncludeLogcat_Z;
		static IntPtr id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_setPersonData_Lorg_json_JSONObject_;
		static IntPtr id_setReportUncaughtExceptions_Z;
		static IntPtr id_setSendOnUncaughtException_Z;
		static IntPtr id_setUncaughtExceptionLevel_Ljava_lang_String_;
		static IntPtr id_uncaughtException_Ljava_lang_Throwable_;
		static IntPtr id_writeItems_Lorg_json_JSONArray_;

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists. Removing
		/// it breaks the GetObject calls below. The transfer argument decides whether the wrapper
		/// takes ownership of the reference.
		/// </summary>
		protected Notifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Builds a new Java Notifier from a context, two strings and a flag, which reach the Java
		/// constructor in that order as the four JValues below.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public unsafe Notifier (global::Android.Content.Context p0, string p1, string p2, bool p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed a zero handle, so Handle is non-zero here only when the runtime
			// has already attached this peer to a Java object. Returning early keeps one Java
			// object per peer; going on would replace the handle the runtime just attached.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try, so the finally block below
			// can delete both once the constructor call has used them.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				// For a managed subclass, its own generated Java class is instantiated by type and
				// signature, so Java sees the subclass and can route overridden methods back to
				// managed code. The cached Notifier constructor ID is not used on this path.
				if (GetType () != typeof (Notifier)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)V", __args);
					return;
				}

				// Only a direct Notifier reaches this point, so the "<init>" ID looked up on the
				// Notifier class can be cached in a static field and reused by every later
				// construction.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)V");
				// Allocation and construction are split. StartCreateInstance yields a local
				// reference that SetHandle takes over with TransferLocalRef, and only then does
				// FinishCreateInstance run the Java constructor on that object, so this wrapper
				// already owns the handle while Java's constructor executes.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z, __args);
			} finally {
				// These deletes run whether or not creation threw. Deleting the local references
				// does not take the strings away from the new Java object if it kept them, since
				// anything Java stores holds its own reference.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// The handle is passed by ref, so FindClass resolves the class once and reuses the cached
		/// handle after that.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/Notifier", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime uses this with ThresholdType to tell a direct Notifier from a managed
		/// subclass when it dispatches a Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every instance wrapper compares GetType() with this value. Equal means a plain Notifier
		/// and a normal virtual Java call; different means a managed subclass, which switches the
		/// call to the nonvirtual form aimed at ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Notifier); }
		}

		/// <summary>
		/// Kept in a static field so the delegate handed to native code stays reachable. If the
		/// collector reclaimed it, a later Java callback would jump into freed code.
		/// </summary>
		static Delegate cb_postItems_Lorg_json_JSONArray_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this getter by name when it registers a Java override, so the name
		/// must match its connector string exactly.
		/// </summary>
		static Delegate GetPostItems_Lorg_json_JSONArray_Ljava_io_File_Handler ()
		{
			// This check-then-create takes no lock. Two threads may each build a delegate, which
			// is harmless because both wrap the same static method.
			if (cb_postItems_Lorg_json_JSONArray_Ljava_io_File_ == null)
				cb_postItems_Lorg_json_JSONArray_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PostItems_Lorg_json_JSONArray_Ljava_io_File_);
			return cb_postItems_Lorg_json_JSONArray_Ljava_io_File_;
		}

		/// <summary>
		/// Java calls this when it dispatches postItems to a managed override. The arguments are
		/// JNI references that Java still owns, so every wrap uses DoNotTransfer and must not
		/// delete them.
		/// </summary>
		static void n_PostItems_Lorg_json_JSONArray_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// This overload takes jnienv because it resolves the managed peer bound to the Java
			// this-object, not a new wrapper.
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The JSONArray and File wrappers point at the same Java objects Java passed in, not
			// at copies, so anything the override does through them acts on Java's objects.
			global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Because PostItems is virtual, this reaches the subclass override whose registration
			// made Java call back here. The wrapped arguments are borrowed only for the duration
			// of this callback.
			__this.PostItems (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Register ties this method to Java's postItems with the JNI signature
		/// "(Lorg/json/JSONArray;Ljava/io/File;)V" and names the getter above, which the runtime
		/// calls when a managed subclass overrides the method.
		/// </summary>
		[Register ("postItems", "(Lorg/json/JSONArray;Ljava/io/File;)V", "GetPostItems_Lorg_json_JSONArray_Ljava_io_File_Handler")]
		public virtual unsafe void PostItems (global::Org.Json.JSONArray p0, global::Java.IO.File p1)
		{
			// The check-then-store takes no lock. Two threads that both see zero each store an ID
			// for the same method, so either result works.
			if (id_postItems_Lorg_json_JSONArray_Ljava_io_File_ == IntPtr.Zero)
				id_postItems_Lorg_json_JSONArray_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "postItems", "(Lorg/json/JSONArray;Ljava/io/File;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				// Worked case: a subclass MyNotifier overrides PostItems and calls base.PostItems.
				// GetType() is MyNotifier, not Notifier, so the else branch calls Notifier's Java
				// postItems nonvirtually and the Java implementation runs. A virtual call here
				// would dispatch to the subclass's Java override, which calls n_PostItems, then
				// MyNotifier.PostItems again, and loop. The nonvirtual method ID is looked up on
				// each such call and is not cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_postItems_Lorg_json_JSONArray_Ljava_io_File_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postItems", "(Lorg/json/JSONArray;Ljava/io/File;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// The Action type lists the JNI environment, the Java this and then one IntPtr per
			// Java parameter, so the three-parameter reportException needs five. It must match the
			// registered signature, or the native call passes the wrong arguments.
			if (cb_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_);
			return cb_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java strings become managed strings through GetString. The order p0, p1, p2 is passed
		/// through unchanged to the managed method.
		/// </summary>
		static void n_ReportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. With DoNotTransfer, it
			// leaves the JNI reference for Java to release.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ReportException (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Throwable goes to Java through its existing handle, while the two strings need new
		/// Java strings. Only those strings are created and deleted in this method.
		/// </summary>
		[Register ("reportException", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V", "GetReportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReportException (global::Java.Lang.Throwable p0, string p1, string p2)
		{
			if (id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "reportException", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V");
			// Each call creates and deletes its own pair of string references, so repeated reports
			// do not pile up local references on the calling thread.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportException", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Runs even when the Java method throws, so the two local references made above
				// never outlive this call.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_reportMessage_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReportMessage_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_reportMessage_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_reportMessage_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReportMessage_Ljava_lang_String_Ljava_lang_String_);
			return cb_reportMessage_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Same wrapping as the other callbacks; only the two strings are converted, each through
		/// GetString.
		/// </summary>
		static void n_ReportMessage_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ReportMessage (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The two managed ReportMessage overloads map to two Java signatures. The number of
		/// arguments used in C# decides which Java method is called, and each overload keeps its
		/// own cached ID.
		/// </summary>
		[Register ("reportMessage", "(Ljava/lang/String;Ljava/lang/String;)V", "GetReportMessage_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void ReportMessage (string p0, string p1)
		{
			if (id_reportMessage_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_reportMessage_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "reportMessage", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_reportMessage_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportMessage", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetReportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_);
			return cb_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		static void n_ReportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java Map is exposed as IDictionary<string, string>, so keys and values are
			// treated as strings on the managed side.
			global::System.Collections.Generic.IDictionary<string, string> p2 = JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ReportMessage (p0, p1, p2);
		}
#pragma warning restore 0169

		[Register ("reportMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "GetReportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void ReportMessage (string p0, string p1, global::System.Collections.Generic.IDictionary<string, string> p2)
		{
			if (id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "reportMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The dictionary is turned into a local JNI reference to a java.util.Map before the
			// call. It is released in the finally block together with the two strings.
			IntPtr native_p2 = JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reportMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// The map reference is deleted last, after the Java method has returned, because
				// __args [2] refers to it until then.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_setDefaultCaughtExceptionLevel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDefaultCaughtExceptionLevel_Ljava_lang_String_Handler ()
		{
			if (cb_setDefaultCaughtExceptionLevel_Ljava_lang_String_ == null)
				cb_setDefaultCaughtExceptionLevel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultCaughtExceptionLevel_Ljava_lang_String_);
			return cb_setDefaultCaughtExceptionLevel_Ljava_lang_String_;
		}

		static void n_SetDefaultCaughtExceptionLevel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultCaughtExceptionLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The level string is passed to Java as given; this wrapper checks neither its value nor
		/// whether it is null.
		/// </summary>
		[Register ("setDefaultCaughtExceptionLevel", "(Ljava/lang/String;)V", "GetSetDefaultCaughtExceptionLevel_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDefaultCaughtExceptionLevel (string p0)
		{
			if (id_setDefaultCaughtExceptionLevel_Ljava_lang_String_ == IntPtr.Zero)
				id_setDefaultCaughtExceptionLevel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDefaultCaughtExceptionLevel", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDefaultCaughtExceptionLevel_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultCaughtExceptionLevel", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setEndpoint_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetEndpoint_Ljava_lang_String_Handler ()
		{
			if (cb_setEndpoint_Ljava_lang_String_ == null)
				cb_setEndpoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndpoint_Ljava_lang_String_);
			return cb_setEndpoint_Ljava_lang_String_;
		}

		static void n_SetEndpoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEndpoint (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Like the level setters, this passes one string to Java unchanged and frees its local
		/// reference in the finally block. Nothing is stored on the managed side.
		/// </summary>
		[Register ("setEndpoint", "(Ljava/lang/String;)V", "GetSetEndpoint_Ljava_lang_String_Handler")]
		public virtual unsafe void SetEndpoint (string p0)
		{
			if (id_setEndpoint_Ljava_lang_String_ == IntPtr.Zero)
				id_setEndpoint_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEndpoint", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setEndpoint_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEndpoint", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setIncludeLogcat_Z;
#pragma warning disable 0169
		static Delegate GetSetIncludeLogcat_ZHandler ()
		{
			if (cb_setIncludeLogcat_Z == null)
				cb_setIncludeLogcat_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIncludeLogcat_Z);
			return cb_setIncludeLogcat_Z;
		}

		/// <summary>
		/// A JNI boolean arrives as a plain bool and needs no handle conversion.
		/// </summary>
		static void n_SetIncludeLogcat_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIncludeLogcat (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(Z)V" means one boolean parameter and no return value.
		/// </summary>
		[Register ("setIncludeLogcat", "(Z)V", "GetSetIncludeLogcat_ZHandler")]
		public virtual unsafe void SetIncludeLogcat (bool p0)
		{
			if (id_setIncludeLogcat_Z == IntPtr.Zero)
				id_setIncludeLogcat_Z = JNIEnv.GetMethodID (class_ref, "setIncludeLogcat", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// A bool fits directly in the JValue, so no local reference is made and the
				// finally block has nothing to release.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIncludeLogcat_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIncludeLogcat", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The three strings keep their Java order, and the managed overload receives them in the
		/// same positions.
		/// </summary>
		static void n_SetPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SetPersonData (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has the same Java name as the JSONObject overload below; the three-string signature
		/// selects this one. The strings reach Java in the order p0, p1, p2.
		/// </summary>
		[Register ("setPersonData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPersonData (string p0, string p1, string p2)
		{
			if (id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPersonData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// All three local references are created before the try and released in the finally
			// block in the order they were made.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPersonData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate cb_setPersonData_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSetPersonData_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setPersonData_Lorg_json_JSONObject_ == null)
				cb_setPersonData_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPersonData_Lorg_json_JSONObject_);
			return cb_setPersonData_Lorg_json_JSONObject_;
		}

		static void n_SetPersonData_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The JSONObject is wrapped with DoNotTransfer like the other object arguments, so
			// Java keeps ownership of the reference it passed.
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPersonData (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This overload sends an existing Java JSONObject by its handle, so unlike the string
		/// overload it creates and deletes no local reference.
		/// </summary>
		[Register ("setPersonData", "(Lorg/json/JSONObject;)V", "GetSetPersonData_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void SetPersonData (global::Org.Json.JSONObject p0)
		{
			if (id_setPersonData_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_setPersonData_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "setPersonData", "(Lorg/json/JSONObject;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPersonData_Lorg_json_JSONObject_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPersonData", "(Lorg/json/JSONObject;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setReportUncaughtExceptions_Z;
#pragma warning disable 0169
		static Delegate GetSetReportUncaughtExceptions_ZHandler ()
		{
			if (cb_setReportUncaughtExceptions_Z == null)
				cb_setReportUncaughtExceptions_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReportUncaughtExceptions_Z);
			return cb_setReportUncaughtExceptions_Z;
		}

		static void n_SetReportUncaughtExceptions_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetReportUncaughtExceptions (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This method and setSendOnUncaughtException below both take one boolean with signature
		/// "(Z)V"; only the Java method name and the cached ID field differ.
		/// </summary>
		[Register ("setReportUncaughtExceptions", "(Z)V", "GetSetReportUncaughtExceptions_ZHandler")]
		public virtual unsafe void SetReportUncaughtExceptions (bool p0)
		{
			if (id_setReportUncaughtExceptions_Z == IntPtr.Zero)
				id_setReportUncaughtExceptions_Z = JNIEnv.GetMethodID (class_ref, "setReportUncaughtExceptions", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setReportUncaughtExceptions_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReportUncaughtExceptions", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setSendOnUncaughtException_Z;
#pragma warning disable 0169
		static Delegate GetSetSendOnUncaughtException_ZHandler ()
		{
			if (cb_setSendOnUncaughtException_Z == null)
				cb_setSendOnUncaughtException_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSendOnUncaughtException_Z);
			return cb_setSendOnUncaughtException_Z;
		}

		static void n_SetSendOnUncaughtException_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSendOnUncaughtException (p0);
		}
#pragma warning restore 0169

		[Register ("setSendOnUncaughtException", "(Z)V", "GetSetSendOnUncaughtException_ZHandler")]
		public virtual unsafe void SetSendOnUncaughtException (bool p0)
		{
			if (id_setSendOnUncaughtException_Z == IntPtr.Zero)
				id_setSendOnUncaughtException_Z = JNIEnv.GetMethodID (class_ref, "setSendOnUncaughtException", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSendOnUncaughtException_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSendOnUncaughtException", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setUncaughtExceptionLevel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUncaughtExceptionLevel_Ljava_lang_String_Handler ()
		{
			if (cb_setUncaughtExceptionLevel_Ljava_lang_String_ == null)
				cb_setUncaughtExceptionLevel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUncaughtExceptionLevel_Ljava_lang_String_);
			return cb_setUncaughtExceptionLevel_Ljava_lang_String_;
		}

		static void n_SetUncaughtExceptionLevel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUncaughtExceptionLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has the same signature as SetDefaultCaughtExceptionLevel but calls a different Java
		/// method and uses its own ID field, so the two levels are set independently.
		/// </summary>
		[Register ("setUncaughtExceptionLevel", "(Ljava/lang/String;)V", "GetSetUncaughtExceptionLevel_Ljava_lang_String_Handler")]
		public virtual unsafe void SetUncaughtExceptionLevel (string p0)
		{
			if (id_setUncaughtExceptionLevel_Ljava_lang_String_ == IntPtr.Zero)
				id_setUncaughtExceptionLevel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUncaughtExceptionLevel", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUncaughtExceptionLevel_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUncaughtExceptionLevel", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_uncaughtException_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetUncaughtException_Ljava_lang_Throwable_Handler ()
		{
			if (cb_uncaughtException_Ljava_lang_Throwable_ == null)
				cb_uncaughtException_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Throwable_);
			return cb_uncaughtException_Ljava_lang_Throwable_;
		}

		static void n_UncaughtException_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Throwable arrives as a Java.Lang.Throwable wrapper, not a System.Exception, so
			// an override receives the Java exception object as it is.
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UncaughtException (p0);
		}
#pragma warning restore 0169

		[Register ("uncaughtException", "(Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void UncaughtException (global::Java.Lang.Throwable p0)
		{
			if (id_uncaughtException_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_uncaughtException_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Throwable;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_uncaughtException_Ljava_lang_Throwable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "uncaughtException", "(Ljava/lang/Throwable;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_writeItems_Lorg_json_JSONArray_;
#pragma warning disable 0169
		static Delegate GetWriteItems_Lorg_json_JSONArray_Handler ()
		{
			// This uses Func instead of Action because writeItems returns a value to Java.
			if (cb_writeItems_Lorg_json_JSONArray_ == null)
				cb_writeItems_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WriteItems_Lorg_json_JSONArray_);
			return cb_writeItems_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// The returned object has to go back to Java as a JNI reference.
		/// </summary>
		static IntPtr n_WriteItems_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Rollbar.Android.Notifier __this = global::Java.Lang.Object.GetObject<global::Com.Rollbar.Android.Notifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a fresh local reference that Java owns once this callback
			// returns.
			return JNIEnv.ToLocalJniHandle (__this.WriteItems (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the only wrapper here that returns a value:
		/// "(Lorg/json/JSONArray;)Ljava/io/File;" takes a JSONArray and returns a File.
		/// </summary>
		[Register ("writeItems", "(Lorg/json/JSONArray;)Ljava/io/File;", "GetWriteItems_Lorg_json_JSONArray_Handler")]
		public virtual unsafe global::Java.IO.File WriteItems (global::Org.Json.JSONArray p0)
		{
			if (id_writeItems_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_writeItems_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "writeItems", "(Lorg/json/JSONArray;)Ljava/io/File;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// CallObjectMethod returns a new local reference, so GetObject takes it with
				// TransferLocalRef and the wrapper becomes responsible for releasing it. This is
				// the reverse of the callbacks, which borrow their arguments with DoNotTransfer.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallObjectMethod  (Handle, id_writeItems_Lorg_json_JSONArray_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeItems", "(Lorg/json/JSONArray;)Ljava/io/File;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
