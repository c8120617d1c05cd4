// Stand-in for Xamarin.Android's bound framework types (Java.Lang, Java.IO, Java.Net, Org.Json, Android.*) and TypeManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Lang {

	/// <summary>
	/// Binds Java framework classes to managed peers through the JNIEnv calls. Each wrapper keeps a
	/// global reference that is adopted in its constructor and released by Dispose, and invoker
	/// classes with connector strings let Java reach managed interface implementations. TypeManager
	/// resolves a Java class name first through package lookups registered by assemblies, then
	/// through the [Register] names of classes in the binding assemblies.
	/// </summary>
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject {
		static IntPtr class_handle;
		IntPtr handle;

		public IntPtr Handle => handle;

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		// A managed class of its own gets a Java proxy for the bound interfaces it implements, calling back into it.
		public unsafe Object ()
		{
			string names = string.Join (",", GetType ().GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name).Where (n => n != null));
			IntPtr kls = JNIEnv.FindClass ("mono/android/Peer");
			IntPtr text = JNIEnv.NewString (names);
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue ((long) GCHandle.ToIntPtr (GCHandle.Alloc (this)));
			args [1] = new JValue (text);
			try {
				SetHandle (JNIEnv.CallStaticObjectMethod (kls, JNIEnv.GetStaticMethodID (kls, "create", "(JLjava/lang/String;)Ljava/lang/Object;"), args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (text);
				JNIEnv.DeleteGlobalRef (kls);
			}
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = JNIEnv.Adopt (this, value, transfer);
		}

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref class_handle);

		protected virtual Type ThresholdType => typeof (Object);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			JNIEnv.GetObject<T> (handle, transfer);

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			JNIEnv.GetObject<T> (handle, transfer);

		public override string ToString () =>
			JNIEnv.GetString (JNIEnv.CallObject (handle, "toString", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// Dispose is the only place the global reference is released, because this stub has no
		/// finalizer, unlike Xamarin.Android's Java.Lang.Object.
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			JNIEnv.Release (this);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : Exception, IJavaObject {
		IntPtr handle;

		public IntPtr Handle => handle;

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = JNIEnv.Adopt (this, handle, transfer);
		}

		public override string Message =>
			JNIEnv.GetString (JNIEnv.CallObject (handle, "getMessage", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef);

		public void Dispose ()
		{
			JNIEnv.Release (this);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject {
		[Register ("run", "()V", "GetRunHandler:Java.Lang.IRunnableInvoker, Mono.Android")]
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	internal class IRunnableInvoker : Object, IRunnable {
		public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public void Run () => Thread.CallRun (Handle);

		static Delegate GetRunHandler () => JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);

		static void n_Run (IntPtr jnienv, IntPtr native__this) =>
			GetObject<IRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run ();
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public unsafe class Thread : Object, IRunnable {
		static IntPtr class_handle;
		static IntPtr class_ref => JNIEnv.FindClass ("java/lang/Thread", ref class_handle);

		public Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public unsafe Thread (IRunnable runnable) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (runnable);
			SetHandle (JNIEnv.NewObject ("java/lang/Thread", "(Ljava/lang/Runnable;)V", args), JniHandleOwnership.TransferLocalRef);
		}

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => typeof (Thread);

		internal static void CallRun (IntPtr runnable)
		{
			IntPtr kls = JNIEnv.FindClass ("java/lang/Runnable");
			JNIEnv.CallVoidMethod (runnable, JNIEnv.GetMethodID (kls, "run", "()V"));
			JNIEnv.DeleteGlobalRef (kls);
		}

		[Register ("run", "()V", "GetRunHandler")]
		public virtual void Run () => CallRun (Handle);

		public void Start () => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "start", "()V"));

		public void Join () => JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (class_ref, "join", "()V"));

		public static unsafe IUncaughtExceptionHandler DefaultUncaughtExceptionHandler {
			set {
				JValue* args = stackalloc JValue [1];
				args [0] = new JValue (value);
				JNIEnv.CallStaticVoidMethod (class_ref, JNIEnv.GetStaticMethodID (class_ref, "setDefaultUncaughtExceptionHandler", "(Ljava/lang/Thread$UncaughtExceptionHandler;)V"), args);
			}
		}

		[Register ("java/lang/Thread$UncaughtExceptionHandler", "", "Java.Lang.Thread+IUncaughtExceptionHandlerInvoker")]
		public interface IUncaughtExceptionHandler : IJavaObject {
			[Register ("uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V", "GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler:Java.Lang.Thread+IUncaughtExceptionHandlerInvoker, Mono.Android")]
			void UncaughtException (Thread t, Throwable e);
		}

		[Register ("java/lang/Thread$UncaughtExceptionHandler", DoNotGenerateAcw = true)]
		internal class IUncaughtExceptionHandlerInvoker : Object, IUncaughtExceptionHandler {
			public IUncaughtExceptionHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

			public unsafe void UncaughtException (Thread t, Throwable e)
			{
				IntPtr kls = JNIEnv.FindClass ("java/lang/Thread$UncaughtExceptionHandler");
				JValue* args = stackalloc JValue [2];
				args [0] = new JValue (t);
				args [1] = new JValue (e);
				JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (kls, "uncaughtException", "(Ljava/lang/Thread;Ljava/lang/Throwable;)V"), args);
				JNIEnv.DeleteGlobalRef (kls);
			}

			static Delegate GetUncaughtException_Ljava_lang_Thread_Ljava_lang_Throwable_Handler () =>
				JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UncaughtException);

			static void n_UncaughtException (IntPtr jnienv, IntPtr native__this, IntPtr native_t, IntPtr native_e) =>
				GetObject<IUncaughtExceptionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UncaughtException (
					GetObject<Thread> (native_t, JniHandleOwnership.DoNotTransfer), GetObject<Throwable> (native_e, JniHandleOwnership.DoNotTransfer));
		}
	}
}

