// Stand-in for Android's Activity: the lifecycle that the stand-in device drives, results,
// permissions and the UI thread.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using StandIn;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		FirstUser = 1,
		Ok = -1,
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : Android.Views.ContextThemeWrapper
	{
		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Intent Intent { get; set; }

		public bool IsFinishing { get; private set; }

		// Who started this activity for a result, and the result it sets.
		internal Device.StartedIntent Caller;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;

		public override Context ApplicationContext => Application.Instance;

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		/// <summary>
		/// OnCreate always gets a null bundle in this stub, while Android passes the saved state
		/// when it recreates the activity.
		/// </summary>
		internal void PerformCreate () => OnCreate (null);
		internal void PerformStart () => OnStart ();
		internal void PerformResume () => OnResume ();
		internal void PerformPause () => OnPause ();
		internal void PerformStop () => OnStop ();
		internal void PerformDestroy () => OnDestroy ();

		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
		}

		public void StartActivityForResult (Intent intent, int requestCode)
		{
			Device.Start (this, intent, requestCode, (code, result, data) => OnActivityResult (code, result, data));
		}

		public void RequestPermissions (string[] permissions, int requestCode)
		{
			Device.Prompt (this, permissions, results => OnRequestPermissionsResult (requestCode, permissions, results));
		}

		public void RunOnUiThread (Action action) => Device.RunOnUiThread (action);

		public void SetResult (Result resultCode) => SetResult (resultCode, null);

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			// The system ends the activity on the UI thread, whichever thread asks.
			Device.RunOnUiThread (() => Device.Finished (this));
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}
	}

	[Register ("android/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		public Fragment ()
		{
		}

		public Activity Activity { get; internal set; }

		public Context Context => Activity;
	}
}

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object
	{
	}

	public enum BuildVersionCodes
	{
		Kitkat = 19,
		Lollipop = 21,
		LollipopMr1 = 22,
		M = 23,
		N = 24,
		NMr1 = 25,
		O = 26,
		OMr1 = 27,
		P = 28,
	}

	public partial class Build
	{
		public partial class VERSION
		{
			public static BuildVersionCodes SdkInt => (BuildVersionCodes) Device.SdkInt;
		}
	}

	// The device's storage: shared storage is <data>/sdcard.
	public partial class Environment
	{
		public const string DirectoryPictures = "Pictures";
		public const string DirectoryDownloads = "Download";
		public const string DirectoryMusic = "Music";
		public const string DirectoryMovies = "Movies";

		public static Java.IO.File ExternalStorageDirectory {
			get {
				// This stub creates the folder under the device's data folder on each read, while
				// Android's property only returns the shared storage path.
				var path = System.IO.Path.Combine (Device.DataDir, "sdcard");
				System.IO.Directory.CreateDirectory (path);
				return new Java.IO.File (path);
			}
		}
	}
}
