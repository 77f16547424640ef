// Stand-in for the location SDK's AMapLocation (a Java class): one fix, or the error that came
// instead of it.
namespace com.amap.api.location
{
	public class AMapLocation
	{
		readonly int errorCode;
		readonly string errorInfo;
		readonly double latitude;
		readonly double longitude;

		public AMapLocation (int errorCode, double latitude, double longitude)
		{
			this.errorCode = errorCode;
			errorInfo = errorCode == 0 ? "success" : "location failed, error code " + errorCode;
			if (errorCode == 0) {
				this.latitude = latitude;
				this.longitude = longitude;
			}
		}

		public int getErrorCode () => errorCode;

		public string getErrorInfo () => errorInfo;

		public double getLatitude () => latitude;

		public double getLongitude () => longitude;

		public override string ToString () => errorCode == 0 ? $"{latitude},{longitude}" : $"error {errorCode}: {errorInfo}";
	}
}
