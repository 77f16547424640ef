// Stand-in for the support library's compat helpers (v4: permission checks and requests and
// drawables) and its AppCompatActivity (v7). Below Android 6 (M) permissions are granted at install: those that the app's manifest
// declares are held, and a request is answered at once without a prompt.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using StandIn;

namespace Android.Support.V4.Content
{
	[Register ("android/support/v4/content/ContextCompat", DoNotGenerateAcw = true)]
	public partial class ContextCompat : Java.Lang.Object
	{
		public static Permission CheckSelfPermission (Context context, string permission) => context.CheckSelfPermission (permission);

		// An image of the app's drawables.
		public static Drawable GetDrawable (Context context, int id)
		{
			var (type, name) = StandIn.Resources.NameOf (id);
			if (type != "drawable")
				throw new System.Collections.Generic.KeyNotFoundException ($"android.content.res.Resources$NotFoundException: Resource ID #0x{id:x} is not a drawable");
			using (var stream = StandIn.Resources.Open ($"Resources/drawable/{name}.png"))
				return new BitmapDrawable (BitmapFactory.DecodeStream (stream, null, null));
		}
	}

	[Register ("android/support/v4/content/PermissionChecker", DoNotGenerateAcw = true)]
	public sealed partial class PermissionChecker : Java.Lang.Object
	{
		public const int PermissionGranted = 0;
		public const int PermissionDenied = -1;

		public static int CheckSelfPermission (Context context, string permission)
		{
			if ((int) Android.OS.Build.VERSION.SdkInt < 23)
				return Declared (permission) ? PermissionGranted : PermissionDenied;
			return context.CheckSelfPermission (permission) == Permission.Granted ? PermissionGranted : PermissionDenied;
		}

		// Whether the app's manifest asks for the permission.
		internal static bool Declared (string permission)
		{
			return Device.Manifest?.Root.Elements ("uses-permission").Any (e => (string) e.Attribute (Device.AndroidNs + "name") == permission) == true;
		}
	}
}

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/ActivityCompat", DoNotGenerateAcw = true)]
	public partial class ActivityCompat : Android.Support.V4.Content.ContextCompat
	{
		public static void RequestPermissions (Activity activity, string[] permissions, int requestCode)
		{
			if ((int) Android.OS.Build.VERSION.SdkInt >= 23) {
				activity.RequestPermissions (permissions, requestCode);
				return;
			}
			var results = permissions.Select (p => Android.Support.V4.Content.PermissionChecker.Declared (p) ? Permission.Granted : Permission.Denied).ToArray ();
			Device.Post (() => activity.OnRequestPermissionsResult (requestCode, permissions, results));
		}
	}
}

namespace Android.Support.V7.App
{
	[Register ("android/support/v7/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public partial class AppCompatActivity : Android.App.Activity
	{
	}
}
