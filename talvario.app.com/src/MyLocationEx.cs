/*
 * Starts AMap location updates once the location permissions are granted, stores each successful
 * fix in the "gpsdb" preferences and pushes the stored position to the page in main.webview
 * through a javascript: URL. init only saves the activity and asks for permissions; onpermission
 * runs later as the permission callback, creates the client and sends the stored or default
 * position at once, so the page has a value before the first fix. Each fix goes through
 * Client_Location, which writes the preferences and then calls setLocationFromApp, so the page
 * always gets the position read back from storage.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Widget;
using Com.Amap.Api.Location;
using Java.Lang;

namespace talvario.app.com
{
    public class MyLocationEx   :  Java.Lang.Object  
    {
        private AMapLocationClient client;
        private MainActivity main;


        public void init(MainActivity context)
        {
            main = context;

            new MyRequestPermission(context,
              new string[] {
                    "android.permission.ACCESS_FINE_LOCATION"
                    ,"android.permission.ACCESS_NETWORK_STATE"
                    ,"android.permission.ACCESS_WIFI_STATE"
                    ,"android.permission.ACCESS_COARSE_LOCATION"
                    ,"android.permission.CHANGE_WIFI_STATE"
              }
            , onpermission);
        }

        private void onpermission()
        {
            AMapLocationClientOption mLocationOption = new AMapLocationClientOption();
            mLocationOption.SetLocationMode(AMapLocationClientOption.AMapLocationMode.HightAccuracy);
            // The interval is in milliseconds, so a fix is requested every 2 seconds.
            mLocationOption.SetInterval(2000);

            client = new AMapLocationClient(main);
            client.SetLocationOption(mLocationOption);
            client.Location += Client_Location;
            client.StartLocation();



            setLocationFromApp();
        }

        /// <summary>
        /// 页面关闭时销毁定位客户端,不再定位
        /// </summary>
        public void destroy()
        {
            // client is still null if destroy runs before the permissions were granted.
            client?.OnDestroy();
        }

        private void setLocationFromApp()
        {

            using (var sp = main.GetSharedPreferences("gpsdb", FileCreationMode.Private))
            {
                // When the key is absent, a fresh GUID is used for this call only; this class
                // never writes deviceID.
                string deviceID = sp.GetString("deviceID", System.Guid.NewGuid().ToString());
                // Falls back to fixed default coordinates until a first fix has been stored.
                float lat = sp.GetFloat("Latitude", 22.514595f);
                float lng = sp.GetFloat("Longitude", 114.06371f);
                // Longitude goes before latitude. The typeof guard avoids a script error when the
                // page has no setLocationFromApp. The numbers keep a decimal point whatever the locale.
                string script = string.Format(System.Globalization.CultureInfo.InvariantCulture, "javascript:if(typeof(setLocationFromApp)=='function')  setLocationFromApp('android',true,{0},{1},'{2}')", lng, lat, deviceID);
                main.webview.LoadUrl(script);
            }
        }

        private void Client_Location(object  sender, AMapLocationEventArgs e)
        {
            var  loc = e.P0;
            if (loc != null)
            {
                if (loc.ErrorCode == 0)
                {

                    PointLatLng latlng = new PointLatLng(loc.Latitude, loc.Longitude);
                    using (var editor = main.GetSharedPreferences("gpsdb", FileCreationMode.Private).Edit())
                    {
                        // The cast to float keeps about seven significant digits, so a longitude
                        // near 114 is stored to roughly five decimal places.
                        editor.PutFloat("Latitude", (float)latlng.Lat);
                        editor.PutFloat("Longitude", (float)latlng.Lng);
                        editor.Commit();
                    }

                    setLocationFromApp();
                }
                else
                {
                    Log.Error("AmapError", "location Error, ErrCode:" + loc.ErrorCode + ", errInfo:" + loc.ErrorInfo);
                    // Only error code 4 shows a message to the user; other errors are just logged.
                    // The toast is posted through RunOnUiThread so that it is shown from the UI
                    // thread.
                    if (loc.ErrorCode == 4)
                    {
                        main.RunOnUiThread(() =>
                        {
                            Toast.MakeText(main, "您的网络存在问题,请检查网络后，重新启动", ToastLength.Long).Show();
                        });
                    }
                 
                }
            }
        }
    }
}
