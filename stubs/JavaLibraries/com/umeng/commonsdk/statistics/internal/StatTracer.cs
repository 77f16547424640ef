// Stand-in for the analytics SDK's StatTracer (a Java class): counts and times of the SDK's
// requests to its service (started, ended, succeeded, failed; the first activation), one tracer
// per device, its state saved in the app's preferences by saveSate and read back on the next start.
using System;
using Android.Content;
using StandIn;

namespace com.umeng.commonsdk.statistics.@internal
{
	public class StatTracer
	{
		const string Preferences = "stat_tracer";
		static readonly object gate = new object ();
		static StatTracer instance;

		public int mSuccessfulRequest;
		public int mFailedRequest;
		public long mLastSuccessfulRequestTime;

		readonly Context context;
		readonly string device;
		long firstActivateTime;
		long lastReqTime;
		long requestStart;
		int lastRequestLatency;

		StatTracer (Context context)
		{
			this.context = context;
			device = Device.DataDir;
			var saved = context.GetSharedPreferences (Preferences, FileCreationMode.Private);
			mSuccessfulRequest = saved.GetInt ("successful_request", 0);
			mFailedRequest = saved.GetInt ("failed_request", 0);
			mLastSuccessfulRequestTime = saved.GetLong ("last_successful_request_time", 0);
			firstActivateTime = saved.GetLong ("first_activate_time", 0);
			lastReqTime = saved.GetLong ("last_request_time", 0);
			lastRequestLatency = saved.GetInt ("last_request_latency", 0);
		}

		public static StatTracer getInstance (Context context)
		{
			lock (gate) {
				if (instance == null || instance.device != Device.DataDir)
					instance = new StatTracer (context);
				return instance;
			}
		}

		static long Now () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();

		public long getFirstActivateTime () => firstActivateTime;

		// No request has been made from this install yet.
		public bool isFirstRequest () => lastReqTime == 0;

		public long getLastReqTime () => lastReqTime;

		public int getLastRequestLatency () => lastRequestLatency;

		public void logRequestStart ()
		{
			requestStart = lastReqTime = Now ();
		}

		public void logRequestEnd ()
		{
			lastRequestLatency = (int) (Now () - requestStart);
		}

		// activated: the request carried the app's first activation.
		public void logSuccessfulRequest (bool activated)
		{
			mSuccessfulRequest++;
			mLastSuccessfulRequestTime = Now ();
			if (activated && firstActivateTime == 0)
				firstActivateTime = mLastSuccessfulRequestTime;
		}

		public void logFailedRequest ()
		{
			mFailedRequest++;
		}

		// The SDK's request listener.
		public void onRequestStart () => logRequestStart ();

		public void onRequestEnd () => logRequestEnd ();

		public void onRequestSucceed (bool activated) => logSuccessfulRequest (activated);

		public void onRequestFailed () => logFailedRequest ();

		public void saveSate ()
		{
			context.GetSharedPreferences (Preferences, FileCreationMode.Private).Edit ()
				.PutInt ("successful_request", mSuccessfulRequest)
				.PutInt ("failed_request", mFailedRequest)
				.PutLong ("last_successful_request_time", mLastSuccessfulRequestTime)
				.PutLong ("first_activate_time", firstActivateTime)
				.PutLong ("last_request_time", lastReqTime)
				.PutInt ("last_request_latency", lastRequestLatency)
				.Commit ();
		}
	}
}
