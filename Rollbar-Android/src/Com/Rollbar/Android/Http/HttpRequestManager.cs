/*
 * Exposes the Java HttpRequestManager to C#. The manager is reached through the static Instance
 * property; it posts a JSON array or object with a string, a flag and a response handler, and it
 * takes an HttpRequest back through RetryRequest. Instance calls a static Java method, so it has
 * no dispatch choice. PostJson and RetryRequest follow the same pattern as HttpRequest: a method
 * ID cached on first use, a virtual call for this exact type, and a nonvirtual call into this
 * class's Java code for C# subclasses. Java reaches those subclasses' overrides through the n_
 * callbacks.
 */
using System;
using Android.Runtime;

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpRequestManager", DoNotGenerateAcw=true)]
	public partial class HttpRequestManager : Java.Lang.Object {

		/// <summary>
		/// Mirrors the Java MAX_RETRIES field. As a C# const it is compiled into the code that uses
		/// it, so reading it never calls Java.
		/// </summary>
		[Register ("MAX_RETRIES")]
		public const int MaxRetries = 5;

		/// <summary>
		/// FindClass fills this cache on the first read of class_ref and reuses it after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/http/HttpRequestManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// PostJson and RetryRequest compare GetType() with ThresholdType to choose virtual or
		/// nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpRequestManager); }
		}

		/// <summary>
		/// This is the only constructor, and it wraps an existing Java object. C# code therefore
		/// gets instances from Instance or from values Java returns.
		/// </summary>
		protected HttpRequestManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each PostJson overload has its own cb_ and id_ pair because its Java descriptor differs,
		/// even though the Java name is the same.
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
			// The static method ID comes from GetStaticMethodID, not GetMethodID, and the call
			// runs on the class, not on an instance.
			[Register ("getInstance", "()Lcom/rollbar/android/http/HttpRequestManager;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/rollbar/android/http/HttpRequestManager;");
				try {
					// GetObject returns the C# peer for the returned Java object, creating one if
					// needed. TransferLocalRef lets it take over and release the local reference
					// the call produced.
					return Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.HttpRequestManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate's bool stands in for the Java boolean parameter, and the other reference
		/// arguments arrive as raw IntPtr handles.
		/// </summary>
		static Delegate GetPostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_Handler ()
		{
			if (cb_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ == null)
				cb_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_PostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_);
			return cb_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_;
		}

		/// <summary>
		/// Java calls this for a C# override of the JSONArray overload. Each reference argument is
		/// wrapped with DoNotTransfer because Java still owns the references it passed into the
		/// callback.
		/// </summary>
		static void n_PostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			HttpRequestManager __this = global::Java.Lang.Object.GetObject<HttpRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Wrapping as the interface type lets a Java handler, or a C# one, be passed on to
			// PostJson.
			IHttpResponseHandler p3 = global::Java.Lang.Object.GetObject<IHttpResponseHandler> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.PostJson (p0, p1, p2, p3);
		}

		static Delegate GetPostJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_Handler ()
		{
			if (cb_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_ == null)
				cb_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_PostJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_);
			return cb_postJson_Ljava_lang_String_Lorg_json_JSONObject_ZLcom_rollbar_android_http_HttpResponseHandler_;
		}

		/// <summary>
		/// This is the same conversion as the JSONArray callback. The static type of p1 decides
		/// which C# PostJson overload runs.
		/// </summary>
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
		/// Wraps the incoming Java HttpRequest as its C# peer before calling the virtual
		/// RetryRequest.
		/// </summary>
		static void n_RetryRequest_Lcom_rollbar_android_http_HttpRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HttpRequestManager __this = global::Java.Lang.Object.GetObject<HttpRequestManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			HttpRequest p0 = global::Java.Lang.Object.GetObject<HttpRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RetryRequest (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Only p0 needs converting. p1 and p3 are passed by their existing Java handles, and p2
		/// goes in as a Java boolean.
		/// </summary>
		[Register ("postJson", "(Ljava/lang/String;Lorg/json/JSONArray;ZLcom/rollbar/android/http/HttpResponseHandler;)V", "GetPostJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_Handler")]
		public virtual unsafe void PostJson (string p0, global::Org.Json.JSONArray p1, bool p2, global::Com.Rollbar.Android.Http.IHttpResponseHandler p3)
		{
			if (id_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ == IntPtr.Zero)
				id_postJson_Ljava_lang_String_Lorg_json_JSONArray_ZLcom_rollbar_android_http_HttpResponseHandler_ = JNIEnv.GetMethodID (class_ref, "postJson", "(Ljava/lang/String;Lorg/json/JSONArray;ZLcom/rollbar/android/http/HttpResponseHandler;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The slot order must match the descriptor: String, JSONArray, boolean, handler.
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
				// Only the string's local reference is deleted here; the other arguments belong to
				// their C# wrappers.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// This overload differs from the previous one only in taking a JSONObject, so it caches a
		/// separate method ID for its own descriptor.
		/// </summary>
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

		/// <summary>
		/// The argument is passed by its existing handle, so no local reference is created and the
		/// finally block has nothing to release.
		/// </summary>
		[Register ("retryRequest", "(Lcom/rollbar/android/http/HttpRequest;)V", "GetRetryRequest_Lcom_rollbar_android_http_HttpRequest_Handler")]
		public virtual unsafe void RetryRequest (global::Com.Rollbar.Android.Http.HttpRequest p0)
		{
			if (id_retryRequest_Lcom_rollbar_android_http_HttpRequest_ == IntPtr.Zero)
				id_retryRequest_Lcom_rollbar_android_http_HttpRequest_ = JNIEnv.GetMethodID (class_ref, "retryRequest", "(Lcom/rollbar/android/http/HttpRequest;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// For a C# subclass, the nonvirtual call runs this class's Java retryRequest with
				// the same request handle.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_retryRequest_Lcom_rollbar_android_http_HttpRequest_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "retryRequest", "(Lcom/rollbar/android/http/HttpRequest;)V"), __args);
			} finally {
			}
		}

	}
}
