// Stand-in for the analytics SDK's MobclickAgent (a Java class): the session log of the pages the
// user sees, kept in the host's output ("analytics: ...") instead of being sent to a service.
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using StandIn;

namespace com.umeng.analytics
{
	public class MobclickAgent
	{
		sealed class Since
		{
			public DateTime Time;
		}

		// When each context's page was last resumed.
		static readonly ConditionalWeakTable<Context, Since> resumed = new ConditionalWeakTable<Context, Since> ();

		public static void onResume (Context context)
		{
			resumed.AddOrUpdate (context, new Since { Time = DateTime.UtcNow });
			Device.Show ("analytics", "resume " + context.GetType ().FullName);
		}

		public static void onPause (Context context)
		{
			var page = context.GetType ().FullName;
			if (resumed.TryGetValue (context, out var since)) {
				resumed.Remove (context);
				Device.Show ("analytics", $"pause {page} after {(long) (DateTime.UtcNow - since.Time).TotalMilliseconds} ms");
			} else
				Device.Show ("analytics", "pause " + page);
		}
	}
}
