/*
 * Exposes the Java Rollbar class to managed code as static methods: initialising it, asking
 * whether it is initialised, reporting exceptions and messages, and setting its options. Each
 * method resolves its static method ID against the shared class reference on first use and caches
 * it. It then packs its arguments into a stack-allocated JValue array, turning strings and maps
 * into local references, calls the static Java method on the class, and deletes those references
 * in a finally block. No wrapper here checks IsInit before calling Java, so any order the Java
 * side needs is left to the caller. Apart from the constructor, every Java call here is static, so
 * there is no virtual dispatch and no callback from Java into managed overrides.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Com.Rollbar.Android;

namespace Com.Rollbar.Android {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is generated for this type, because the Java
	/// class already exists.
	/// </summary>
	[Register ("com/rollbar/android/Rollbar", DoNotGenerateAcw=true)]
	public class Rollbar : Java.Lang.Object {

		/// <summary>
		/// Callers compile this constant into their own code, so changing it here leaves the Java
		/// side's TAG unchanged.
		/// </summary>
		[Register ("TAG")]
		public const string Tag = "Rollbar";

		/// <summary>
		/// Zero until class_ref first runs FindClass; after that, every static wrapper reuses the
		/// same class handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_isInit;
		/// <summary>
		/// The two Init overloads differ only by the trailing boolean, so they are separate Java
		/// methods and need separate ID fields.
		/// </summary>
		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z;
		static IntPtr id_reportException_Ljava_lang_Throwable_;
		static IntPtr id_reportException_Ljava_lang_Throwable_Ljava_lang_String_;
		static IntPtr id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_reportMessage_Ljava_lang_String_;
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

		protected Rollbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every static wrapper reads this before its first Java call, so whichever wrapper runs
		/// first in the process triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/Rollbar", ref java_class_handle);
			}
		}

		/// <summary>
		/// None of the wrappers below compares GetType() with ThresholdType, since they are all
		/// static. These two overrides serve the runtime's handling of Rollbar instances rather
		/// than any call in this file.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Rollbar); }
		}

		/// <summary>
		/// This is a static Java call. The method ID is resolved on first read and cached in
		/// id_isInit.
		/// </summary>
		public static bool IsInit {
			[Register ("isInit", "()Z", "GetIsInitHandler")]
			get {
				if (id_isInit == IntPtr.Zero)
					id_isInit = JNIEnv.GetStaticMethodID (class_ref, "isInit", "()Z");
				try {
					// A method without parameters needs no argument array, and the Java boolean
					// comes back directly as a bool.
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isInit);
				} finally {
				}
			}
		}

		[Register (".ctor", "()V", "")]
		public unsafe Rollbar () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this peer is being
			// attached to it. In that case a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java counterpart, so that type is constructed
				// with the "()V" signature instead of the Rollbar class itself.
				if (GetType () != typeof (Rollbar)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The "<init>" ID is cached only for a direct Rollbar; the subclass path above
				// never uses it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance returns a local reference, and TransferLocalRef hands
				// ownership of it to this wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Passes the context and two strings to the static Java init. The call targets the class
		/// reference, not an instance handle, so no Rollbar object is needed.
		/// </summary>
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Init (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Same as the three-argument Init plus a trailing bool in the fourth JValue. The signature
		/// ending in Z selects this overload on the Java side.
		/// </summary>
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public static unsafe void Init (global::Android.Content.Context p0, string p1, string p2, bool p3)
		{
			if (id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
				id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// The Throwable is passed by its existing handle, so this overload creates no local
		/// reference and its finally block is empty.
		/// </summary>
		[Register ("reportException", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void ReportException (global::Java.Lang.Throwable p0)
		{
			if (id_reportException_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_reportException_Ljava_lang_Throwable_ = JNIEnv.GetStaticMethodID (class_ref, "reportException", "(Ljava/lang/Throwable;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_reportException_Ljava_lang_Throwable_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Adds one string. Its local reference is created before the try and freed in the finally
		/// block even if Java throws.
		/// </summary>
		[Register ("reportException", "(Ljava/lang/Throwable;Ljava/lang/String;)V", "")]
		public static unsafe void ReportException (global::Java.Lang.Throwable p0, string p1)
		{
			if (id_reportException_Ljava_lang_Throwable_Ljava_lang_String_ == IntPtr.Zero)
				id_reportException_Ljava_lang_Throwable_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "reportException", "(Ljava/lang/Throwable;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_reportException_Ljava_lang_Throwable_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// In this three-argument overload, the strings go into __args [1] and [2] in the order
		/// given.
		/// </summary>
		[Register ("reportException", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ReportException (global::Java.Lang.Throwable p0, string p1, string p2)
		{
			if (id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "reportException", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// The three ReportMessage overloads are separate Java methods, selected by argument count,
		/// and each has its own cached ID.
		/// </summary>
		[Register ("reportMessage", "(Ljava/lang/String;)V", "")]
		public static unsafe void ReportMessage (string p0)
		{
			if (id_reportMessage_Ljava_lang_String_ == IntPtr.Zero)
				id_reportMessage_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "reportMessage", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_reportMessage_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("reportMessage", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ReportMessage (string p0, string p1)
		{
			if (id_reportMessage_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_reportMessage_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "reportMessage", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_reportMessage_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[Register ("reportMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void ReportMessage (string p0, string p1, global::System.Collections.Generic.IDictionary<string, string> p2)
		{
			if (id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "reportMessage", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The dictionary becomes a local reference to a java.util.Map and is deleted after the
			// call, together with the two strings.
			IntPtr native_p2 = JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// The string is sent unchanged; nothing here checks the level value or whether it is null.
		/// </summary>
		[Register ("setDefaultCaughtExceptionLevel", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetDefaultCaughtExceptionLevel (string p0)
		{
			if (id_setDefaultCaughtExceptionLevel_Ljava_lang_String_ == IntPtr.Zero)
				id_setDefaultCaughtExceptionLevel_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setDefaultCaughtExceptionLevel", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setDefaultCaughtExceptionLevel_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Forwards one string to the static Java setter; no value is kept on the managed side.
		/// </summary>
		[Register ("setEndpoint", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetEndpoint (string p0)
		{
			if (id_setEndpoint_Ljava_lang_String_ == IntPtr.Zero)
				id_setEndpoint_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setEndpoint", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setEndpoint_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// A bool goes straight into the JValue, so there is no reference to release afterwards.
		/// </summary>
		[Register ("setIncludeLogcat", "(Z)V", "")]
		public static unsafe void SetIncludeLogcat (bool p0)
		{
			if (id_setIncludeLogcat_Z == IntPtr.Zero)
				id_setIncludeLogcat_Z = JNIEnv.GetStaticMethodID (class_ref, "setIncludeLogcat", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setIncludeLogcat_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// The three strings are passed in order, and all three local references are freed in the
		/// finally block.
		/// </summary>
		[Register ("setPersonData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetPersonData (string p0, string p1, string p2)
		{
			if (id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setPersonData", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Sends an existing JSONObject by its handle, so no local reference is created or deleted.
		/// </summary>
		[Register ("setPersonData", "(Lorg/json/JSONObject;)V", "")]
		public static unsafe void SetPersonData (global::Org.Json.JSONObject p0)
		{
			if (id_setPersonData_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_setPersonData_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "setPersonData", "(Lorg/json/JSONObject;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setPersonData_Lorg_json_JSONObject_, __args);
			} finally {
			}
		}

		/// <summary>
		/// This method and SetSendOnUncaughtException below share the shape "(Z)V"; they differ
		/// only in the Java method name and the ID field.
		/// </summary>
		[Register ("setReportUncaughtExceptions", "(Z)V", "")]
		public static unsafe void SetReportUncaughtExceptions (bool p0)
		{
			if (id_setReportUncaughtExceptions_Z == IntPtr.Zero)
				id_setReportUncaughtExceptions_Z = JNIEnv.GetStaticMethodID (class_ref, "setReportUncaughtExceptions", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setReportUncaughtExceptions_Z, __args);
			} finally {
			}
		}

		[Register ("setSendOnUncaughtException", "(Z)V", "")]
		public static unsafe void SetSendOnUncaughtException (bool p0)
		{
			if (id_setSendOnUncaughtException_Z == IntPtr.Zero)
				id_setSendOnUncaughtException_Z = JNIEnv.GetStaticMethodID (class_ref, "setSendOnUncaughtException", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setSendOnUncaughtException_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same shape as SetDefaultCaughtExceptionLevel, but it calls a different Java method and
		/// caches its ID in its own field.
		/// </summary>
		[Register ("setUncaughtExceptionLevel", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetUncaughtExceptionLevel (string p0)
		{
			if (id_setUncaughtExceptionLevel_Ljava_lang_String_ == IntPtr.Zero)
				id_setUncaughtExceptionLevel_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setUncaughtExceptionLevel", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setUncaughtExceptionLevel_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
