/*
 * Lets Java and C# code share a handler with two callbacks, OnFailure and OnSuccess, that each
 * receive an HttpResponse. The Register attributes tie each interface method to a Java method
 * name, a JNI signature and a connector method in IHttpResponseHandlerInvoker. When C# code holds
 * a Java object that implements the handler, the invoker wraps it: its constructor checks the
 * object's class and keeps a global reference to it, and each call looks up a method ID once and
 * calls into Java. When Java calls the handler instead, the static connectors hand back cached
 * delegates that look up the managed object and call the interface method on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Rollbar.Android.Http {
	[Register ("com/rollbar/android/http/HttpResponseHandler", "", "Com.Rollbar.Android.Http.IHttpResponseHandlerInvoker")]
	public interface IHttpResponseHandler : IJavaObject, IDisposable {
		[Register ("onFailure", "(Lcom/rollbar/android/http/HttpResponse;)V", "GetOnFailure_Lcom_rollbar_android_http_HttpResponse_Handler:Com.Rollbar.Android.Http.IHttpResponseHandlerInvoker, Rollbar-Android")]
		void OnFailure (global::Com.Rollbar.Android.Http.HttpResponse p0);

		[Register ("onSuccess", "(Lcom/rollbar/android/http/HttpResponse;)V", "GetOnSuccess_Lcom_rollbar_android_http_HttpResponse_Handler:Com.Rollbar.Android.Http.IHttpResponseHandlerInvoker, Rollbar-Android")]
		void OnSuccess (global::Com.Rollbar.Android.Http.HttpResponse p0);
	}
}

namespace Com.Rollbar.Android.Http
{
	[global::Android.Runtime.RegisterAttribute("com/rollbar/android/http/HttpResponseHandler", DoNotGenerateAcw=true)]
	internal partial class IHttpResponseHandlerInvoker : Java.Lang.Object, IHttpResponseHandler {

		/// <summary>
		/// Found once when the type is initialized; Validate uses it to test each incoming handle.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/rollbar/android/http/HttpResponseHandler");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance. Method
		/// IDs are looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a Java handle; transfer says whether this side takes over
		/// the reference.
		/// </summary>
		public static IHttpResponseHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHttpResponseHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so a handle of another class throws before
			// anything is wrapped. The message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.rollbar.android.http.HttpResponseHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is zeroed after deletion, so a second Dispose does not delete it
			// again.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHttpResponseHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses Handle, which the base constructor has already set. The local class reference
			// is promoted to a global one so it stays valid after this call returns, and the local
			// one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHttpResponseHandlerInvoker); }
		}

		/// <summary>
		/// Delegate built on first request and reused for every later Java call to onFailure.
		/// </summary>
		static Delegate cb_onFailure_Lcom_rollbar_android_http_HttpResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute; it wraps n_OnFailure with
		/// JNINativeWrapper.CreateDelegate so Java can call it.
		/// </summary>
		static Delegate GetOnFailure_Lcom_rollbar_android_http_HttpResponse_Handler ()
		{
			if (cb_onFailure_Lcom_rollbar_android_http_HttpResponse_ == null)
				cb_onFailure_Lcom_rollbar_android_http_HttpResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailure_Lcom_rollbar_android_http_HttpResponse_);
			return cb_onFailure_Lcom_rollbar_android_http_HttpResponse_;
		}

		/// <summary>
		/// Entry point for calls from Java. The references belong to the caller, hence
		/// DoNotTransfer; the call goes through the interface, so whatever managed implementation
		/// backs the handle receives it.
		/// </summary>
		static void n_OnFailure_Lcom_rollbar_android_http_HttpResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Rollbar.Android.Http.IHttpResponseHandler __this = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.IHttpResponseHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Rollbar.Android.Http.HttpResponse p0 = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.Http.HttpResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onFailure, zero until the first call.
		/// </summary>
		IntPtr id_onFailure_Lcom_rollbar_android_http_HttpResponse_;

		[Register ("onFailure", "(Lcom/rollbar/android/http/HttpResponse;)V", "GetOnFailure_Lcom_rollbar_android_http_HttpResponse_Handler")]
		public unsafe void OnFailure (global::Com.Rollbar.Android.Http.HttpResponse p0)
		{
			// The ID is looked up on the first call only. One JValue on the stack holds p0, and
			// the call is virtual, so the Java object's own onFailure runs.
			if (id_onFailure_Lcom_rollbar_android_http_HttpResponse_ == IntPtr.Zero)
				id_onFailure_Lcom_rollbar_android_http_HttpResponse_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/rollbar/android/http/HttpResponse;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onFailure_Lcom_rollbar_android_http_HttpResponse_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as the onFailure callback, for onSuccess.
		/// </summary>
		static Delegate cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lcom_rollbar_android_http_HttpResponse_Handler ()
		{
			if (cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_ == null)
				cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Lcom_rollbar_android_http_HttpResponse_);
			return cb_onSuccess_Lcom_rollbar_android_http_HttpResponse_;
		}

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
			// Cached the same way as the onFailure ID; p0 is passed as the only argument.
			if (id_onSuccess_Lcom_rollbar_android_http_HttpResponse_ == IntPtr.Zero)
				id_onSuccess_Lcom_rollbar_android_http_HttpResponse_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lcom/rollbar/android/http/HttpResponse;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lcom_rollbar_android_http_HttpResponse_, __args);
			} finally {
			}
		}
	}
}
