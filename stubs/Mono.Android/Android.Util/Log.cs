// Stand-in for Android's log (android.util.Log): a line is shown as "log: E/<tag>: <message>".
using System;
using Android.Runtime;
using StandIn;

namespace Android.Util
{
	[Register ("android/util/Log", DoNotGenerateAcw = true)]
	public sealed partial class Log : Java.Lang.Object
	{
		public static int Error (string tag, string msg)
		{
			var line = "E/" + tag + ": " + msg;
			Device.Show ("log", line);
			return line.Length;
		}
	}
}

namespace Android.OS
{
	[Register ("android/os/SystemClock", DoNotGenerateAcw = true)]
	public sealed partial class SystemClock : Java.Lang.Object
	{
		// Milliseconds since the device started (StandIn.Device.Uptime).
		public static long ElapsedRealtime () => Device.Uptime;
	}
}
