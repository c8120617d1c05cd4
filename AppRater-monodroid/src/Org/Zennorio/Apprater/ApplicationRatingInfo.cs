/*
 * Exposes a Java object holding an application's name, version code and version name to .NET
 * through JNI. Instances come from the static CreateApplicationInfo, which calls the Java factory
 * with a Context and wraps the returned reference. Each property getter looks up its Java method
 * ID on first use, caches it in a static field, and then calls the Java getter on the wrapped
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Zennorio.Apprater {

	/// <summary>
	/// <para>Holder for the App Rating Info</para>
	/// </summary>
	/// <java-name>org/zennorio/apprater/ApplicationRatingInfo</java-name>
	[global::Android.Runtime.RegisterAttribute ("org/zennorio/apprater/ApplicationRatingInfo", DoNotGenerateAcw=true)]
	public sealed class ApplicationRatingInfo : global::Java.Lang.Object {


		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on the first read and reuses the cached handle afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/zennorio/apprater/ApplicationRatingInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// There is no public constructor, so callers outside this assembly get instances from
		/// CreateApplicationInfo.
		/// </summary>
		internal ApplicationRatingInfo (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ApplicationRatingInfo); }
		}

		static IntPtr id_getApplicationName;
		public string ApplicationName {
			[global::Android.Runtime.RegisterAttribute ("getApplicationName", "()Ljava/lang/String;", "GetGetApplicationNameHandler")]
			get {
				if (id_getApplicationName == IntPtr.Zero)
					id_getApplicationName = JNIEnv.GetMethodID (class_ref, "getApplicationName", "()Ljava/lang/String;");
				try {
					// The Java string's local reference is passed to GetString with
					// TransferLocalRef, so ownership moves to the conversion.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApplicationName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getApplicationVersionCode;
		public int ApplicationVersionCode {
			[global::Android.Runtime.RegisterAttribute ("getApplicationVersionCode", "()I", "GetGetApplicationVersionCodeHandler")]
			get {
				if (id_getApplicationVersionCode == IntPtr.Zero)
					id_getApplicationVersionCode = JNIEnv.GetMethodID (class_ref, "getApplicationVersionCode", "()I");
				try {
					// The Java int comes back directly as a .NET int, so there is no reference to
					// manage.
					return JNIEnv.CallIntMethod  (Handle, id_getApplicationVersionCode);
				} finally {
				}
			}
		}

		static IntPtr id_getApplicationVersionName;
		public string ApplicationVersionName {
			[global::Android.Runtime.RegisterAttribute ("getApplicationVersionName", "()Ljava/lang/String;", "GetGetApplicationVersionNameHandler")]
			get {
				if (id_getApplicationVersionName == IntPtr.Zero)
					id_getApplicationVersionName = JNIEnv.GetMethodID (class_ref, "getApplicationVersionName", "()Ljava/lang/String;");
				try {
					// Same pattern as ApplicationName: the returned local string reference is
					// converted and owned by the conversion.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApplicationVersionName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_createApplicationInfo_Landroid_content_Context_;
		public static unsafe global::Org.Zennorio.Apprater.ApplicationRatingInfo CreateApplicationInfo (global::Android.Content.Context p0)
		{
			// This is a static Java method, so its ID comes from GetStaticMethodID and the call
			// targets the class rather than an instance.
			if (id_createApplicationInfo_Landroid_content_Context_ == IntPtr.Zero)
				id_createApplicationInfo_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "createApplicationInfo", "(Landroid/content/Context;)Lorg/zennorio/apprater/ApplicationRatingInfo;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The wrapper takes the factory's local reference; a null reference from Java
				// gives a null result.
				return global::Java.Lang.Object.GetObject<Org.Zennorio.Apprater.ApplicationRatingInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createApplicationInfo_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
