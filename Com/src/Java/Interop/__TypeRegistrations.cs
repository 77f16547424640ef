/*
 * Resolves Java class names in one Java package to managed types on demand. RegisterPackages gives
 * TypeManager the package name and a lookup delegate, which builds its mapping table on first use
 * and resolves names through Lookup.
 */
using System;

namespace Java.Interop {
	class __TypeRegistrations {

		static string[] package_com_umeng_commonsdk_framework_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ "com/umeng/commonsdk/framework" },
					new Converter<string, Type>[]{ lookup_com_umeng_commonsdk_framework_package }
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// No match yields null rather than a Type.GetType call.
			if (type == null) return null;

			return Type.GetType (type);
		}

		static Type lookup_com_umeng_commonsdk_framework_package (string klass)
		{
			if (package_com_umeng_commonsdk_framework_mappings == null) {
				// UMLogDataProtocol.UMBusinessType
				package_com_umeng_commonsdk_framework_mappings = new string[]{ "com/umeng/commonsdk/framework/UMLogDataProtocol$UMBusinessType:Com.Umeng.Commonsdk.Framework.UMLogDataProtocolUMBusinessType" };
			}

			return Lookup (package_com_umeng_commonsdk_framework_mappings, klass);
		}
	}
}
