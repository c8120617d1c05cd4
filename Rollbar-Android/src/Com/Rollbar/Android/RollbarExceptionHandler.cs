/*
 * Wraps a Java class that implements Thread.UncaughtExceptionHandler and exposes its
 * uncaughtException method and a static register method that takes a Notifier. The class handle
 * and method IDs sit in static fields shared by every instance and are filled on first use.
 * UncaughtException is virtual, so a C# subclass can override it; Java calls reach that override
 * through the connector and the native callback.
 */
using System;
using Android.Runtime;

namespace Com.Rollbar.Android {
	[Register ("com/rollbar/android/RollbarExceptionHandler", DoNotGenerateAcw=true)]
	public partial class RollbarExceptionHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler {

		/// <summary>
		/// Filled through the ref argument the first time class_ref is read, then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_register_Lcom_rollbar_android_Notifier_;
		static IntPtr id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says who owns the reference.
		/// </summary>
		protected RollbarExceptionHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/RollbarExceptionHandler", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RollbarExceptionHandler); }
		}

		static Delegate cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler ()
		{
			if (cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == null)
				cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_);
			return cb_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Called from Java with the handler, thread and throwable handles. It wraps each without
		/// taking ownership and calls the virtual method, so an override runs.
		/// </summary>
		static void n_UncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_e)
		{
			Com.Rollbar.Android.RollbarExceptionHandler __this = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.RollbarExceptionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Thread t = global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (native_t, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.UncaughtException (t, e);
		}
#pragma warning restore 0169

		[Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void UncaughtException (global::Java.Lang.Thread t, global::Java.Lang.Throwable e)
		{
			if (id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (t);
				__args [1] = new JValue (e);

				// For this exact type, a normal virtual call is made. For a subclass, the Java
				// method of this class is called nonvirtually, so the base call reaches Java and
				// does not come back into the managed override. That branch looks up its method ID
				// on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_uncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static, so it has no connector. The method ID is looked up once and the call goes to the
		/// class.
		/// </summary>
		[Register ("register", "(Lcom/rollbar/android/Notifier;)V", "")]
		public static unsafe void Register (global::Com.Rollbar.Android.Notifier p0)
		{
			if (id_register_Lcom_rollbar_android_Notifier_ == IntPtr.Zero)
				id_register_Lcom_rollbar_android_Notifier_ = JNIEnv.GetStaticMethodID (class_ref, "register", "(Lcom/rollbar/android/Notifier;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_register_Lcom_rollbar_android_Notifier_, __args);
			} finally {
			}
		}
	}
}
