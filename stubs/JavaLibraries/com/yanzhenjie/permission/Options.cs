// Stand-in for the permission library's Options (a Java class): the requests of one source. The
// install and overlay requests come from the factory that fits the device's Android version.
using Android.OS;
using com.yanzhenjie.permission.install;
using com.yanzhenjie.permission.overlay;
using com.yanzhenjie.permission.runtime;
using com.yanzhenjie.permission.source;

namespace com.yanzhenjie.permission
{
	public class Options
	{
		public interface InstallRequestFactory
		{
			InstallRequest create (Source source);
		}

		public interface OverlayRequestFactory
		{
			OverlayRequest create (Source source);
		}

		readonly Source source;

		public Options (Source source)
		{
			this.source = source;
		}

		public InstallRequest install ()
		{
			InstallRequestFactory factory = (int) Build.VERSION.SdkInt >= 26 ? new ORequestFactory () : new NRequestFactory ();
			return factory.create (source);
		}

		public OverlayRequest overlay ()
		{
			OverlayRequestFactory factory = (int) Build.VERSION.SdkInt >= 23 ? new MRequestFactory () : new LRequestFactory ();
			return factory.create (source);
		}

		public Runtime runtime () => new Runtime (source);

		public PermissionRequest permission (string[] permissions) => runtime ().permission (permissions);

		public PermissionRequest permission (string[][] groups) => runtime ().permission (groups);
	}
}
