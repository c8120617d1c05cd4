/*
 * Registers no Java packages with the type manager, and Lookup maps a Java type name through the
 * given mappings to a .NET Type, or null if unmapped.
 */
using System;
using Java.Interop;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{ },
				new Converter<string, Type>[]{ });
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string compatType = TypeManager.LookupTypeMapping (mappings, javaType);
			return compatType == null ? null : System.Type.GetType (compatType);
		}
	}
}
