// Stand-in for Xamarin.Android's Android.Runtime: real JNI against the machine's OpenJDK, started in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime {

	/// <summary>
	/// Maps the Xamarin.Android JNI entry points onto a Java VM that JNIEnv loads and starts the
	/// first time Handle is read, using libjvm.so under JAVA_HOME or under the java found on PATH,
	/// with stubs.jar beside the assembly on the class path. Calls go through the JNI function
	/// table by index, and most wrappers check for a pending Java exception and rethrow it as a
	/// Java.Lang.Throwable. Managed peers are found through their Java identity hash code. Java
	/// reaches managed interface implementations through the native call method registered on
	/// mono/android/Peer.
	/// </summary>
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;
		public JValue (bool value) : this () { z = value ? (byte) 1 : (byte) 0; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged, whereas Xamarin.Android's version wraps it so a managed
		/// exception thrown in the callback is caught at the JNI boundary.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JavaDictionary<K, V> {
		/// <summary>
		/// Copies the map into a new Dictionary and reads every key and value as a Java string, so
		/// K and V must accept a string; Xamarin.Android's version returns a JavaDictionary that
		/// stays a view over the Java map.
		/// </summary>
		public static unsafe IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var items = new Dictionary<K, V> ();
			IntPtr keys = JNIEnv.CallObject (handle, "keySet", "()Ljava/util/Set;");
			IntPtr array = JNIEnv.CallObject (keys, "toArray", "()[Ljava/lang/Object;");
			JValue* args = stackalloc JValue [1];
			for (int n = 0; n < JNIEnv.GetArrayLength (array); n++) {
				IntPtr key = JNIEnv.GetObjectArrayElement (array, n);
				args [0] = new JValue (key);
				IntPtr value = JNIEnv.CallObject (handle, "get", "(Ljava/lang/Object;)Ljava/lang/Object;", args);
				items [(K) (object) JNIEnv.GetString (key, JniHandleOwnership.TransferLocalRef)] = (V) (object) JNIEnv.GetString (value, JniHandleOwnership.TransferLocalRef);
			}
			JNIEnv.DeleteLocalRef (array);
			JNIEnv.DeleteLocalRef (keys);
			JNIEnv.Drop (handle, transfer);
			return items;
		}

		/// <summary>
		/// Builds a java.util.HashMap from each key's and value's ToString text, while
		/// Xamarin.Android converts the elements to matching Java objects.
		/// </summary>
		public static unsafe IntPtr ToLocalJniHandle (IDictionary<K, V> items)
		{
			if (items == null)
				return IntPtr.Zero;
			IntPtr map = JNIEnv.NewObject ("java/util/HashMap", "()V", null);
			JValue* args = stackalloc JValue [2];
			foreach (var item in items) {
				IntPtr key = JNIEnv.NewString (item.Key?.ToString ()), value = JNIEnv.NewString (item.Value?.ToString ());
				args [0] = new JValue (key);
				args [1] = new JValue (value);
				JNIEnv.DeleteLocalRef (JNIEnv.CallObject (map, "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", args));
				JNIEnv.DeleteLocalRef (key);
				JNIEnv.DeleteLocalRef (value);
			}
			return map;
		}
	}

	public static unsafe class JNIEnv {
		[ThreadStatic] static IntPtr env;
		static IntPtr vm;
		static readonly object gate = new object ();
		static readonly Dictionary<int, List<IJavaObject>> peers = new Dictionary<int, List<IJavaObject>> ();

		public static IntPtr Handle {
			get {
				if (env == IntPtr.Zero)
					env = Attach ();
				return env;
			}
		}

		static IntPtr Attach ()
		{
			lock (gate) {
				if (vm == IntPtr.Zero)
					return Start ();
			}
			IntPtr e;
			if (((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero) != 0)
				throw new InvalidOperationException ("AttachCurrentThreadAsDaemon failed");
			return e;
		}

		static string JavaHome ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (!string.IsNullOrEmpty (home))
				return home;
			string java = Environment.GetEnvironmentVariable ("PATH").Split (':').Select (d => Path.Combine (d, "java")).First (File.Exists);
			var target = new FileInfo (java).ResolveLinkTarget (true);
			return Path.GetDirectoryName (Path.GetDirectoryName (target?.FullName ?? java));
		}

		static IntPtr Start ()
		{
			IntPtr lib = NativeLibrary.Load (Path.Combine (JavaHome (), "lib", "server", "libjvm.so"));
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, IntPtr*, int>) NativeLibrary.GetExport (lib, "JNI_CreateJavaVM");
			string jar = Path.Combine (Path.GetDirectoryName (typeof (JNIEnv).Assembly.Location), "stubs.jar");
			IntPtr* options = stackalloc IntPtr [4];
			options [0] = Marshal.StringToHGlobalAnsi ("-Djava.class.path=" + jar + ":/usr/share/java/com.android.json.jar");
			options [1] = IntPtr.Zero;
			options [2] = Marshal.StringToHGlobalAnsi ("-Xrs");
			options [3] = IntPtr.Zero;
			IntPtr* init = stackalloc IntPtr [3];
			((int*) init) [0] = 0x00010008;
			((int*) init) [1] = 2;
			init [1] = (IntPtr) options;
			init [2] = IntPtr.Zero;
			IntPtr v, e;
			if (create (&v, &e, init) != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed");
			vm = v;
			env = e;
			IntPtr* method = stackalloc IntPtr [3];
			method [0] = Marshal.StringToHGlobalAnsi ("call");
			method [1] = Marshal.StringToHGlobalAnsi ("(JLjava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;");
			method [2] = (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Dispatch;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) F (215)) (e, FindClass ("mono/android/Peer"), method, 1);
			Check ();
			return e;
		}

		static IntPtr F (int index) => (*(IntPtr**) Handle) [index];

		static void Check ()
		{
			if (((delegate* unmanaged<IntPtr, byte>) F (228)) (Handle) == 0)
				return;
			IntPtr e = ((delegate* unmanaged<IntPtr, IntPtr>) F (15)) (Handle);
			((delegate* unmanaged<IntPtr, void>) F (17)) (Handle);
			throw Java.Lang.Object.GetObject<Java.Lang.Throwable> (e, JniHandleOwnership.TransferLocalRef);
		}

		// Java calls a proxy that stands for a managed object: the interface member's connector runs its n_ method.
		[UnmanagedCallersOnly]
		static IntPtr Dispatch (IntPtr jnienv, IntPtr klass, long id, IntPtr proxy, IntPtr iface, IntPtr name, IntPtr signature, IntPtr args)
		{
			env = jnienv;
			try {
				string i = GetString (iface, JniHandleOwnership.DoNotTransfer), n = GetString (name, JniHandleOwnership.DoNotTransfer), s = GetString (signature, JniHandleOwnership.DoNotTransfer);
				var member = GCHandle.FromIntPtr ((IntPtr) id).Target.GetType ().GetInterfaces ()
					.Where (t => t.GetCustomAttribute<RegisterAttribute> ()?.Name == i)
					.SelectMany (t => t.GetMethods ())
					.Select (m => m.GetCustomAttribute<RegisterAttribute> ())
					.First (r => r != null && r.Name == n && r.Signature == s);
				string[] connector = member.Connector.Split (':', 2);
				var handler = (Delegate) Type.GetType (connector [1].Replace ('/', '+'), true)
					.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
				var values = new object [handler.Method.GetParameters ().Length];
				values [0] = jnienv;
				values [1] = proxy;
				for (int k = 2; k < values.Length; k++)
					values [k] = GetObjectArrayElement (args, k - 2);
				return handler.DynamicInvoke (values) is IntPtr r ? r : IntPtr.Zero;
			} catch (Exception e) {
				while (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				if (e is Java.Lang.Throwable t)
					((delegate* unmanaged<IntPtr, IntPtr, int>) F (13)) (Handle, t.Handle);
				else {
					IntPtr message = Marshal.StringToCoTaskMemUTF8 (e.GetType ().FullName + ": " + e.Message);
					((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) F (14)) (Handle, FindClass ("java/lang/RuntimeException"), message);
					Marshal.FreeCoTaskMem (message);
				}
				return IntPtr.Zero;
			}
		}

		public static IntPtr FindClass (string classname)
		{
			IntPtr name = Marshal.StringToHGlobalAnsi (classname);
			IntPtr local = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (6)) (Handle, name);
			Marshal.FreeHGlobal (name);
			Check ();
			IntPtr global = NewGlobalRef (local);
			DeleteLocalRef (local);
			return global;
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		static IntPtr MethodID (int index, IntPtr kls, string name, string signature)
		{
			IntPtr n = Marshal.StringToHGlobalAnsi (name), s = Marshal.StringToHGlobalAnsi (signature);
			IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) F (index)) (Handle, kls, n, s);
			Marshal.FreeHGlobal (n);
			Marshal.FreeHGlobal (s);
			Check ();
			return id;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MethodID (33, kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MethodID (113, kls, name, signature);

		public static IntPtr NewGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (21)) (Handle, jobject);
		public static void DeleteGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) F (22)) (Handle, jobject);
		public static void DeleteLocalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) F (23)) (Handle, jobject);
		static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) F (24)) (Handle, a, b) != 0;
		public static IntPtr GetObjectClass (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (31)) (Handle, jobject);
		static IntPtr GetSuperclass (IntPtr jclass) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (10)) (Handle, jclass);
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) F (32)) (Handle, obj, clazz) != 0;
		internal static int GetArrayLength (IntPtr array) => ((delegate* unmanaged<IntPtr, IntPtr, int>) F (171)) (Handle, array);

		internal static IntPtr GetObjectArrayElement (IntPtr array, int index)
		{
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) F (173)) (Handle, array, index);
			Check ();
			return r;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) =>
			value == null ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (25)) (Handle, value.Handle);

		static string ClassName (IntPtr kls) => GetString (CallObject (kls, "getName", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef);

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			IntPtr kls = GetObjectClass (jobject);
			string name = ClassName (kls);
			DeleteLocalRef (kls);
			return name;
		}

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* p = text) {
				IntPtr s = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) F (163)) (Handle, p, text.Length);
				Check ();
				return s;
			}
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			int length = ((delegate* unmanaged<IntPtr, IntPtr, int>) F (164)) (Handle, value);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, char*>) F (165)) (Handle, value, IntPtr.Zero);
			string text = new string (chars, 0, length);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) F (166)) (Handle, value, chars);
			Drop (value, transfer);
			return text;
		}

		internal static void Drop (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteGlobalRef (handle);
		}

		static IntPtr L (int f, IntPtr o, IntPtr id, JValue* a) { IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) F (f)) (Handle, o, id, a); Check (); return r; }
		static IntPtr L (int f, IntPtr o, IntPtr c, IntPtr id, JValue* a) { IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) F (f)) (Handle, o, c, id, a); Check (); return r; }
		static bool Z (int f, IntPtr o, IntPtr id, JValue* a) { byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, byte>) F (f)) (Handle, o, id, a); Check (); return r != 0; }
		static bool Z (int f, IntPtr o, IntPtr c, IntPtr id, JValue* a) { byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, byte>) F (f)) (Handle, o, c, id, a); Check (); return r != 0; }
		static int I (int f, IntPtr o, IntPtr id, JValue* a) { int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) F (f)) (Handle, o, id, a); Check (); return r; }
		static int I (int f, IntPtr o, IntPtr c, IntPtr id, JValue* a) { int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, int>) F (f)) (Handle, o, c, id, a); Check (); return r; }
		static void V (int f, IntPtr o, IntPtr id, JValue* a) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) F (f)) (Handle, o, id, a); Check (); }
		static void V (int f, IntPtr o, IntPtr c, IntPtr id, JValue* a) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) F (f)) (Handle, o, c, id, a); Check (); }

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => L (36, jobject, jmethod, null);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => L (36, jobject, jmethod, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => Z (39, jobject, jmethod, parms);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => I (51, jobject, jmethod, null);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => I (51, jobject, jmethod, parms);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms = null) => V (63, jobject, jmethod, parms);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms = null) => L (66, jobject, jclass, jmethod, parms);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms = null) => Z (69, jobject, jclass, jmethod, parms);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms = null) => I (81, jobject, jclass, jmethod, parms);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms = null) => V (93, jobject, jclass, jmethod, parms);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms = null) => L (116, jclass, jmethod, parms);
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) => Z (119, jclass, jmethod, null);
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms = null) => Z (119, jclass, jmethod, parms);
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms = null) => I (131, jclass, jmethod, parms);
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms = null) => V (143, jclass, jmethod, parms);

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId) => StartCreateInstance (jclass, constructorId, null);

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (27)) (Handle, jclass);
			Check ();
			return r;
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId) => FinishCreateInstance (instance, jclass, constructorId, null);

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
			CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);

		// A managed subclass of a bound class has no Java class of its own here: its nearest bound class is made.
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) =>
			StartCreateInstance (type, jniCtorSignature, (JValue*) null);

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
		{
			while (type.GetCustomAttribute<RegisterAttribute> (false) == null)
				type = type.BaseType;
			IntPtr kls = FindClass (type.GetCustomAttribute<RegisterAttribute> (false).Name);
			IntPtr r = StartCreateInstance (kls, IntPtr.Zero);
			DeleteGlobalRef (kls);
			return r;
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			fixed (JValue* args = constructorParameters)
				FinishCreateInstance (instance, jniCtorSignature, args);
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			IntPtr kls = GetObjectClass (instance);
			FinishCreateInstance (instance, kls, GetMethodID (kls, "<init>", jniCtorSignature), constructorParameters);
			DeleteLocalRef (kls);
		}

		internal static IntPtr NewObject (string classname, string signature, JValue* args)
		{
			IntPtr kls = FindClass (classname);
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) F (30)) (Handle, kls, GetMethodID (kls, "<init>", signature), args);
			DeleteGlobalRef (kls);
			Check ();
			return r;
		}

		internal static IntPtr NewObject (string classname, string text)
		{
			JValue* args = stackalloc JValue [1];
			IntPtr s = NewString (text);
			args [0] = new JValue (s);
			try {
				return NewObject (classname, "(Ljava/lang/String;)V", args);
			} finally {
				DeleteLocalRef (s);
			}
		}

		internal static IntPtr CallObject (IntPtr jobject, string name, string signature) => CallObject (jobject, name, signature, null);

		internal static IntPtr CallObject (IntPtr jobject, string name, string signature, JValue* args)
		{
			IntPtr kls = GetObjectClass (jobject);
			IntPtr r = CallObjectMethod (jobject, GetMethodID (kls, name, signature), args);
			DeleteLocalRef (kls);
			return r;
		}

		static IntPtr system_class, id_identityHashCode;

		static int Identity (IntPtr jobject)
		{
			IntPtr kls = FindClass ("java/lang/System", ref system_class);
			if (id_identityHashCode == IntPtr.Zero)
				id_identityHashCode = GetStaticMethodID (kls, "identityHashCode", "(Ljava/lang/Object;)I");
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (jobject);
			return CallStaticIntMethod (kls, id_identityHashCode, args);
		}

		internal static IntPtr Adopt (IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return IntPtr.Zero;
			IntPtr global = NewGlobalRef (handle);
			Drop (handle, transfer);
			int key = Identity (global);
			lock (peers) {
				if (!peers.TryGetValue (key, out var list))
					peers [key] = list = new List<IJavaObject> ();
				list.Add (peer);
			}
			return global;
		}

		internal static void Release (IJavaObject peer)
		{
			if (peer.Handle == IntPtr.Zero)
				return;
			lock (peers)
				peers [Identity (peer.Handle)].Remove (peer);
			DeleteGlobalRef (peer.Handle);
		}

		internal static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			T peer;
			lock (peers)
				peer = peers.TryGetValue (Identity (handle), out var list) ? list.OfType<T> ().FirstOrDefault (p => IsSameObject (p.Handle, handle)) : null;
			if (peer != null) {
				Drop (handle, transfer);
				return peer;
			}
			return (T) Activator.CreateInstance (ManagedType (handle, typeof (T)), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		static Type ManagedType (IntPtr handle, Type wanted)
		{
			for (IntPtr kls = GetObjectClass (handle); kls != IntPtr.Zero; ) {
				Type type = TypeManager.GetJavaToManagedType (ClassName (kls).Replace ('.', '/'));
				IntPtr super = GetSuperclass (kls);
				DeleteLocalRef (kls);
				kls = super;
				if (type != null && wanted.IsAssignableFrom (type) && !type.IsAbstract) {
					DeleteLocalRef (kls);
					return type;
				}
			}
			if (wanted.IsInterface)
				return wanted.Assembly.GetType (wanted.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+'), true);
			return wanted;
		}
	}
}
