// Stand-in for the camera library's CameraActivity (a Java activity): it asks the host's camera for
// a photo (Device.Capture); when the user hands one back it returns Result.Ok with the photo's path
// in the extra "imagePath" and finishes. Leaving it (back) returns Result.Canceled.
using Android.App;
using Android.Content;
using Android.OS;
using StandIn;

namespace com.rmondjone.camera
{
	public class CameraActivity : Activity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			Device.Capture ("photo", path => {
				if (IsFinishing)
					return;
				SetResult (Result.Ok, new Intent ().PutExtra ("imagePath", path));
				Finish ();
			});
		}
	}
}
