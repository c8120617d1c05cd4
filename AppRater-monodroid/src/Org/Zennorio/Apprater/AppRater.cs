/*
 * Binds the static methods of a Java rating class so managed code can call them through JNI. Each
 * wrapper resolves its Java method ID on first use into a static field, packs its arguments into a
 * stack-allocated JValue array, and makes a static call on the class reference from class_ref. The
 * wrapper itself keeps no state beyond those cached class and method IDs; anything a setter
 * changes lives on the Java side and is seen by later calls there. The Market property is the one
 * place that exchanges an object: it reads or writes a Market implementation, surfaced as IMarket.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Zennorio.Apprater {

	/// <summary>
	/// DoNotGenerateAcw=true ties this managed type to an existing Java class of that name and
	/// tells the build not to generate a Java callable wrapper for it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("org/zennorio/apprater/AppRater", DoNotGenerateAcw=true)]
	public class AppRater : global::Java.Lang.Object {


		/// <summary>
		/// Zero until the first class_ref read; FindClass fills it through the ref argument, and
		/// later reads return the cached value.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The class reference is resolved lazily and cached in java_class_handle.
				return JNIEnv.FindClass ("org/zennorio/apprater/AppRater", ref java_class_handle);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Method IDs of the static members below, resolved on first use.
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

		/// <summary>
		/// Used by the runtime when it wraps a Java reference that already exists; transfer says
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		protected AppRater (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached no-argument constructor ID for AppRater itself; the subclass path in the
		/// constructor never reads it.
		/// </summary>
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
					// The object is made in two steps, and the handle is set between them, so the
					// managed peer is already attached when the Java constructor runs in
					// FinishCreateInstance.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[]{}), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[]{});
					return;
				}

				// Resolved once; a zero ID means it has not been looked up yet.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as the subclass path, but through the cached class
				// reference and constructor ID, with no lookup by type.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// The binding runtime reads these two members to learn which Java class and which managed
		/// type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppRater); }
		}

		/// <summary>
		/// Cached ID of the static getter; it stays zero until the first read of Market.
		/// </summary>
		static IntPtr id_getMarket;
		/// <summary>
		/// Static property backed by the Java getMarket/setMarket pair. The Java Market type
		/// surfaces as IMarket; when the Java object has no managed peer, the Register attribute on
		/// IMarket names IMarketInvoker as the wrapper to build.
		/// </summary>
		public static unsafe global::Org.Zennorio.Apprater.IMarket Market {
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
			[global::Android.Runtime.RegisterAttribute ("setMarket", "(Lorg/zennorio/apprater/Market;)V", "GetSetMarket_Lorg_zennorio_apprater_Market_Handler")]
			set {
				// The setter caches its ID in the field declared with the other method IDs, not
				// next to id_getMarket.
				if (id_setMarket_Lorg_zennorio_apprater_Market_ == IntPtr.Zero)
					id_setMarket_Lorg_zennorio_apprater_Market_ = JNIEnv.GetStaticMethodID (class_ref, "setMarket", "(Lorg/zennorio/apprater/Market;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue takes the IMarket by its Java handle, so only a Java-backed object
					// such as GoogleMarket or an IMarketInvoker can be passed.
					__args [0] = new JValue (value);
					JNIEnv.CallStaticVoidMethod  (class_ref, id_setMarket_Lorg_zennorio_apprater_Market_, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached method ID, zero until SetDarkTheme first runs.
		/// </summary>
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

		/// <summary>
		/// Cached method ID for SetLightTheme, filled on its first call.
		/// </summary>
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

		/// <summary>
		/// The three App_launched overloads map to three distinct Java signatures, so each one
		/// keeps its own cached ID; the int arguments are passed through unchanged.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("app_launched", "(Landroid/content/Context;)V", "")]
		public static unsafe void App_launched (global::Android.Content.Context p0)
		{
			if (id_app_launched_Landroid_content_Context_ == IntPtr.Zero)
				id_app_launched_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "app_launched", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_app_launched_Landroid_content_Context_, __args);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("app_launched", "(Landroid/content/Context;II)V", "")]
		public static unsafe void App_launched (global::Android.Content.Context p0, int p1, int p2)
		{
			if (id_app_launched_Landroid_content_Context_II == IntPtr.Zero)
				id_app_launched_Landroid_content_Context_II = JNIEnv.GetStaticMethodID (class_ref, "app_launched", "(Landroid/content/Context;II)V");
			try {
				// Three slots for (Context;II): the Context first, then the two ints, in the order
				// the signature lists them.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_app_launched_Landroid_content_Context_II, __args);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("app_launched", "(Landroid/content/Context;IIII)V", "")]
		public static unsafe void App_launched (global::Android.Content.Context p0, int p1, int p2, int p3, int p4)
		{
			if (id_app_launched_Landroid_content_Context_IIII == IntPtr.Zero)
				id_app_launched_Landroid_content_Context_IIII = JNIEnv.GetStaticMethodID (class_ref, "app_launched", "(Landroid/content/Context;IIII)V");
			try {
				// Five slots for (Context;IIII); the slot order must match the parameter order of
				// the JNI signature.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_app_launched_Landroid_content_Context_IIII, __args);
			} finally {
			}
		}

		/// <summary>
		/// Forwards the Context to the static Java rateNow; nothing is checked or converted on the
		/// managed side.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("rateNow", "(Landroid/content/Context;)V", "")]
		public static unsafe void RateNow (global::Android.Content.Context p0)
		{
			if (id_rateNow_Landroid_content_Context_ == IntPtr.Zero)
				id_rateNow_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "rateNow", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_rateNow_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Forwards the Context to the Java resetData method; any stored data it clears is held on
		/// the Java side.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("resetData", "(Landroid/content/Context;)V", "")]
		public static unsafe void ResetData (global::Android.Content.Context p0)
		{
			if (id_resetData_Landroid_content_Context_ == IntPtr.Zero)
				id_resetData_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "resetData", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_resetData_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// JValue(bool) becomes the jboolean that the (Z)V signature expects.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setDontRemindButtonVisible", "(Z)V", "")]
		public static unsafe void SetDontRemindButtonVisible (bool p0)
		{
			if (id_setDontRemindButtonVisible_Z == IntPtr.Zero)
				id_setDontRemindButtonVisible_Z = JNIEnv.GetStaticMethodID (class_ref, "setDontRemindButtonVisible", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setDontRemindButtonVisible_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// The int goes through as a jint with no range check in this wrapper; any limits are up to
		/// the Java method.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setNumDaysForRemindLater", "(I)V", "")]
		public static unsafe void SetNumDaysForRemindLater (int p0)
		{
			if (id_setNumDaysForRemindLater_I == IntPtr.Zero)
				id_setNumDaysForRemindLater_I = JNIEnv.GetStaticMethodID (class_ref, "setNumDaysForRemindLater", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setNumDaysForRemindLater_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same pattern as SetNumDaysForRemindLater, but bound to a separately cached method ID.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setNumLaunchesForRemindLater", "(I)V", "")]
		public static unsafe void SetNumLaunchesForRemindLater (int p0)
		{
			if (id_setNumLaunchesForRemindLater_I == IntPtr.Zero)
				id_setNumLaunchesForRemindLater_I = JNIEnv.GetStaticMethodID (class_ref, "setNumLaunchesForRemindLater", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setNumLaunchesForRemindLater_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Boolean setter passed to Java as a jboolean, like the other (Z)V wrappers.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setVersionCodeCheckEnabled", "(Z)V", "")]
		public static unsafe void SetVersionCodeCheckEnabled (bool p0)
		{
			if (id_setVersionCodeCheckEnabled_Z == IntPtr.Zero)
				id_setVersionCodeCheckEnabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setVersionCodeCheckEnabled", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setVersionCodeCheckEnabled_Z, __args);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("setVersionNameCheckEnabled", "(Z)V", "")]
		public static unsafe void SetVersionNameCheckEnabled (bool p0)
		{
			if (id_setVersionNameCheckEnabled_Z == IntPtr.Zero)
				id_setVersionNameCheckEnabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setVersionNameCheckEnabled", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setVersionNameCheckEnabled_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// Forwards the Context to the static Java showRateDialog; this wrapper does no threading
		/// or UI work of its own.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("showRateDialog", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowRateDialog (global::Android.Content.Context p0)
		{
			if (id_showRateDialog_Landroid_content_Context_ == IntPtr.Zero)
				id_showRateDialog_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "showRateDialog", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_showRateDialog_Landroid_content_Context_, __args);
			} finally {
			}
		}
	}
}
