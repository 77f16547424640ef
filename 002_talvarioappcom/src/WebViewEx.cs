using Android.Graphics;
using Android.Views;
using Android.Webkit;

namespace talvario.app.com
{
    /// <summary>
    /// Sets up main.webview: JavaScript on, the AndroidJSSDK bridge, the loading bar, the start
    /// image and the network error image, then loads homeUrl.
    /// </summary>
    public class WebViewEx
    {
        MainActivity main;
        public WebViewEx(MainActivity main)
        {
            this.main = main;
            WebSettings settings = main.webview.Settings;
            settings.JavaScriptEnabled = true;
            settings.setSavePassword(false);
            // 页面通过 AndroidJSSDK 调用原生功能
            main.webview.AddJavascriptInterface(new AndroidJSSDK() { main = main }, "AndroidJSSDK");
            main.webview.SetWebViewClient(new MyWebViewClient(main));
            main.webview.SetWebChromeClient(new MyWebChromeClient(main));
            main.webview.LoadUrl(main.homeUrl());
        }
    }

    class MyWebViewClient : WebViewClient
    {
        MainActivity main;
        bool error;
        public MyWebViewClient(MainActivity main)
        {
            this.main = main;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            error = false;
            main.loadingbar.Visibility = ViewStates.Visible;
            base.OnPageStarted(view, url, favicon);
        }

        public override void OnReceivedError(WebView view, [Android.Runtime.GeneratedEnum] ClientError errorCode, string description, string failingUrl)
        {
            // 页面加载失败,显示网络错误图片,点击后重新加载
            error = true;
            main.netError.Visibility = ViewStates.Visible;
            base.OnReceivedError(view, errorCode, description, failingUrl);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            main.loadingbar.Visibility = ViewStates.Gone;
            if (!error)
            {
                // 页面加载成功后隐藏启动图和网络错误图片
                main.startImg.Visibility = ViewStates.Gone;
                main.netError.Visibility = ViewStates.Gone;
            }
            base.OnPageFinished(view, url);
        }
    }

    class MyWebChromeClient : WebChromeClient
    {
        MainActivity main;
        public MyWebChromeClient(MainActivity main)
        {
            this.main = main;
        }

        public override void OnProgressChanged(WebView view, int newProgress)
        {
            main.loadingbar.Progress = newProgress;
            base.OnProgressChanged(view, newProgress);
        }
    }
}
