// Stand-in for the location SDK's AMapLocationListener (a Java interface): what the client calls
// with each fix.
namespace com.amap.api.location
{
	public interface AMapLocationListener
	{
		void onLocationChanged (AMapLocation location);
	}
}
