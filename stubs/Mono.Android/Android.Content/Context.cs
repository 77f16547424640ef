// Stand-in for Android's Context: resources from the app's table, files and preferences in the
// device's data folder, permissions and started activities through the stand-in device.
using System;
using System.IO;
using Android.Content.PM;
using Android.Runtime;
using StandIn;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual string PackageName => Device.PackageName;

		public virtual Context ApplicationContext => Android.App.Application.Instance;

		public string GetString (int resId) => StandIn.Resources.GetString (resId);

		// The app's own storage: <data>/data/<package>/...
		internal static string AppDir (string sub)
		{
			var path = Path.Combine (Device.DataDir, "data", Device.PackageName, sub);
			Directory.CreateDirectory (path);
			return path;
		}

		public virtual Java.IO.File FilesDir => new Java.IO.File (AppDir ("files"));

		public virtual Java.IO.File CacheDir => new Java.IO.File (AppDir ("cache"));

		public virtual Java.IO.File GetDatabasePath (string name) => new Java.IO.File (AppDir ("databases"), name);

		public virtual Java.IO.File GetExternalFilesDir (string type)
		{
			var path = Path.Combine (Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android", "data", Device.PackageName, "files");
			if (type != null)
				path = Path.Combine (path, type);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}

		public virtual PackageManager PackageManager => PackageManager.Instance;

		public virtual Permission CheckSelfPermission (string permission)
		{
			lock (Device.Granted)
				return Device.Granted.Contains (permission) ? Permission.Granted : Permission.Denied;
		}

		/// <summary>
		/// This stub does not check FLAG_ACTIVITY_NEW_TASK, unlike Android, which throws when a
		/// context that is not an activity starts an activity without it.
		/// </summary>
		public virtual void StartActivity (Intent intent)
		{
			Device.Start (this, intent, -1, null);
		}
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public partial class ContextWrapper : Context
	{
		public ContextWrapper ()
		{
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.App
{
	// The application context.
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : Android.Content.ContextWrapper
	{
		internal static readonly Application Instance = new Application ();
	}
}

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : Android.Content.ContextWrapper
	{
		public ContextThemeWrapper ()
		{
		}

		protected ContextThemeWrapper (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
