// Stand-in for the analytics SDK's ABTest (a Java class): the experiment that this device takes
// part in, as the service last announced it (onExperimentChanged): its name, policy, interval
// and the device's group. One per device.
using Android.Content;
using StandIn;

namespace com.umeng.commonsdk.statistics.noise
{
	public class ABTest
	{
		static readonly object gate = new object ();
		static ABTest instance;

		readonly string device = Device.DataDir;
		bool inTest;
		string testName;
		int testPolicy;
		int testInterval;
		int group = -1;

		public static ABTest getService (Context context)
		{
			lock (gate) {
				if (instance == null || instance.device != Device.DataDir)
					instance = new ABTest ();
				return instance;
			}
		}

		// An experiment is "name|policy|interval": a name, a policy number, an interval in seconds.
		public static bool validate (string experiment)
		{
			var parts = experiment?.Split ('|');
			return parts != null && parts.Length == 3 && parts [0].Length > 0
				&& int.TryParse (parts [1], out var policy) && policy >= 0
				&& int.TryParse (parts [2], out var interval) && interval > 0;
		}

		// The service announces the experiment and this device's group in it; a device outside
		// every group (a negative one), or an experiment not valid, takes no part.
		public void onExperimentChanged (string experiment, int group)
		{
			inTest = validate (experiment) && group >= 0;
			if (!inTest) {
				testName = null;
				testPolicy = testInterval = 0;
				this.group = -1;
				return;
			}
			var parts = experiment.Split ('|');
			testName = parts [0];
			testPolicy = int.Parse (parts [1]);
			testInterval = int.Parse (parts [2]);
			this.group = group;
		}

		public bool isInTest () => inTest;

		public int getGroup () => group;

		public string getGroupInfo () => inTest ? testName + ":" + group : null;

		public string getTestName () => testName;

		public int getTestPolicy () => testPolicy;

		public int getTestInterval () => testInterval;
	}
}
