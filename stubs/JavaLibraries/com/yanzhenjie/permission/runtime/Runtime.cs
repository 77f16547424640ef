// Stand-in for the permission library's Runtime, PermissionRequest (a Java interface) and its
// request: permissions asked at run time. All held: onGranted with them. Otherwise the rationale,
// when set, comes first and goes on or cancels; then the device's permission prompt (from Android
// M on: before it, permissions are granted at install and none can be asked); then onGranted, or
// onDenied with the ones still denied.
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using com.yanzhenjie.permission.checker;
using com.yanzhenjie.permission.setting;
using com.yanzhenjie.permission.source;
using StandIn;

namespace com.yanzhenjie.permission.runtime
{
	public interface PermissionRequest
	{
		PermissionRequest permission (string[] permissions);

		PermissionRequest rationale (Rationale rationale);

		PermissionRequest onGranted (Action granted);

		PermissionRequest onDenied (Action denied);

		void start ();
	}

	public class Runtime
	{
		readonly Source source;

		public Runtime (Source source)
		{
			this.source = source;
		}

		public PermissionRequest permission (string[] permissions) => new RuntimeRequest (source).permission (permissions);

		public PermissionRequest permission (string[][] groups) => permission (groups.SelectMany (g => g).ToArray ());

		public Setting setting () => new AppSetting (source);
	}

	public class RuntimeRequest : PermissionRequest, RequestExecutor
	{
		readonly Source source;
		string[] permissions = new string [0];
		Rationale rationaleListener;
		Action granted;
		Action denied;

		public RuntimeRequest (Source source)
		{
			this.source = source;
		}

		public PermissionRequest permission (string[] permissions)
		{
			this.permissions = permissions;
			return this;
		}

		public PermissionRequest rationale (Rationale rationale)
		{
			rationaleListener = rationale;
			return this;
		}

		public PermissionRequest onGranted (Action granted)
		{
			this.granted = granted;
			return this;
		}

		public PermissionRequest onDenied (Action denied)
		{
			this.denied = denied;
			return this;
		}

		public void start ()
		{
			var missing = Missing ();
			if (missing.Count == 0 || (int) Build.VERSION.SdkInt < 23)
				Done ();
			else if (rationaleListener != null)
				rationaleListener.showRationale (source.getContext (), missing, this);
			else
				execute ();
		}

		public void execute ()
		{
			Device.Prompt (source.getContext (), Missing ().ToArray (), results => Done ());
		}

		public void cancel () => Done ();

		List<string> Missing ()
		{
			var checker = new DoubleChecker ();
			return permissions.Where (p => !checker.hasPermission (source.getContext (), new [] { p })).ToList ();
		}

		void Done ()
		{
			var missing = Missing ();
			if (missing.Count == 0)
				granted?.onAction (permissions.ToList ());
			else
				denied?.onAction (missing);
		}
	}
}
