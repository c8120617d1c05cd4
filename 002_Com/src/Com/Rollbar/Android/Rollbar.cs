using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Com.Rollbar.Android;

namespace Com.Rollbar.Android {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is generated for this type, because the Java
	/// class already exists.
	/// </summary>
	[Register ("com/rollbar/android/Rollbar", DoNotGenerateAcw=true)]
	public class Rollbar : Java.Lang.Object {

		/// <summary>
		/// Callers compile this constant into their own code, so changing it here leaves the Java
		/// side's TAG unchanged.
		/// </summary>
		[Register ("TAG")]
		public const string Tag = (string) "Rollbar";

		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_isInit;
		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Z;
		static IntPtr id_reportException_Ljava_lang_Throwable_;
		static IntPtr id_reportException_Ljava_lang_Throwable_Ljava_lang_String_;
		static IntPtr id_reportException_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_reportMessage_Ljava_lang_String_;
		static IntPtr id_reportMessage_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_reportMessage_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		static IntPtr id_setDefaultCaughtExceptionLevel_Ljava_lang_String_;
		static IntPtr id_setEndpoint_Ljava_lang_String_;
		static IntPtr id_setIncludeLogcat_Z;
		static IntPtr id_setPersonData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_setPersonData_Lorg_json_JSONObject_;
		static IntPtr id_setReportUncaughtExceptions_Z;
		static IntPtr id_setSendOnUncaughtException_Z;
		static IntPtr id_setUncaughtExceptionLevel_Ljava_lang_String_;

		protected Rollbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/Rollbar", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Rollbar); }
		}

		/// <summary>
		/// This is a static Java call. The method ID is resolved on first read and cached in
		/// id_isInit.
		/// </summary>
		public static bool IsInit {
			[Register ("isInit", "()Z", "GetIsInitHandler")]
			get {
				if (id_isInit == IntPtr.Zero)
					id_isInit = JNIEnv.GetStaticMethodID (class_ref, "isInit", "()Z");
				try {
					bool __rsval = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isInit);
					return __rsval;
				} finally {
				}
			}
		}

		[Register (".ctor", "()V", "")]
		public unsafe Rollbar () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this peer is being
			// attached to it. In that case a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass has its own Java counterpart, so that type is constructed
				// with the "()V" signature instead of the Rollbar class itself.
				if (GetType () != typeof (Rollbar)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance returns a local reference, and TransferLocalRef hands
				// ownership of it to this wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
