/*
 * Exposes a Java HttpRequest object, a Runnable built from a URL, a string and a response handler,
 * to C# through JNI. Each public member looks up its JNI method ID on first use, caches it in a
 * static field, and then calls Java on the object's Handle. When the runtime type is a C#
 * subclass, members call this class's Java implementation nonvirtually. Java reaches the
 * subclass's overrides through the static n_ callbacks, whose delegates the Get…Handler methods
 * create once and cache. Every C# string is turned into a Java local reference, and that reference
 * is deleted in a finally block.
 */
using System;
using Android.Runtime;
using Com.Rollbar.Android.Http;

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpRequest", DoNotGenerateAcw=true)]
	public partial class HttpRequest : Java.Lang.Object, Java.Lang.IRunnable {
		/// <summary>
		/// Starts as zero; FindClass fills it through the ref argument, so the Java class lookup
		/// happens once and later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/http/HttpRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every member compares GetType() with ThresholdType to choose between a virtual Java call
		/// for this exact type and a nonvirtual call against ThresholdClass for C# subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpRequest); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected HttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V", "")]
		public unsafe HttpRequest (global::Java.Net.URL p0, string p1, global::Com.Rollbar.Android.Http.IHttpResponseHandler p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this C# peer is being
			// attached to it, so building another Java instance here would create a second,
			// unrelated object.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a Java local reference; the finally block deletes it on every
			// path, including early returns and exceptions.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The argument slots must follow the descriptor order: URL, String, then handler.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// For a C# subclass, StartCreateInstance is given the managed type, so the Java
				// object created is of the subclass's Java-side type and Java calls reach its
				// overrides; the early return skips the base constructor ID.
				if (GetType () != typeof (HttpRequest)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V", __args);
					return;
				}

				if (id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_ == IntPtr.Zero)
					id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V");
				// The object is allocated and registered with SetHandle before
				// FinishCreateInstance runs the Java constructor. Any call Java makes into
				// overridden methods during construction can then find this C# object.
				// TransferLocalRef lets the wrapper take over the returned local reference.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Each id_ field stays zero and each cb_ field stays null until its first use; after that,
		/// later calls reuse the cached value.
		/// </summary>
		static IntPtr id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_;
		static Delegate cb_getAttemptNumber;
		static IntPtr id_getAttemptNumber;
		static Delegate cb_run;
		static IntPtr id_run;
		static Delegate cb_setBody_Ljava_lang_String_;
		static IntPtr id_setBody_Ljava_lang_String_;
		static Delegate cb_setMethod_Ljava_lang_String_;
		static IntPtr id_setMethod_Ljava_lang_String_;
		static Delegate cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_;

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AttemptNumber names this method, and the runtime calls it when
		/// Java needs the native callback; the delegate is built once and then reused.
		/// </summary>
		static Delegate GetGetAttemptNumberHandler ()
		{
			if (cb_getAttemptNumber == null)
				cb_getAttemptNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAttemptNumber);
			return cb_getAttemptNumber;
		}

		/// <summary>
		/// Java calls this when a C# subclass overrides AttemptNumber. GetObject finds the C# peer
		/// without taking ownership of the reference Java passed, and the virtual property then
		/// runs the override.
		/// </summary>
		static int n_GetAttemptNumber (IntPtr jnienv, IntPtr native__this)
		{
			HttpRequest __this = global::Java.Lang.Object.GetObject<HttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AttemptNumber;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.rollbar.android.http']/class[@name='HttpRequest']/method[@name='getAttemptNumber' and count(parameter)=0]"
		public virtual unsafe int AttemptNumber {
			[Register ("getAttemptNumber", "()I", "GetGetAttemptNumberHandler")]
			get {
				if (id_getAttemptNumber == IntPtr.Zero)
					id_getAttemptNumber = JNIEnv.GetMethodID (class_ref, "getAttemptNumber", "()I");
				try {

					// The nonvirtual branch looks up its method ID on every call instead of
					// caching it. It calls this class's Java getAttemptNumber directly, so a
					// subclass override does not loop back through Java into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAttemptNumber);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAttemptNumber", "()I"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Entry point Java uses to run a C# override of Run on the matching peer.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			HttpRequest __this = global::Java.Lang.Object.GetObject<HttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.rollbar.android.http']/class[@name='HttpRequest']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// Run implements Java.Lang.IRunnable by calling the Java run method, so this object
			// can be handed anywhere Java expects a Runnable.
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_run);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetSetBody_Ljava_lang_String_Handler ()
		{
			if (cb_setBody_Ljava_lang_String_ == null)
				cb_setBody_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBody_Ljava_lang_String_);
			return cb_setBody_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is copied into a C# string with DoNotTransfer, which leaves the
		/// reference under Java's control; then the virtual SetBody runs any override.
		/// </summary>
		static void n_SetBody_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HttpRequest __this = global::Java.Lang.Object.GetObject<HttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBody (p0);
		}

		static Delegate GetSetMethod_Ljava_lang_String_Handler ()
		{
			if (cb_setMethod_Ljava_lang_String_ == null)
				cb_setMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMethod_Ljava_lang_String_);
			return cb_setMethod_Ljava_lang_String_;
		}

		static void n_SetMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HttpRequest __this = global::Java.Lang.Object.GetObject<HttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMethod (p0);
		}

		static Delegate GetSetRequestProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string arguments are converted separately before one call to the virtual
		/// SetRequestProperty, and their order is kept as Java passed them.
		/// </summary>
		static void n_SetRequestProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			HttpRequest __this = global::Java.Lang.Object.GetObject<HttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetRequestProperty (p0, p1);
		}
#pragma warning restore 0169

		[Register ("setBody", "(Ljava/lang/String;)V", "GetSetBody_Ljava_lang_String_Handler")]
		public virtual unsafe void SetBody (string p0)
		{
			if (id_setBody_Ljava_lang_String_ == IntPtr.Zero)
				id_setBody_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBody", "(Ljava/lang/String;)V");
			// The local reference created here is deleted in the finally block, whether the Java
			// call succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBody_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBody", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("setMethod", "(Ljava/lang/String;)V", "GetSetMethod_Ljava_lang_String_Handler")]
		public virtual unsafe void SetMethod (string p0)
		{
			if (id_setMethod_Ljava_lang_String_ == IntPtr.Zero)
				id_setMethod_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMethod", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The Java method takes one String, so a single slot holds the converted string.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMethod_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMethod", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("setRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetRequestProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetRequestProperty (string p0, string p1)
		{
			if (id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local references are created, one per argument, and both are deleted in the
			// finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);

				// A subclass reaches this class's Java setRequestProperty through the nonvirtual
				// branch, with the same arguments.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
