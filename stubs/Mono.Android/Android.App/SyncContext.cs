// Stand-in for Mono.Android's synchronization context of the UI thread (Android.App.SyncContext):
// what is posted to it (e.g. the completion of an AsyncOperation begun on the UI thread) runs on
// the stand-in device's UI thread.
using System.Threading;
using StandIn;

namespace Android.App
{
	sealed class SyncContext : SynchronizationContext
	{
		public override void Post (SendOrPostCallback d, object state) => Device.Post (() => d (state));
	}
}
