// Stand-in for the location SDK's AMapLocationClient (a Java class): once started, it takes a fix
// from the host's location setting (Device.Latitude/Longitude, or Device.LocationErrorCode) at the
// option's interval and hands it to the listener on the UI thread, until it is destroyed.
using System.Threading;
using Android.Content;
using StandIn;

namespace com.amap.api.location
{
	public class AMapLocationClient
	{
		readonly Context context;
		AMapLocationClientOption option = new AMapLocationClientOption ();
		AMapLocationListener listener;
		Timer timer;
		string last;

		public AMapLocationClient (Context context)
		{
			this.context = context;
		}

		public void setLocationOption (AMapLocationClientOption option)
		{
			this.option = option;
		}

		public void setLocationListener (AMapLocationListener listener)
		{
			this.listener = listener;
		}

		public void startLocation ()
		{
			var interval = option.Interval;
			Device.Show ("location", $"start, {option.Mode}, every {interval} ms");
			timer?.Dispose ();
			timer = new Timer (_ => Device.Post (Locate), null, 0, interval);
		}

		public void onDestroy ()
		{
			timer?.Dispose ();
			timer = null;
			listener = null;
			Device.Show ("location", "destroy");
		}

		// On the UI thread: one fix to the listener.
		void Locate ()
		{
			if (timer == null)
				return;
			var fix = new AMapLocation (Device.LocationErrorCode, Device.Latitude, Device.Longitude);
			if (fix.ToString () != last)
				Device.Show ("location", "fix " + (last = fix.ToString ()));
			listener?.onLocationChanged (fix);
		}
	}
}
