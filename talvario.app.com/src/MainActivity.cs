/*
 * Hosts the app's WebView screen and wires its helpers in a fixed order in OnCreate. The layout
 * comes first, then platform init, the network check, WebView setup, location, permissions and the
 * update check. OnActivityResult and OnRequestPermissionsResult are relayed through public events,
 * which the picture, update and download helpers subscribe to and filter by request code. Back
 * steps through page history until the URL ends in home, then needs two presses within two seconds
 * to exit. Key tracking decides whether leaving shows a background toast.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using System;
using System.Net.Http;
using Xamarin.Essentials;
using Android;
using Android.Content;
using Android.Provider;
using Java.IO;
using Android.Net;
using Java.Lang;
using Android.Graphics;
using static Android.Graphics.Bitmap;
using Android.Database;
using System.Linq;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Content.PM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using File = Java.IO.File;
using Android.Text;
using Android.Preferences;
namespace talvario.app.com
{
    [Activity(Label = "@string/app_name", MainLauncher = true,Icon = "@drawable/logo")]
    public class MainActivity : AppCompatActivity
    {
        WebViewEx webviewex;
     public   ProgressBar loadingbar;
        MyLocationEx myLocation;
        AppUpdateEx appUpdateEx;

        /// <summary>
        /// True means the next exit press is the first of a pair; tryExit toggles it.
        /// </summary>
        internal bool isfirt = true;
        /// <summary>
        /// Cleared by the first press of Back or Home, so OnPause skips its toast when leaving that
        /// way.
        /// </summary>
        internal bool needAlarm = true;
        public ImageView netError;
        public WebView webview;
        public ImageView startImg;
    
        public string mCurrentPhotoPath;
        public IValueCallback uploadMessage;
        public IValueCallback uploadMessageAboveL;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // initUI sets the content view that initNetError's FindViewById needs, and it fills
            // the view fields other helpers read through this activity.
            initUI();
            Platform.Init(this, savedInstanceState);
            initRunTime();
            initNetError();
            initWebView();
            initLocation();
            initPermission();
            initAppUpdate();
        }

        void initRunTime()
        {
            // Android 5.1 and below only get a warning; startup continues.
            if (Build.VERSION.SdkInt <= BuildVersionCodes.LollipopMr1)
            {
                ToastUtils.show(this, "当前Android版本太低，请先升级后再使用");
            }
        }
        void initUI()
        {
            SetContentView(Resource.Layout.activity_maintab);
            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait ;
            webview = FindViewById(Resource.Id.webView1) as WebView;
            startImg = FindViewById(Resource.Id.startImg) as ImageView;
            loadingbar = FindViewById(Resource.Id.loadingbar) as ProgressBar;
        }

        void initWebView()
        {
            webviewex = new WebViewEx(this);
        }
        void initLocation()
        {
            if (AppSettingHelper.useGps(this))
            {
                myLocation = new MyLocationEx();
                myLocation.init(this);
            }
          
        }
        void initPermission()
        {
        }
        void initAppUpdate()
        {
            if (!AppSettingHelper.AppAutoUpdate(this))
                return;
            appUpdateEx =new AppUpdateEx(this);
        }
        void initNetError()
        {
            ConnectivityManager cnManager = GetSystemService("connectivity") as ConnectivityManager;
            // Counts the networks reporting connected. Zero shows a warning toast, but setup still
            // continues.
            if(cnManager.GetAllNetworks().Count(p=>{
               return cnManager.GetNetworkInfo(p).IsConnected;
            })==0)
            {
                Toast.MakeText(this, "您的网络信号弱,请检查网络后，重新启动", ToastLength.Long).Show();
            }
                netError = FindViewById(Resource.Id.netError) as ImageView;
            // Tapping the error image reloads the current page.
            netError.Click += (o, e) => { webview.Reload(); };
        }

        public event Action<int, string[], Permission[]> RequestPermissionsResult;

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
            // Subscribers run before the base handling, and each one filters by its own request
            // code.
            RequestPermissionsResult?.Invoke(requestCode, permissions, grantResults);
           base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        public event Action<int, Result, Intent> ActivityResult;

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            ActivityResult?.Invoke(requestCode, resultCode, data);
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override void OnBackPressed()
        {
            // Only a URL ending in home counts as the start page. Anywhere else, Back runs
            // history.back in the page instead of leaving.
            if(!webview.Url.EndsWith("home"))
            {
                webview.LoadUrl("javascript:window.history.back()");
            }else
            {
                tryExit();
            }
         
        }
     
        protected override void OnStop()
        {
            //退出应用时如果网址还在跳转(如定位)则执行停止
            webview.LoadUrl("javascript:appexit();console.log('appexit');");
            base.OnStop();
        }
        DateTime start;
        internal void tryExit()
        {

            // Example: a press at 0 s shows the toast and clears isfirt. A press at 1.5 s is under
            // 2000 ms, so the page gets appexit and the activity finishes. A press at 3 s instead
            // resets isfirt, so the press after that only shows the toast again.
            if (isfirt)
            {
                ToastUtils.show(this, "再按一次退出程序！");
                isfirt = false;
            }
            else
            {
                if ((DateTime.Now - start).TotalMilliseconds < 2000)
                {

                    webview.LoadUrl("javascript:appexit()");
                    Finish();
                }
                else
                {
                    isfirt = true;
                }
            }
            // Recorded on every call, so the two-second window is measured from the previous
            // press.
            start = DateTime.Now;
        }
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {

            if (keyCode == Keycode.Home || keyCode == Keycode.Back)
            {
                // A held key reports a nonzero repeat count and keeps the toast on; only the first
                // press turns it off.
                needAlarm = e.RepeatCount != 0;
            }
            else
            {
                needAlarm = true;
            }

            return base.OnKeyDown(keyCode, e);
        }

        protected override void OnDestroy()
        {
            myLocation?.destroy();
            base.OnDestroy();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Paired with the call in OnPause for the analytics library's session tracking.
            Com.Umeng.Analytics.MobclickAgent.OnResume(this);
        }
        protected override void OnPause()
        {
            // Shown whenever the last key event was not a first Back or Home press, for example
            // when another app takes the foreground.
            if (needAlarm)
            {
                Toast.MakeText(ApplicationContext, "应用即将转入转入后台", ToastLength.Short).Show();
            }
            Com.Umeng.Analytics.MobclickAgent.OnPause(this);
            base.OnPause();
        } 
    }
}
