// Stand-in for the permission library's settings page of the app (what AndPermission's
// permissionSetting and Runtime's setting give): the app's details page, where the user grants
// its permissions.
using Android.Content;
using Android.Provider;
using com.yanzhenjie.permission.source;

namespace com.yanzhenjie.permission.setting
{
	public class AppSetting : Setting
	{
		readonly Source source;

		public AppSetting (Source source)
		{
			this.source = source;
		}

		public void start (int requestCode)
		{
			var intent = new Intent (Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse ("package:" + source.getContext ().PackageName));
			source.startActivityForResult (intent, requestCode);
		}
	}
}
