// Stand-in for Android's Activity, its window and keys: the content view inflated from a layout,
// views found by id, the window's features, the orientation asked for, the Back key and queries
// of the activity's content resolver.
using System;
using Android.Content.PM;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public partial class Activity
	{
		Window window;

		public Window Window => window ??= new Window (this);

		public LayoutInflater LayoutInflater => LayoutInflater.From (this);

		public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

		public bool RequestWindowFeature ([GeneratedEnum] WindowFeatures featureId) => Window.RequestFeature (featureId);

		public void SetContentView (int layoutResID) => Window.SetContentView (layoutResID);

		public void SetContentView (View view) => Window.SetContentView (view);

		public View FindViewById (int id) => Window.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => (T) Window.FindViewById (id);

		// A key goes down: Back goes back; other keys are not the activity's.
		public virtual bool OnKeyDown ([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			OnBackPressed ();
			return true;
		}

		public ICursor ManagedQuery (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			return ContentResolver.Query (uri, projection, selection, selectionArgs, sortOrder);
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
	}
}
