// Stand-in for Android's connectivity service: the stand-in device has one network (Wi-Fi) while
// its network setting (StandIn.Device.NetworkConnected) is on, none while it is off.
using System;
using Android.Runtime;
using StandIn;

namespace Android.Net
{
	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public partial class ConnectivityManager : Java.Lang.Object
	{
		internal ConnectivityManager ()
		{
		}

		public Network[] GetAllNetworks () => Device.NetworkConnected ? new [] { new Network () } : new Network [0];

		// The network's state now: null once it is gone.
		public NetworkInfo GetNetworkInfo (Network network) => network != null && Device.NetworkConnected ? new NetworkInfo () : null;
	}

	[Register ("android/net/Network", DoNotGenerateAcw = true)]
	public partial class Network : Java.Lang.Object
	{
		internal Network ()
		{
		}
	}

	[Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public partial class NetworkInfo : Java.Lang.Object
	{
		internal NetworkInfo ()
		{
		}

		public bool IsConnected => Device.NetworkConnected;
	}
}
