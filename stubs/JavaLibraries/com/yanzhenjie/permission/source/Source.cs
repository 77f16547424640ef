// Stand-in for the permission library's Source (a Java abstract class) and its kinds: where a
// request comes from (any context, or a fragment), how it starts the device's pages and whether
// the device lets it say why it asks a permission.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using StandIn;

namespace com.yanzhenjie.permission.source
{
	public abstract class Source
	{
		public abstract Context getContext ();

		public virtual void startActivity (Intent intent)
		{
			getContext ().StartActivity (intent);
		}

		// Only an activity gets a result back; from any other context the page is just started.
		public virtual void startActivityForResult (Intent intent, int requestCode)
		{
			if (getContext () is Activity activity)
				activity.StartActivityForResult (intent, requestCode);
			else
				startActivity (intent);
		}

		// The system lets the app say why it asks a permission that the user denied before and
		// that is still not granted (from Android M on, where permissions are asked at run time).
		public virtual bool isShowRationalePermission (string permission)
		{
			if ((int) Build.VERSION.SdkInt < 23 || getContext ().CheckSelfPermission (permission) == Permission.Granted)
				return false;
			lock (Device.Denied)
				return Device.Denied.Contains (permission);
		}
	}

	public class ContextSource : Source
	{
		readonly Context context;

		public ContextSource (Context context)
		{
			this.context = context;
		}

		public override Context getContext () => context;
	}

	public class FragmentSource : Source
	{
		readonly Fragment fragment;

		public FragmentSource (Fragment fragment)
		{
			this.fragment = fragment;
		}

		public override Context getContext () => fragment.Activity;
	}

	// A source whose pages started for a result answer to the request that waits for them (the
	// library's own invisible page on a device).
	public class ResultSource : Source
	{
		readonly Source source;
		readonly System.Action answered;

		public ResultSource (Source source, System.Action answered)
		{
			this.source = source;
			this.answered = answered;
		}

		public override Context getContext () => source.getContext ();

		public override void startActivityForResult (Intent intent, int requestCode)
		{
			Device.Start (getContext (), intent, requestCode, (code, result, data) => answered ());
		}
	}
}
