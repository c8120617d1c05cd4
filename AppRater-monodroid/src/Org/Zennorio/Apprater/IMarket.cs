/*
 * Defines the .NET IMarket interface for the Java interface Market, plus an invoker class that
 * wraps any Java object implementing it. When a Java reference must be seen as IMarket, the
 * runtime builds an IMarketInvoker. The invoker first checks that the object is a Market instance,
 * then holds a global reference to the object's actual class. GetMarketURI calls through that
 * class's method ID, while the handler and n_ method let Java call a .NET implementation with the
 * same signature. Dispose releases the global class reference before the base wrapper is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Zennorio.Apprater {

	[global::Android.Runtime.RegisterAttribute ("org/zennorio/apprater/Market", DoNotGenerateAcw=true)]
	internal partial class IMarketInvoker : global::Java.Lang.Object, global::Org.Zennorio.Apprater.IMarket {

		/// <summary>
		/// Looked up once when the type is first used; Validate checks every wrapped handle against
		/// it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/zennorio/apprater/Market");

		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so that a raw handle comes back typed as IMarket.
		/// </summary>
		public static new Org.Zennorio.Apprater.IMarket GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Zennorio.Apprater.IMarket> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object is not a Market fails here with InvalidCastException, before
			// the base constructor keeps it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.zennorio.apprater.Market"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after release, so a second Dispose does not delete the same
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMarketInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's concrete class arrives as a local reference and is promoted to a global
			// one that stays valid across calls. The local reference is then freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The threshold is the object's runtime class, so method lookups resolve against the
		/// actual implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMarketInvoker); }
		}

		static Delegate cb_getMarketURI_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetMarketURI_Landroid_content_Context_Handler ()
		{
			if (cb_getMarketURI_Landroid_content_Context_ == null)
				cb_getMarketURI_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMarketURI_Landroid_content_Context_);
			return cb_getMarketURI_Landroid_content_Context_;
		}

		/// <summary>
		/// Receives Java calls, wraps the target as IMarket and the context without taking
		/// ownership, and returns the Uri as a new local reference.
		/// </summary>
		static IntPtr n_GetMarketURI_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Org.Zennorio.Apprater.IMarket __this = global::Java.Lang.Object.GetObject<Org.Zennorio.Apprater.IMarket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetMarketURI (p0));
		}
#pragma warning restore 0169
		/// <summary>
		/// Per instance, unlike the other classes' static IDs.
		/// </summary>
		IntPtr id_getMarketURI_Landroid_content_Context_;

		[global::Android.Runtime.RegisterAttribute ("getMarketURI", "(Landroid/content/Context;)Landroid/net/Uri;", "GetGetMarketURI_Landroid_content_Context_Handler")]
		public unsafe global::Android.Net.Uri GetMarketURI (global::Android.Content.Context p0)
		{
			// The ID is resolved against this object's own class on the first call and reused by
			// later calls.
			if (id_getMarketURI_Landroid_content_Context_ == IntPtr.Zero)
				id_getMarketURI_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getMarketURI", "(Landroid/content/Context;)Landroid/net/Uri;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// This is always a virtual call on the wrapped handle, and the Uri wrapper takes
				// the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod  (Handle, id_getMarketURI_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.zennorio.apprater']/interface[@name='Market']"
	[global::Android.Runtime.Register ("org/zennorio/apprater/Market", "", "Org.Zennorio.Apprater.IMarketInvoker")]
	public interface IMarket : global::Android.Runtime.IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='org.zennorio.apprater']/interface[@name='Market']/method"
		[global::Android.Runtime.Register ("getMarketURI", "(Landroid/content/Context;)Landroid/net/Uri;", "GetGetMarketURI_Landroid_content_Context_Handler:Org.Zennorio.Apprater.IMarketInvoker, AppRater-monodroid")]
		Android.Net.Uri GetMarketURI(Android.Content.Context p0);
	}

}
