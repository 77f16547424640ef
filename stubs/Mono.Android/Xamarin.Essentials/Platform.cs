// Stand-in for Xamarin.Essentials' Android platform start (the served package has no Android part):
// Init keeps the activity that Essentials' features act on.
using System;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
	public static partial class Platform
	{
		public static Activity CurrentActivity { get; private set; }

		public static void Init (Activity activity, Bundle bundle)
		{
			CurrentActivity = activity;
		}
	}
}
