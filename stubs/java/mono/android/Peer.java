// Stand-in for Xamarin.Android's Java side of managed peers: a proxy whose calls go back to the managed object.
package mono.android;

import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;
import java.util.ArrayList;
import java.util.List;

public final class Peer implements InvocationHandler {
	private final long id;

	private Peer(long id) {
		this.id = id;
	}

	public static Object create(long id, String interfaces) throws ClassNotFoundException {
		if (interfaces.isEmpty())
			return new Object();
		List<Class<?>> types = new ArrayList<>();
		for (String name : interfaces.split(","))
			types.add(Class.forName(name.replace('/', '.')));
		return Proxy.newProxyInstance(Peer.class.getClassLoader(), types.toArray(new Class<?>[0]), new Peer(id));
	}

	@Override
	public Object invoke(Object proxy, Method method, Object[] args) {
		if (method.getDeclaringClass() == Object.class) {
			switch (method.getName()) {
				case "equals": return proxy == args[0];
				case "hashCode": return System.identityHashCode(proxy);
				default: return "managed peer " + id;
			}
		}
		StringBuilder signature = new StringBuilder("(");
		for (Class<?> type : method.getParameterTypes())
			signature.append(descriptor(type));
		signature.append(')').append(descriptor(method.getReturnType()));
		return call(id, proxy, method.getDeclaringClass().getName().replace('.', '/'), method.getName(), signature.toString(),
				args == null ? new Object[0] : args);
	}

	private static String descriptor(Class<?> type) {
		if (type.isArray())
			return type.getName().replace('.', '/');
		if (type == void.class) return "V";
		if (type == boolean.class) return "Z";
		if (type == int.class) return "I";
		if (type == long.class) return "J";
		return "L" + type.getName().replace('.', '/') + ";";
	}

	private static native Object call(long id, Object proxy, String iface, String name, String signature, Object[] args);
}
