/*
 * Small shared helpers: a latitude and longitude pair, a static release flag, logging methods
 * whose bodies are empty so that calls to them do nothing, and an extension that sets
 * WebSettings.SavePassword.
 */
using Android.Webkit;

namespace talvario.app.com
{
    /// <summary>
    /// 经纬度坐标
    /// </summary>
    public class PointLatLng
    {
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double Lng { get; set; }

        /// <summary>
        /// Takes latitude first, then longitude.
        /// </summary>
        public PointLatLng(double lat, double lng)
        {
            this.Lat = lat;
            this.Lng = lng;
        }
    }
    class MyConfig
    {
        public static bool Release = true;
    }

    class MyLog
    {
        public static void Info(string title, string msg)
        {
        }


        public static void Warn(string title, string msg)
        {
        }
    }

    public static class Global
    {
        public static void setSavePassword(this WebSettings settings, bool va)
        {
            settings.SavePassword = va;
        }
    }
}
