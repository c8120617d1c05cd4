using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Zennorio.Apprater {

	[global::Android.Runtime.RegisterAttribute ("org/zennorio/apprater/AppRater", DoNotGenerateAcw=true)]
	public class AppRater : global::Java.Lang.Object {


		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class reference is resolved lazily and cached in java_class_handle.
				return JNIEnv.FindClass ("org/zennorio/apprater/AppRater", ref java_class_handle);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// These method IDs are declared but never assigned or read here, which is why warning 0169
		/// is silenced.
		/// </summary>
		static IntPtr id_setMarket_Lorg_zennorio_apprater_Market_;
		static IntPtr id_app_launched_Landroid_content_Context_;
		static IntPtr id_app_launched_Landroid_content_Context_II;
		static IntPtr id_app_launched_Landroid_content_Context_IIII;
		static IntPtr id_rateNow_Landroid_content_Context_;
		static IntPtr id_resetData_Landroid_content_Context_;
		static IntPtr id_setDontRemindButtonVisible_Z;
		static IntPtr id_setNumDaysForRemindLater_I;
		static IntPtr id_setNumLaunchesForRemindLater_I;
		static IntPtr id_setVersionCodeCheckEnabled_Z;
		static IntPtr id_setVersionNameCheckEnabled_Z;
		static IntPtr id_showRateDialog_Landroid_content_Context_;
#pragma warning restore 0169

		protected AppRater (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe AppRater ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java peer, creating another would leak
			// it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For subclasses the Java peer is created from the runtime type so overrides
				// registered on it are reached.
				if (GetType () != typeof (AppRater)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[]{}), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[]{});
					return;
				}

				// Resolved once; a zero ID means it has not been looked up yet.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppRater); }
		}

		static IntPtr id_getMarket;
		public static global::Org.Zennorio.Apprater.IMarket Market {
			[global::Android.Runtime.RegisterAttribute ("getMarket", "()Lorg/zennorio/apprater/Market;", "GetGetMarketHandler")]
			get {
				// Method IDs stay valid while the class is loaded, so caching the first lookup
				// skips repeated JNI searches.
				if (id_getMarket == IntPtr.Zero)
					id_getMarket = JNIEnv.GetStaticMethodID (class_ref, "getMarket", "()Lorg/zennorio/apprater/Market;");
				try {
					// The returned local reference is owned by the wrapper; a null Java result
					// gives null here.
					return global::Java.Lang.Object.GetObject<Org.Zennorio.Apprater.IMarket> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMarket), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_setDarkTheme;
		[global::Android.Runtime.RegisterAttribute ("setDarkTheme", "()V", "")]
		public static unsafe void SetDarkTheme ()
		{
			// Resolved on first call and then reused.
			if (id_setDarkTheme == IntPtr.Zero)
				id_setDarkTheme = JNIEnv.GetStaticMethodID (class_ref, "setDarkTheme", "()V");
			try {

				// This changes static state of the Java class, so it affects every later rating
				// dialog in the process.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setDarkTheme);
			} finally {
			}
		}

		static IntPtr id_setLightTheme;
		[global::Android.Runtime.RegisterAttribute ("setLightTheme", "()V", "")]
		public static unsafe void SetLightTheme ()
		{
			if (id_setLightTheme == IntPtr.Zero)
				id_setLightTheme = JNIEnv.GetStaticMethodID (class_ref, "setLightTheme", "()V");
			try {

				// Static call like SetDarkTheme; whichever of the two runs last decides the look.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLightTheme);
			} finally {
			}
		}
	}
}
