// Stand-in for the permission library's AlertWindowSettingPage and OverlaySettingPage: the page
// where the user lets the app draw over other apps, started for a result with the request code.
// Before Android M that right sits on the app's details page; from M on it has the system's own page.
using Android.Content;
using Android.Provider;
using com.yanzhenjie.permission.source;

namespace com.yanzhenjie.permission.overlay.setting
{
	public class AlertWindowSettingPage
	{
		readonly Source source;

		public AlertWindowSettingPage (Source source)
		{
			this.source = source;
		}

		public void start (int requestCode)
		{
			var intent = new Intent (Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse ("package:" + source.getContext ().PackageName));
			source.startActivityForResult (intent, requestCode);
		}
	}

	public class OverlaySettingPage
	{
		readonly Source source;

		public OverlaySettingPage (Source source)
		{
			this.source = source;
		}

		public void start (int requestCode)
		{
			var intent = new Intent (Settings.ActionManageOverlayPermission, Android.Net.Uri.Parse ("package:" + source.getContext ().PackageName));
			source.startActivityForResult (intent, requestCode);
		}
	}
}
