// Stand-in for the permission library's AndPermission (a Java class): where its requests start
// (with a context or a fragment), the permission checks, and the content URI of a file that it
// hands to other apps.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using com.yanzhenjie.permission.checker;
using com.yanzhenjie.permission.setting;
using com.yanzhenjie.permission.source;

namespace com.yanzhenjie.permission
{
	public class AndPermission
	{
		public static Options with (Context context) => new Options (new ContextSource (context));

		public static Options with (Fragment fragment) => new Options (new FragmentSource (fragment));

		public static bool hasPermissions (Context context, string[] permissions) => new DoubleChecker ().hasPermission (context, permissions);

		public static bool hasPermissions (Fragment fragment, string[] permissions) => hasPermissions (fragment.Activity, permissions);

		public static bool hasPermissions (Context context, string[][] groups) => groups.All (g => hasPermissions (context, g));

		public static bool hasPermissions (Fragment fragment, string[][] groups) => hasPermissions (fragment.Activity, groups);

		// A denied permission that the device no longer lets the app ask about.
		static bool AlwaysDenied (Source source, IEnumerable<string> permissions)
		{
			var checker = new DoubleChecker ();
			return permissions.Any (p => !checker.hasPermission (source.getContext (), new [] { p }) && !source.isShowRationalePermission (p));
		}

		public static bool hasAlwaysDeniedPermission (Context context, string[] deniedPermissions) => AlwaysDenied (new ContextSource (context), deniedPermissions);

		public static bool hasAlwaysDeniedPermission (Context context, IList<string> deniedPermissions) => AlwaysDenied (new ContextSource (context), deniedPermissions);

		public static bool hasAlwaysDeniedPermission (Fragment fragment, string[] deniedPermissions) => AlwaysDenied (new FragmentSource (fragment), deniedPermissions);

		public static bool hasAlwaysDeniedPermission (Fragment fragment, IList<string> deniedPermissions) => AlwaysDenied (new FragmentSource (fragment), deniedPermissions);

		public static Setting permissionSetting (Context context) => new AppSetting (new ContextSource (context));

		public static Setting permissionSetting (Fragment fragment) => new AppSetting (new FragmentSource (fragment));

		// Below N a file URI. From N on a file URI may not leave the app: a content URI of the
		// library's own file provider (authority: the app's package + ".permission.provider"),
		// under the root that holds the file.
		public static Android.Net.Uri getFileUri (Context context, Java.IO.File file)
		{
			if ((int) Build.VERSION.SdkInt < 24)
				return Android.Net.Uri.FromFile (file);
			var authority = context.PackageName + ".permission.provider";
			var path = file.AbsolutePath;
			var roots = new [] {
				("external", Environment.ExternalStorageDirectory.AbsolutePath),
				("files", context.FilesDir.AbsolutePath),
				("cache", context.CacheDir.AbsolutePath),
			};
			foreach (var (name, root) in roots)
				if (path.StartsWith (root + "/", System.StringComparison.Ordinal))
					return Android.Net.Uri.Parse ($"content://{authority}/{name}/{path.Substring (root.Length + 1)}");
			return Android.Net.Uri.Parse ($"content://{authority}/root{path}");
		}

		public static Android.Net.Uri getFileUri (Fragment fragment, Java.IO.File file) => getFileUri (fragment.Activity, file);
	}
}
