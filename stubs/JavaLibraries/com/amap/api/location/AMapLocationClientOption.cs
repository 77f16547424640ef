// Stand-in for the location SDK's AMapLocationClientOption (a Java class): how the client locates
// (its mode) and how often (its interval in ms).
namespace com.amap.api.location
{
	public class AMapLocationClientOption
	{
		// A Java enum: its constants are static fields.
		public sealed class AMapLocationMode
		{
			public static readonly AMapLocationMode Hight_Accuracy = new AMapLocationMode ("Hight_Accuracy");

			readonly string name;

			AMapLocationMode (string name)
			{
				this.name = name;
			}

			public override string ToString () => name;
		}

		AMapLocationMode mode = AMapLocationMode.Hight_Accuracy;
		long interval = 2000;

		public AMapLocationClientOption setLocationMode (AMapLocationMode mode)
		{
			this.mode = mode;
			return this;
		}

		public AMapLocationClientOption setInterval (long interval)
		{
			this.interval = interval;
			return this;
		}

		internal AMapLocationMode Mode => mode;

		internal long Interval => interval;
	}
}
