using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Rollbar.Android.Http {
	/// <summary>
	/// The third argument names the invoker type that wraps a Java object implementing this
	/// interface.
	/// </summary>
	[Register ("com/rollbar/android/http/HttpResponseHandler", "", "Com.Rollbar.Android.Http.IHttpResponseHandlerInvoker")]
	public interface IHttpResponseHandler : IJavaObject, IDisposable {
		/// <summary>
		/// The connector string is "getter name:type, assembly", and the getter is looked up by
		/// that name in the Rollbar-Android assembly. Renaming either side breaks the binding.
		/// </summary>
		[Register ("onFailure", "(Lcom/rollbar/android/http/HttpResponse;)V", "GetOnFailure_Lcom_rollbar_android_http_HttpResponse_Handler:Com.Rollbar.Android.Http.IHttpResponseHandlerInvoker, Rollbar-Android")]
		void OnFailure (global::Com.Rollbar.Android.Http.HttpResponse p0);

		[Register ("onSuccess", "(Lcom/rollbar/android/http/HttpResponse;)V", "GetOnSuccess_Lcom_rollbar_android_http_HttpResponse_Handler:Com.Rollbar.Android.Http.IHttpResponseHandlerInvoker, Rollbar-Android")]
		void OnSuccess (global::Com.Rollbar.Android.Http.HttpResponse p0);
	}
}
