// Stand-in for the permission library's InstallRequest (a Java interface), its N and O factories
// and requests: the right to install packages, then the install of the file (the package
// installer opened on it). Below O any app may install. From O on the app must be allowed
// (PackageManager.canRequestPackageInstalls); if not, the rationale (when set) comes first, then
// the unknown-sources settings page, and a new check when the user comes back from it.
using System.Collections.Generic;
using Android.Content;
using Android.Provider;
using com.yanzhenjie.permission.source;

namespace com.yanzhenjie.permission.install
{
	public interface InstallRequest
	{
		InstallRequest file (Java.IO.File file);

		InstallRequest rationale (Rationale rationale);

		InstallRequest onGranted (Action granted);

		InstallRequest onDenied (Action denied);

		void start ();
	}

	public class NRequestFactory : Options.InstallRequestFactory
	{
		public InstallRequest create (Source source) => new NRequest (source);
	}

	public class ORequestFactory : Options.InstallRequestFactory
	{
		public InstallRequest create (Source source) => new ORequest (source);
	}

	public abstract class BaseInstallRequest : InstallRequest
	{
		public const string Permission = "android.permission.REQUEST_INSTALL_PACKAGES";

		protected readonly Source source;
		protected Java.IO.File apk;
		protected Rationale rationaleListener;
		Action granted;
		Action denied;

		protected BaseInstallRequest (Source source)
		{
			this.source = source;
		}

		public InstallRequest file (Java.IO.File file)
		{
			apk = file;
			return this;
		}

		public InstallRequest rationale (Rationale rationale)
		{
			rationaleListener = rationale;
			return this;
		}

		public InstallRequest onGranted (Action granted)
		{
			this.granted = granted;
			return this;
		}

		public InstallRequest onDenied (Action denied)
		{
			this.denied = denied;
			return this;
		}

		public abstract void start ();

		protected void Install ()
		{
			if (apk != null) {
				var intent = new Intent (Intent.ActionView)
					.SetDataAndType (AndPermission.getFileUri (source.getContext (), apk), "application/vnd.android.package-archive")
					.AddFlags (ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);
				source.startActivity (intent);
			}
			granted?.onAction (new List<string> { Permission });
		}

		protected void Deny () => denied?.onAction (new List<string> { Permission });
	}

	public class NRequest : BaseInstallRequest
	{
		public NRequest (Source source) : base (source)
		{
		}

		public override void start () => Install ();
	}

	public class ORequest : BaseInstallRequest, RequestExecutor
	{
		const int RequestCode = 1001;

		public ORequest (Source source) : base (source)
		{
		}

		bool Allowed => source.getContext ().PackageManager.CanRequestPackageInstalls ();

		public override void start ()
		{
			if (Allowed)
				Install ();
			else if (rationaleListener != null)
				rationaleListener.showRationale (source.getContext (), apk, this);
			else
				execute ();
		}

		public void execute ()
		{
			var intent = new Intent (Settings.ActionManageUnknownAppSources, Android.Net.Uri.Parse ("package:" + source.getContext ().PackageName));
			new ResultSource (source, () => {
				if (Allowed)
					Install ();
				else
					Deny ();
			}).startActivityForResult (intent, RequestCode);
		}

		public void cancel () => Deny ();
	}
}
