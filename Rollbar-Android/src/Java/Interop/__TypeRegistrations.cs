/*
 * RegisterPackages passes two empty arrays to the type manager, so it registers no package
 * mappings. Lookup maps a Java type name through a mapping array to a .NET Type and returns null
 * when no mapping exists.
 */
using System;
using System.Linq;
using Android.Runtime;
using Com.Rollbar.Android.Http;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string []{ },
					new System.Converter <string, global::System.Type>[] {
				}
			);
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return System.Type.GetType (t);
		}
	}
}
