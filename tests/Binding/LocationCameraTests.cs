/*
 * Checks the location client binding, which raises its Location event with each fix the device
 * produces until the last handler is removed, and the camera activity, which hands back an image
 * path under request code 208 or is cancelled by Back. Both tests reset Device to a new directory
 * and launch a plain Activity to host the client or start the camera.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Com.Amap.Api.Location;
using Com.Rmondjone.Camera;
using StandIn;
using Xunit;

namespace Tests.Binding
{
	public class LocationCameraTests
	{
		[Fact]
		public void LocationFixesReachTheEventUntilItsLastHandlerGoes ()
		{
			Device.Reset (CommonSdkTests.Fresh ());
			var activity = Device.Launch (typeof (Activity));
			Device.Latitude = 30.5;
			Device.Longitude = 114.25;
			var option = new AMapLocationClientOption ();
			// Each setter returns the option itself, so the calls can be chained.
			Assert.Same (option, option.SetLocationMode (AMapLocationClientOption.AMapLocationMode.HightAccuracy).SetInterval (50));
			var client = new AMapLocationClient (activity);
			client.SetLocationOption (option);
			var fixes = new List<AMapLocation> ();
			void OnFix (object sender, AMapLocationEventArgs e)
			{
				// The event's sender must be the client that raised it.
				Assert.Same (client, sender);
				fixes.Add (e.P0);
			}
			client.Location += OnFix;
			client.StartLocation ();
			Assert.True (Device.RunUntil (() => fixes.Count > 0));
			Assert.Equal ((0, 30.5, 114.25), (fixes [0].ErrorCode, fixes [0].Latitude, fixes [0].Longitude));

			// Error code 4 makes later fixes carry that code, zero coordinates and the code in
			// ErrorInfo.
			Device.LocationErrorCode = 4;
			Assert.True (Device.RunUntil (() => fixes.Last ().ErrorCode == 4));
			Assert.Equal ((0.0, 0.0), (fixes.Last ().Latitude, fixes.Last ().Longitude));
			Assert.Contains ("4", fixes.Last ().ErrorInfo);

			// With its only handler removed, 200 ms of running adds no fixes.
			client.Location -= OnFix;
			var count = fixes.Count;
			Device.RunFor (200);
			Assert.Equal (count, fixes.Count);
			activity.Finish ();
		}

		[Fact]
		public void CameraActivityHandsBackThePhotoPath ()
		{
			Device.Reset (CommonSdkTests.Fresh ());
			var main = Device.Launch (typeof (Activity));
			var results = new List<(int, Result, string)> ();
			// data is null on a cancel, hence the null-conditional read of imagePath.
			void Start () => Device.Start (main, new Intent (main, typeof (CameraActivity)), 208, (code, result, data) => results.Add ((code, result, data?.GetStringExtra ("imagePath"))));

			Start ();
			Assert.True (Device.WasShown ("camera", "photo"));
			Assert.True (Device.HandBack ("/photos/a.jpg"));
			Start ();
			// Back on the camera activity returns Canceled with no data and leaves main as the
			// current activity.
			Device.Current.OnBackPressed ();
			Assert.Equal (new [] { (208, Result.Ok, "/photos/a.jpg"), (208, Result.Canceled, (string) null) }, results);
			Assert.Same (main, Device.Current);
		}
	}
}
