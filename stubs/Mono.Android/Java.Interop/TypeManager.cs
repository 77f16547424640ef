// Stand-in for Mono.Android's Java.Interop.TypeManager: the Java-class-name to managed-type map that
// each binding assembly fills through its __TypeRegistrations.RegisterPackages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly object gate = new object ();
		static readonly Dictionary<string, List<Converter<string, Type>>> packages = new Dictionary<string, List<Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packageNames, Converter<string, Type>[] lookups)
		{
			lock (gate) {
				for (int i = 0; i < packageNames.Length; i++) {
					if (!packages.TryGetValue (packageNames [i], out var list))
						packages [packageNames [i]] = list = new List<Converter<string, Type>> ();
					list.Add (lookups [i]);
				}
			}
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		// The managed type bound to a Java class: first the registered packages, then the [Register]
		// attributes of the loaded assemblies (invokers left out).
		public static Type GetJavaToManagedType (string className)
		{
			StandIn.Jvm.LoadAssemblies ();
			int slash = className.LastIndexOf ('/');
			List<Converter<string, Type>> lookups = null;
			lock (gate)
				if (slash > 0 && packages.TryGetValue (className.Substring (0, slash), out var list))
					lookups = list.ToList ();
			foreach (var lookup in lookups ?? new List<Converter<string, Type>> ()) {
				var type = lookup (className);
				if (type != null)
					return type;
			}
			// In place of the build-time type map that Mono.Android reads, this stub scans the
			// [Register] types of loaded assemblies. It rebuilds the cache whenever the number of
			// assemblies changes, and for a name registered twice it keeps the first type found.
			var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
			lock (gate) {
				if (bound == null || boundAssemblies != assemblies.Length) {
					boundAssemblies = assemblies.Length;
					bound = new Dictionary<string, Type> ();
					foreach (var assembly in assemblies.Where (a => a != typeof (TypeManager).Assembly && !a.IsDynamic))
						foreach (var type in StandIn.Jvm.TypesOf (assembly)) {
							var register = type.GetCustomAttribute<RegisterAttribute> (false);
							if (register != null && !type.Name.EndsWith ("Invoker", StringComparison.Ordinal))
								bound.TryAdd (register.Name, type);
						}
				}
				return bound.TryGetValue (className, out var found) ? found : null;
			}
		}

		static Dictionary<string, Type> bound;
		static int boundAssemblies;
	}
}
