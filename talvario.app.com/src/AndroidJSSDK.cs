/*
 * Exposes a few native actions to the page in the WebView and reads app switches from string
 * resources. AndroidJSSDK's exported methods are called from JavaScript. Each capture method moves
 * to the UI thread, opens a capture dialog, and reports the resulting URL back by running a
 * callback on the page's appsdk object. AppSettingHelper adds Context extension methods that fetch
 * a string resource and treat only the exact text "true" as enabled. One of those flags is cached
 * after its first read.
 */
using Android.Content;
using Android.Media;
using Android.Net;
using Android.Provider;
using Android.Webkit;
using Java.Interop;
using Java.IO;
using System;
using System.Text;
using Xamarin.Essentials;
namespace talvario.app.com
{
    /// <summary>
    /// main must be assigned before the page calls anything, because every method dereferences it
    /// and no constructor sets it.
    /// </summary>
    public class AndroidJSSDK:Java.Lang.Object
    {
        public MainActivity main;
        /// <summary>
        /// Export gives the Java-visible name and JavascriptInterface makes the method callable
        /// from page script; a method needs both to be reachable from the page.
        /// </summary>
        [Export("takeMp3")]
        [JavascriptInterface]
        public void takeMp3(int duration)
        {
            // JavaScript interface calls arrive on a WebView background thread, but dialogs and
            // EvaluateJavascript must run on the UI thread.
            main.RunOnUiThread(() => {
                new TakeMp3Dialog(main, url => {
                    // The URL is placed inside single quotes in an object literal, so the page's
                    // ontakedMp3 handler receives it as the url property.
                    main.webview.EvaluateJavascript("appsdk.ontakedMp3( {url:'" + url + "'})", null);
                });
            });
        }
        [Export("takeVideo")]
        [JavascriptInterface]
        public void takeVideo(int duration)
        {
            main.RunOnUiThread(() => {
                // Unlike the audio and picture calls, this one passes the requested duration on to
                // its dialog.
                new TakeVideoDialog(main, duration, url => {
                    main.webview.EvaluateJavascript("appsdk.ontakedVideo( {url:'" + url + "'})", null);
                });
            });
        }
        [Export("takePicture")]
        [JavascriptInterface]
        public void takePicture()
        {
            main.RunOnUiThread(() => {
                new TakePictureDialog(main, url => {
                    main.webview.EvaluateJavascript("appsdk.ontakedPicture( {url:'" + url + "'})", null);
                });
            });
        }
        [Export("exit")]
        [JavascriptInterface]
        public void exit()
        {
            // Finishing the activity leads through OnStop, which asks the page to run appexit.
            main.Finish();
        }
    }
    public static class AppSettingHelper
    {
        /// <summary>
        /// Every getter below goes through this lookup by resource id.
        /// </summary>
        public static String AppSetting(this Context context,int key)
        {
            return context.GetString (key);
        }
        public static Boolean useGps(this Context context)
        {
            // The comparison is exact and case-sensitive, so "True" or " true" reads as false.
            return AppSetting(context, Resource.String.useGps) == "true";
        }
        /// <summary>
        /// Null until the first call. Because the field is static, the first answer is reused for
        /// the rest of the process, whichever context asks.
        /// </summary>
        static bool? _useWebCache;
        public static Boolean useWebCache(this Context context)
        {
            if(_useWebCache == null)
            {
                _useWebCache = AppSetting(context, Resource.String.useWebCache) == "true";
            }
            return _useWebCache.Value;
        }
        public static Boolean cacheAutoUpdate(this Context context)
        {
            return AppSetting(context, Resource.String.cacheAutoUpdate) == "true";
        }
        public static Boolean AppAutoUpdate(this Context context)
        {
            return AppSetting(context, Resource.String.AppAutoUpdate) == "true";
        }
        public static Boolean useUMeng(this Context context)
        {
            return AppSetting(context, Resource.String.useUMeng) == "true";
        }

        public static Boolean copyCacheDB(this Context context)
        {
            return AppSetting(context, Resource.String.copyCacheDB) == "true";
        }
        public static Boolean inputChoose(this Context context)
        {
            return AppSetting(context, Resource.String.inputChoose) == "true";
        }


        /// <summary>
        /// The string getters return the raw resource text unchecked.
        /// </summary>
        public static String app_name(this Context context)
        {
            return AppSetting(context, Resource.String.app_name);
        }

        public static String homeUrl(this Context context)
        {
            return AppSetting(context, Resource.String.homeUrl);
        }

        public static String cacheVersionUrl(this Context context)
        {
            return AppSetting(context, Resource.String.cacheVersionUrl);
        }
        public static String cacheDBUrl(this Context context)
        {
            return AppSetting(context, Resource.String.cacheDBUrl);
        }

        public static String appVersionUrl(this Context context)
        {
            return AppSetting(context, Resource.String.appVersionUrl);
        }
    }
}
