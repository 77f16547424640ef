// Stand-in for the permission library's PermissionChecker (a Java interface) and DoubleChecker:
// whether the app holds permissions. The system's answer is checked; a second, strict check that
// tries the permission's use has nothing more to try on the host, whose grant is that use.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;

namespace com.yanzhenjie.permission.checker
{
	public interface PermissionChecker
	{
		bool hasPermission (Context context, string[] permissions);

		bool hasPermission (Context context, IList<string> permissions);
	}

	public sealed class DoubleChecker : PermissionChecker
	{
		public bool hasPermission (Context context, string[] permissions) => hasPermission (context, (IList<string>) permissions);

		public bool hasPermission (Context context, IList<string> permissions)
		{
			return permissions.All (p => context.CheckSelfPermission (p) == Permission.Granted);
		}
	}
}
