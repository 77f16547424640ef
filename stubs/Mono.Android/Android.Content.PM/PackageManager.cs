// Stand-in for Android's PackageManager: the app's package info from its manifest, and the
// device's install right.
using System;
using Android.Runtime;
using StandIn;

namespace Android.Content.PM
{
	public enum Permission
	{
		Granted = 0,
		Denied = -1,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Activities = 1,
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public partial class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public int VersionCode { get; set; }
		public string VersionName { get; set; }
	}

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public partial class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager ();

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			// Only the app's own package is known here, and any other name throws
			// InvalidOperationException rather than Android's NameNotFoundException; the flags are
			// ignored.
			if (packageName != Device.PackageName)
				throw new InvalidOperationException ("android.content.pm.PackageManager$NameNotFoundException: " + packageName);
			return new PackageInfo { PackageName = packageName, VersionCode = Device.VersionCode, VersionName = Device.VersionName };
		}

		public bool CanRequestPackageInstalls () => Device.CanInstallPackages;
	}
}

namespace Android.Provider
{
	public partial class Settings
	{
		public const string ActionManageOverlayPermission = "android.settings.action.MANAGE_OVERLAY_PERMISSION";
		public const string ActionManageUnknownAppSources = "android.settings.MANAGE_UNKNOWN_APP_SOURCES";
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

		public static bool CanDrawOverlays (Android.Content.Context context) => Device.CanDrawOverlays;
	}
}