namespace Java.IO {
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object {
		public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Path => JNIEnv.GetString (JNIEnv.CallObject (Handle, "getPath", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// Checks the path with System.IO rather than calling java.io.File.exists, so a directory
		/// gives false here where Java's exists gives true.
		/// </summary>
		public bool Exists () => System.IO.File.Exists (Path);
	}
}

namespace Java.Net {
	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public class URL : Java.Lang.Object {
		public URL (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public URL (string spec) : base (JNIEnv.NewObject ("java/net/URL", spec), JniHandleOwnership.TransferLocalRef) { }
	}
}

namespace Org.Json {
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object {
		public JSONObject (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public JSONObject (string json) : base (JNIEnv.NewObject ("org/json/JSONObject", json), JniHandleOwnership.TransferLocalRef) { }
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public class JSONArray : Java.Lang.Object {
		public JSONArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public JSONArray (string json) : base (JNIEnv.NewObject ("org/json/JSONArray", json), JniHandleOwnership.TransferLocalRef) { }
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		public Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		/// <summary>
		/// Android's Context is abstract and has no such constructor; here a concrete Java stub
		/// class is built from a package name, label, version code, version name and data
		/// directory.
		/// </summary>
		public unsafe Context (string packageName, string label, int versionCode, string versionName, string dataDir)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr[] text = { JNIEnv.NewString (packageName), JNIEnv.NewString (label), JNIEnv.NewString (versionName), JNIEnv.NewString (dataDir) };
			JValue* args = stackalloc JValue [5];
			args [0] = new JValue (text [0]);
			args [1] = new JValue (text [1]);
			args [2] = new JValue (versionCode);
			args [3] = new JValue (text [2]);
			args [4] = new JValue (text [3]);
			SetHandle (JNIEnv.NewObject ("android/content/Context", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V", args), JniHandleOwnership.TransferLocalRef);
			foreach (IntPtr s in text)
				JNIEnv.DeleteLocalRef (s);
		}
	}
}

namespace Android.Net {
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public class Uri : Java.Lang.Object {
		public Uri (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static unsafe Uri Parse (string uriString)
		{
			IntPtr kls = JNIEnv.FindClass ("android/net/Uri");
			IntPtr text = JNIEnv.NewString (uriString);
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (text);
			try {
				return GetObject<Uri> (JNIEnv.CallStaticObjectMethod (kls, JNIEnv.GetStaticMethodID (kls, "parse", "(Ljava/lang/String;)Landroid/net/Uri;"), args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (text);
				JNIEnv.DeleteGlobalRef (kls);
			}
		}
	}
}

namespace Android.App {
	public class Application {
		static Android.Content.Context context;

		/// <summary>
		/// Builds a single Context from the entry assembly, or from this assembly if there is none,
		/// rather than from a running app. For version 1.2.3 the version code is 1*10000 + 2*100 +
		/// 3 = 10203 and the version name is 1.2.3, with a data folder under the base directory.
		/// </summary>
		public static Android.Content.Context Context {
			get {
				lock (typeof (Application)) {
					if (context == null) {
						var app = (Assembly.GetEntryAssembly () ?? typeof (Application).Assembly).GetName ();
						var v = app.Version;
						context = new Android.Content.Context (app.Name.ToLowerInvariant (), app.Name, v.Major * 10000 + v.Minor * 100 + v.Build,
								v.ToString (3), Path.Combine (AppContext.BaseDirectory, "data"));
					}
					return context;
				}
			}
		}
	}
}

namespace Java.Interop {
	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();
		static readonly Dictionary<Assembly, Dictionary<string, Type>> registered = new Dictionary<Assembly, Dictionary<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		public static string LookupTypeMapping (string[] mappings, string javaType) =>
			mappings.Where (m => m.StartsWith (javaType + ":", StringComparison.Ordinal)).Select (m => m.Substring (javaType.Length + 1)).FirstOrDefault ();

		// The assemblies' own package registrations first, then the [Register] names of the loaded binding assemblies.
		internal static Type GetJavaToManagedType (string javaType)
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
				bool binding;
				lock (registered) {
					if (registered.ContainsKey (asm))
						continue;
					binding = asm == typeof (TypeManager).Assembly || asm.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android");
					registered [asm] = !binding ? new Dictionary<string, Type> () : asm.GetTypes ().Where (t => t.IsClass && t.GetCustomAttribute<RegisterAttribute> (false) != null)
						.GroupBy (t => t.GetCustomAttribute<RegisterAttribute> (false).Name).ToDictionary (g => g.Key, g => g.First ());
				}
				if (binding)
					asm.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
			}
			Converter<string, Type> lookup;
			lock (packages)
				packages.TryGetValue (javaType.Substring (0, Math.Max (0, javaType.LastIndexOf ('/'))), out lookup);
			Type type = lookup?.Invoke (javaType);
			lock (registered)
				return type ?? registered.Values.Select (r => r.GetValueOrDefault (javaType)).FirstOrDefault (t => t != null);
		}
	}
}

namespace Java.Util {
	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public class HashMap : Java.Lang.Object {
		public HashMap (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
