/*
 * Wraps a Java class that implements the Market interface, so managed code can create one, pass it
 * where an IMarket is expected such as AppRater.Market, and ask it for a market Uri. Managed calls
 * go through GetMarketURI, which calls virtually on an exact GoogleMarket and nonvirtually on a
 * subclass. When a managed subclass overrides the method, Java reaches it through the registered
 * handler, which wraps the borrowed references and returns the Uri as a local reference. The class
 * reference, method IDs and callback delegate are cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Android.Net;
using Android.Content;

namespace Org.Zennorio.Apprater {

	[global::Android.Runtime.RegisterAttribute ("org/zennorio/apprater/GoogleMarket", DoNotGenerateAcw=true)]
	public partial class GoogleMarket : global::Java.Lang.Object, Org.Zennorio.Apprater.IMarket {


		/// <summary>
		/// Zero until the first class_ref read, then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Resolved lazily and cached in java_class_handle.
				return JNIEnv.FindClass ("org/zennorio/apprater/GoogleMarket", ref java_class_handle);
			}
		}

		/// <summary>
		/// Runtime constructor for wrapping an existing Java reference under the given ownership.
		/// </summary>
		protected GoogleMarket (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID used only when the exact GoogleMarket type is created.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe GoogleMarket ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the peer exists; returning avoids creating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses go through runtime-type creation so their own Java peer class is
				// used.
				if (GetType () != typeof (GoogleMarket)) {
					// Two-step creation by runtime type, so the Java class generated for the
					// subclass is the one instantiated.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[]{}), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[]{});
					return;
				}

				// Looked up once; zero marks it as not yet resolved.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Read by the nonvirtual branch of GetMarketURI to call GoogleMarket's own Java method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GoogleMarket); }
		}

		/// <summary>
		/// Holds a single delegate, built on first request and returned on every later one.
		/// </summary>
		static Delegate cb_getMarketURI_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in GetMarketURI's Register attribute; the runtime uses it when a
		/// managed subclass overrides that method.
		/// </summary>
		static Delegate GetGetMarketURI_Landroid_content_Context_Handler ()
		{
			if (cb_getMarketURI_Landroid_content_Context_ == null)
				cb_getMarketURI_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMarketURI_Landroid_content_Context_);
			return cb_getMarketURI_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed callback: both incoming references are borrowed, and the Uri result
		/// leaves as a new local reference owned by the caller.
		/// </summary>
		static IntPtr n_GetMarketURI_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Org.Zennorio.Apprater.GoogleMarket __this = global::Java.Lang.Object.GetObject<Org.Zennorio.Apprater.GoogleMarket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetMarketURI (p0));
		}
#pragma warning restore 0169
		/// <summary>
		/// One ID serves every instance, because it is resolved against the GoogleMarket class and
		/// not against the runtime class.
		/// </summary>
		static IntPtr id_getMarketURI_Landroid_content_Context_;

		[global::Android.Runtime.RegisterAttribute ("getMarketURI", "(Landroid/content/Context;)Landroid/net/Uri;", "GetGetMarketURI_Landroid_content_Context_Handler")]
		public virtual unsafe global::Android.Net.Uri GetMarketURI (global::Android.Content.Context p0)
		{
			if (id_getMarketURI_Landroid_content_Context_ == IntPtr.Zero)
				id_getMarketURI_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getMarketURI", "(Landroid/content/Context;)Landroid/net/Uri;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// On a subclass, a virtual call would reach the subclass's Java override and call
				// back into managed code, which loops when it is reached as the base call. The
				// nonvirtual call runs GoogleMarket's own method, though its ID is looked up again
				// on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod  (Handle, id_getMarketURI_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarketURI", "(Landroid/content/Context;)Landroid/net/Uri;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
