using System;
using Android.Runtime;
using Com.Rollbar.Android.Http;

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpRequest", DoNotGenerateAcw=true)]
	public partial class HttpRequest : Java.Lang.Object, Java.Lang.IRunnable {
		/// <summary>
		/// Cached handle for the Java class, filled on first use of class_ref so later lookups skip
		/// the search by name.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/http/HttpRequest", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide whether member calls dispatch virtually
		/// or are pinned to this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpRequest); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// says whether the wrapper takes over the incoming reference.
		/// </summary>
		protected HttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V", "")]
		public unsafe HttpRequest (global::Java.Net.URL p0, string p1, global::Com.Rollbar.Android.Http.IHttpResponseHandler p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				if (GetType () != typeof (HttpRequest)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V", __args);
					return;
				}

				if (id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_ == IntPtr.Zero)
					id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/net/URL;Ljava/lang/String;Lcom/rollbar/android/http/HttpResponseHandler;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_net_URL_Ljava_lang_String_Lcom_rollbar_android_http_HttpResponseHandler_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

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
		/// The Register attribute names this method, and the runtime calls it when a managed
		/// subclass overrides the getter; the delegate is built once and reused.
		/// </summary>
		static Delegate GetGetAttemptNumberHandler ()
		{
			if (cb_getAttemptNumber == null)
				cb_getAttemptNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAttemptNumber);
			return cb_getAttemptNumber;
		}

		/// <summary>
		/// Entry point from Java into a managed override. DoNotTransfer leaves the reference with
		/// the Java caller, so the wrapper must not release it.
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
				// Method IDs stay valid while the class is loaded, so the lookup happens once and
				// is cached in a static.
				if (id_getAttemptNumber == IntPtr.Zero)
					id_getAttemptNumber = JNIEnv.GetMethodID (class_ref, "getAttemptNumber", "()I");
				try {

					// When the object is exactly this type, a virtual call reaches the Java
					// implementation. For a managed subclass the call is nonvirtual and pinned to
					// this class. Otherwise Java would dispatch back into the subclass override,
					// and an override that calls base would recurse without end.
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
		/// Runs when Java invokes run() on a managed subclass, for example when the request is
		/// handed to a thread or executor as a Runnable.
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
		/// The Java string is copied into a managed string before the managed override sees it; the
		/// Java caller keeps its reference.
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
		/// Both header strings are converted the same way and in parameter order: p0 first, then
		/// p1.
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
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);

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

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpRequestManager", DoNotGenerateAcw=true)]
	public partial class HttpRequestManager : Java.Lang.Object {

		/// <summary>
		/// A C# const is copied into each caller at build time. If the Java MAX_RETRIES value
		/// changes, this value and every assembly that uses it must be rebuilt to match.
		/// </summary>
		[Register ("MAX_RETRIES")]
		public const int MaxRetries = (int) 5;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/http/HttpRequestManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpRequestManager); }
		}

		protected HttpRequestManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// getInstance is static, so it has no callback or Threshold dispatch; only the method ID
		/// is cached.
		/// </summary>
		static IntPtr id_getInstance;
		static Delegate cb_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_;
		static IntPtr id_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_;
		static Delegate cb_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_;
		static IntPtr id_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_;
		static Delegate cb_retryRequest_Lcom_rollbar_android_http_HttpRequest_;
		static IntPtr id_retryRequest_Lcom_rollbar_android_http_HttpRequest_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.rollbar.android.http']/class[@name='HttpRequestManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe HttpRequestManager Instance {
			[Register ("getInstance", "()Lcom/rollbar/android/http/HttpRequestManager;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/rollbar/android/http/HttpRequestManager;");
				try {
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// releases it, so no explicit DeleteLocalRef is needed here.
					return Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.HttpRequestManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetPostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_Handler ()
		{
			if (cb_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ == null)
				cb_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_PostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_);
			return cb_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_;
		}

		/// <summary>
		/// The JSONArray and JSONObject overloads share a name but differ in JNI signature, so each
		/// one has its own callback and cached field. The JNI boolean p2 arrives as a plain bool
		/// and needs no conversion.
		/// </summary>
		static void n_PostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			HttpRequestManager __this = global::Java.Lang.Object.GetObject<HttpRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p1, JniHandleOwnership.DoNotTransfer);
			IHttpResponseHandler p3 = global::Java.Lang.Object.GetObject<IHttpResponseHandler> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.PostJson (p0, p1, p2, p3);
		}

		static Delegate GetPostJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_Handler ()
		{
			if (cb_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_ == null)
				cb_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_PostJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_);
			return cb_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_;
		}

		static void n_PostJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			HttpRequestManager __this = global::Java.Lang.Object.GetObject<HttpRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			IHttpResponseHandler p3 = global::Java.Lang.Object.GetObject<IHttpResponseHandler> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.PostJson (p0, p1, p2, p3);
		}

		static Delegate GetRetryRequest_Lcom_rollbar_android_http_HttpRequest_Handler ()
		{
			if (cb_retryRequest_Lcom_rollbar_android_http_HttpRequest_ == null)
				cb_retryRequest_Lcom_rollbar_android_http_HttpRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RetryRequest_Lcom_rollbar_android_http_HttpRequest_);
			return cb_retryRequest_Lcom_rollbar_android_http_HttpRequest_;
		}

		/// <summary>
		/// The request comes back as the existing managed peer if one exists, so a managed
		/// HttpRequest subclass keeps its own state through a retry.
		/// </summary>
		static void n_RetryRequest_Lcom_rollbar_android_http_HttpRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HttpRequestManager __this = global::Java.Lang.Object.GetObject<HttpRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			HttpRequest p0 = global::Java.Lang.Object.GetObject<HttpRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RetryRequest (p0);
		}
