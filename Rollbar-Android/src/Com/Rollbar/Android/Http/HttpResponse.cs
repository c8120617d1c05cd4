/*
 * Exposes a Java HttpResponse to C#. The object is built either from a string alone or from an int
 * plus a string, and it is read through HasStatusCode, StatusCode and ResponseText. Both
 * constructors allocate the Java object and attach it to this C# peer. The three getters call Java
 * with cached method IDs: virtually for this exact type and nonvirtually for C# subclasses. Java
 * calls a subclass's overriding getters through the n_ callbacks, which hand the results back as
 * JNI values.
 */
using System;
using Android.Runtime;

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpResponse", DoNotGenerateAcw=true)]
	public partial class HttpResponse : Java.Lang.Object {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on first use, so the class lookup is not repeated.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/http/HttpResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpResponse); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object instead of creating one.
		/// </summary>
		protected HttpResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe HttpResponse (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java object is already attached, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// This local reference is deleted in the finally block on every path, including the
			// subclass early return.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A C# subclass gets a Java object of its own Java-side type, so Java's calls to
				// the getters reach its overrides.
				if (GetType () != typeof (HttpResponse)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				// The handle is registered between allocation and the Java constructor call, so
				// Java callbacks made during construction find this peer.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The int goes into its slot directly; only the string needs a Java local reference.
		/// </summary>
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe HttpResponse (int p0, string p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () != typeof (HttpResponse)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(ILjava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(ILjava/lang/String;)V", __args);
					return;
				}

				// This ID is kept apart from the string-only constructor's ID because the
				// descriptors differ.
				if (id_ctor_ILjava_lang_String_ == IntPtr.Zero)
					id_ctor_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILjava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_ILjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILjava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		static IntPtr id_ctor_ILjava_lang_String_;
		static Delegate cb_hasStatusCode;
		static IntPtr id_hasStatusCode;
		static Delegate cb_getResponseText;
		static IntPtr id_getResponseText;
		static Delegate cb_getStatusCode;
		static IntPtr id_getStatusCode;

#pragma warning disable 0169
		static Delegate GetHasStatusCodeHandler ()
		{
			if (cb_hasStatusCode == null)
				cb_hasStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasStatusCode);
			return cb_hasStatusCode;
		}

		/// <summary>
		/// Java calls this for a C# override of HasStatusCode; the peer is found without taking
		/// over Java's reference.
		/// </summary>
		static bool n_HasStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			HttpResponse __this = global::Java.Lang.Object.GetObject<HttpResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasStatusCode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.rollbar.android.http']/class[@name='HttpResponse']/method[@name='hasStatusCode' and count(parameter)=0]"
		public virtual unsafe bool HasStatusCode {
			[Register ("hasStatusCode", "()Z", "GetHasStatusCodeHandler")]
			get {
				if (id_hasStatusCode == IntPtr.Zero)
					id_hasStatusCode = JNIEnv.GetMethodID (class_ref, "hasStatusCode", "()Z");
				try {

					// For subclasses, the nonvirtual branch looks up its method ID on each call
					// instead of using the cached one.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_hasStatusCode);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasStatusCode", "()Z"));
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetResponseTextHandler ()
		{
			if (cb_getResponseText == null)
				cb_getResponseText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseText);
			return cb_getResponseText;
		}

		/// <summary>
		/// Returns a new Java string built from the C# override's result. Java receives it as the
		/// return value of getResponseText.
		/// </summary>
		static IntPtr n_GetResponseText (IntPtr jnienv, IntPtr native__this)
		{
			HttpResponse __this = global::Java.Lang.Object.GetObject<HttpResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ResponseText);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.rollbar.android.http']/class[@name='HttpResponse']/method[@name='getResponseText' and count(parameter)=0]"
		public virtual unsafe string ResponseText {
			[Register ("getResponseText", "()Ljava/lang/String;", "GetGetResponseTextHandler")]
			get {
				if (id_getResponseText == IntPtr.Zero)
					id_getResponseText = JNIEnv.GetMethodID (class_ref, "getResponseText", "()Ljava/lang/String;");
				try {

					// GetString with TransferLocalRef copies the Java string into C# and releases
					// the local reference the call returned.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponseText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResponseText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		/// <summary>
		/// The override's int is returned to Java unchanged.
		/// </summary>
		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			HttpResponse __this = global::Java.Lang.Object.GetObject<HttpResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusCode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.rollbar.android.http']/class[@name='HttpResponse']/method[@name='getStatusCode' and count(parameter)=0]"
		public virtual unsafe int StatusCode {
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				if (id_getStatusCode == IntPtr.Zero)
					id_getStatusCode = JNIEnv.GetMethodID (class_ref, "getStatusCode", "()I");
				try {

					// The int comes straight from Java, with no conversion.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStatusCode);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusCode", "()I"));
				} finally {
				}
			}
		}

	}
}
