/*
 * Wraps a Java Thread subclass that is built from a Notifier and has a queueItem method that takes
 * an org.json JSONObject. Static fields cache the class handle and the method IDs. The public
 * constructor creates the Java object, either through this class's cached constructor ID or, for a
 * C# subclass, through the Java class registered for that subclass. QueueItem is virtual and
 * routes calls in both directions, like the other bindings here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Rollbar.Android {
	[Register ("com/rollbar/android/RollbarThread", DoNotGenerateAcw=true)]
	public partial class RollbarThread : Java.Lang.Thread {

		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Lcom_rollbar_android_Notifier_;
		static IntPtr id_queueItem_Lorg_json_JSONObject_;

		/// <summary>
		/// Wraps an existing Java object instead of creating one.
		/// </summary>
		protected RollbarThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/rollbar/android/Notifier;)V", "")]
		public unsafe RollbarThread (global::Com.Rollbar.Android.Notifier p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Subclass path: the instance is created for the runtime type's own Java class,
				// and this object takes ownership of the local reference. Creation is split into
				// start and finish, so Handle is set before the Java constructor runs.
				if (GetType () != typeof (RollbarThread)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/rollbar/android/Notifier;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/rollbar/android/Notifier;)V", __args);
					return;
				}

				// Exact-type path: the constructor ID is looked up once and reused for every later
				// instance.
				if (id_ctor_Lcom_rollbar_android_Notifier_ == IntPtr.Zero)
					id_ctor_Lcom_rollbar_android_Notifier_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/rollbar/android/Notifier;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_rollbar_android_Notifier_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_rollbar_android_Notifier_, __args);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/rollbar/android/RollbarThread", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RollbarThread); }
		}

		static Delegate cb_queueItem_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetQueueItem_Lorg_json_JSONObject_Handler ()
		{
			if (cb_queueItem_Lorg_json_JSONObject_ == null)
				cb_queueItem_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_QueueItem_Lorg_json_JSONObject_);
			return cb_queueItem_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Called from Java; wraps this and the JSONObject without taking ownership, then
		/// dispatches to the possibly overridden QueueItem.
		/// </summary>
		static void n_QueueItem_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Rollbar.Android.RollbarThread __this = global::Java.Lang.Object.GetObject<Com.Rollbar.Android.RollbarThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QueueItem (p0);
		}
#pragma warning restore 0169

		[Register ("queueItem", "(Lorg/json/JSONObject;)V", "GetQueueItem_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void QueueItem (global::Org.Json.JSONObject p0)
		{
			if (id_queueItem_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_queueItem_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "queueItem", "(Lorg/json/JSONObject;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// A subclass gets a nonvirtual call to this class's Java queueItem, so a base call
				// does not loop back into managed code.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_queueItem_Lorg_json_JSONObject_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "queueItem", "(Lorg/json/JSONObject;)V"), __args);
			} finally {
			}
		}
	}
}