#pragma warning restore 0169

		[Register ("postJson", "(Ljava/lang/String;Lorg/json/JSONArray;ZLcom/rollbar/android/http/HttpResponseHandler;)V", "GetPostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_Handler")]
		public virtual unsafe void PostJson (string p0, global::Org.Json.JSONArray p1, bool p2, global::Com.Rollbar.Android.Http.IHttpResponseHandler p3)
		{
			if (id_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ == IntPtr.Zero)
				id_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ = JNIEnv.GetMethodID (class_ref, "postJson", "(Ljava/lang/String;Lorg/json/JSONArray;ZLcom/rollbar/android/http/HttpResponseHandler;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postJson", "(Ljava/lang/String;Lorg/json/JSONArray;ZLcom/rollbar/android/http/HttpResponseHandler;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("postJson", "(Ljava/lang/String;Lorg/json/JSONObject;ZLcom/rollbar/android/http/HttpResponseHandler;)V", "GetPostJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_Handler")]
		public virtual unsafe void PostJson (string p0, global::Org.Json.JSONObject p1, bool p2, global::Com.Rollbar.Android.Http.IHttpResponseHandler p3)
		{
			if (id_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_ == IntPtr.Zero)
				id_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_ = JNIEnv.GetMethodID (class_ref, "postJson", "(Ljava/lang/String;Lorg/json/JSONObject;ZLcom/rollbar/android/http/HttpResponseHandler;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postJson", "(Ljava/lang/String;Lorg/json/JSONObject;ZLcom/rollbar/android/http/HttpResponseHandler;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("retryRequest", "(Lcom/rollbar/android/http/HttpRequest;)V", "GetRetryRequest_Lcom_rollbar_android_http_HttpRequest_Handler")]
		public virtual unsafe void RetryRequest (global::Com.Rollbar.Android.Http.HttpRequest p0)
		{
			if (id_retryRequest_Lcom_rollbar_android_http_HttpRequest_ == IntPtr.Zero)
				id_retryRequest_Lcom_rollbar_android_http_HttpRequest_ = JNIEnv.GetMethodID (class_ref, "retryRequest", "(Lcom/rollbar/android/http/HttpRequest;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_retryRequest_Lcom_rollbar_android_http_HttpRequest_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "retryRequest", "(Lcom/rollbar/android/http/HttpRequest;)V"), __args);
			} finally {
			}
		}

	}
}

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpResponse", DoNotGenerateAcw=true)]
	public partial class HttpResponse : Java.Lang.Object {

		internal static IntPtr java_class_handle;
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

		protected HttpResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe HttpResponse (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () != typeof (HttpResponse)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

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

		static bool n_HasStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			HttpResponse __this = global::Java.Lang.Object.GetObject<HttpResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasStatusCode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.rollbar.android.http']/class[@name='HttpResponse']/method[@name='hasStatusCode' and count(parameter)=0]"
		public virtual unsafe bool HasStatusCode {
			// hasStatusCode tells whether StatusCode carries a real value. Callers should check it
			// before reading StatusCode.
			[Register ("hasStatusCode", "()Z", "GetHasStatusCodeHandler")]
			get {
				if (id_hasStatusCode == IntPtr.Zero)
					id_hasStatusCode = JNIEnv.GetMethodID (class_ref, "hasStatusCode", "()Z");
				try {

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

		static IntPtr n_GetResponseText (IntPtr jnienv, IntPtr native__this)
		{
			HttpResponse __this = global::Java.Lang.Object.GetObject<HttpResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString produces a fresh local reference that Java receives as the return value of
			// getResponseText().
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

					// The result is a local reference, converted to a managed string and released
					// in one step by TransferLocalRef.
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

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpResponseHandler", DoNotGenerateAcw=true)]
	internal partial class IHttpResponseHandlerInvoker : Java.Lang.Object, IHttpResponseHandler {

		/// <summary>
		/// Resolved once when the type is first used and shared by all invokers. It is used only
		/// for the type check in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/rollbar/android/http/HttpResponseHandler");

		/// <summary>
		/// Per-instance class of the actual Java object, which may be any implementation of the
		/// interface. For that reason it cannot be static like the bound classes' class_ref.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for the handle when there is one, otherwise a wrapper.
		/// Callers get the interface type, not this invoker.
		/// </summary>
		public static IHttpResponseHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHttpResponseHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor arguments, so a handle of the wrong type throws before
		/// any wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.rollbar.android.http.HttpResponseHandler"));
			return handle;
		}

		/// <summary>
		/// The global reference is released first and then zeroed, so a second Dispose does not
		/// delete it twice. The base Dispose runs last, after this class's own reference is gone.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHttpResponseHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is valid only during the current native call, so it is promoted to
			// a global reference for the object's lifetime. The local reference is then deleted at
			// once so it does not fill the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the concrete Java class rather than the interface, so method lookups resolve
		/// against the real implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// The invoker is never subclassed, so GetType() always equals this type and interface
			// calls always dispatch virtually.
			get { return typeof (IHttpResponseHandlerInvoker); }
		}

		static Delegate cb_onFailure_Lcom_rollbar_android_http_HttpResponse_;
#pragma warning disable 0169
		static Delegate GetOnFailure_Lcom_rollbar_android_http_HttpResponse_Handler ()
		{
			if (cb_onFailure_Lcom_rollbar_android_http_HttpResponse_ == null)
				cb_onFailure_Lcom_rollbar_android_http_HttpResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailure_Lcom_rollbar_android_http_HttpResponse_);
			return cb_onFailure_Lcom_rollbar_android_http_HttpResponse_;
		}

		/// <summary>
		/// Called when Java reports a failure on a handler implemented in .NET. The HttpResponse
		/// wrapper borrows the Java reference and does not own it.
		/// </summary>
		static void n_OnFailure_Lcom_rollbar_android_http_HttpResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Rollbar.Android.Http.IHttpResponseHandler __this = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.IHttpResponseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Rollbar.Android.Http.HttpResponse p0 = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.HttpResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFailure_Lcom_rollbar_android_http_HttpResponse_;

		[Register ("onFailure", "(Lcom/rollbar/android/http/HttpResponse;)V", "GetOnFailure_Lcom_rollbar_android_http_HttpResponse_Handler")]
		public unsafe void OnFailure (global::Com.Rollbar.Android.Http.HttpResponse p0)
		{
			if (id_onFailure_Lcom_rollbar_android_http_HttpResponse_ == IntPtr.Zero)
				id_onFailure_Lcom_rollbar_android_http_HttpResponse_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/rollbar/android/http/HttpResponse;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFailure_Lcom_rollbar_android_http_HttpResponse_, __args);
			} finally {
			}
		}

		static Delegate cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lcom_rollbar_android_http_HttpResponse_Handler ()
		{
			if (cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_ == null)
				cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Lcom_rollbar_android_http_HttpResponse_);
			return cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_;
		}

		/// <summary>
		/// Mirrors the failure path: the same ownership rule applies and only the invoked interface
		/// method differs.
		/// </summary>
		static void n_OnSuccess_Lcom_rollbar_android_http_HttpResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Rollbar.Android.Http.IHttpResponseHandler __this = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.IHttpResponseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Rollbar.Android.Http.HttpResponse p0 = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.HttpResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSuccess_Lcom_rollbar_android_http_HttpResponse_;

		[Register ("onSuccess", "(Lcom/rollbar/android/http/HttpResponse;)V", "GetOnSuccess_Lcom_rollbar_android_http_HttpResponse_Handler")]
		public unsafe void OnSuccess (global::Com.Rollbar.Android.Http.HttpResponse p0)
		{
			if (id_onSuccess_Lcom_rollbar_android_http_HttpResponse_ == IntPtr.Zero)
				id_onSuccess_Lcom_rollbar_android_http_HttpResponse_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lcom/rollbar/android/http/HttpResponse;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSuccess_Lcom_rollbar_android_http_HttpResponse_, __args);
			} finally {
			}
		}
	}
}
