/*
 * Configures the activity's WebView and attaches two clients that share state only through
 * MainActivity's fields. The WebViewClient answers cached URLs from the cache database and toggles
 * the loading bar, start image and network error image. The WebChromeClient drives the progress
 * bar and handles the page's file inputs, keeping at most one pending page callback in
 * main.uploadMessageAboveL. Both clients are attached before LoadUrl, so the requests of the first
 * page already pass through them.
 */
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
            // 网页缓存数据库(复制、自动更新)
            main.webview.SetWebViewClient(new MyWebViewClient(main) { cacheDB = new CacheDB(main) });
            main.webview.SetWebChromeClient(new MyWebChromeClient(main));
            main.webview.LoadUrl(main.homeUrl());
        }
    }

    class MyWebViewClient : WebViewClient
    {
        MainActivity main;
        /// <summary>
        /// Set by OnReceivedError and reset at each page start; OnPageFinished reads it so that a
        /// failed load keeps the error image showing.
        /// </summary>
        bool error;
        internal CacheDB cacheDB;
        public MyWebViewClient(MainActivity main)
        {
            this.main = main;
        }

        // 启用网页缓存时,缓存数据库中有的网址从数据库返回,其余走网络(不在UI线程)
        public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            // The setting is checked on every request, so switching it takes effect without
            // rebuilding the client.
            if (main.useWebCache())
            {
                // The lookup uses the full URL string; a hit is served with its stored content
                // type and the charset fixed at utf-8.
                Cache cache = cacheDB.find(request.Url.ToString());
                if (cache != null)
                    return new WebResourceResponse(cache.content_type, "utf-8", new System.IO.MemoryStream(cache.content));
            }
            // Cache misses fall through to the base behaviour, which lets the WebView fetch from
            // the network.
            return base.ShouldInterceptRequest(view, request);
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
            // A failed load still hides the loading bar, but the start image and the error image
            // stay.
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
            // The WebView reports progress from 0 to 100, which becomes the bar's value directly.
            main.loadingbar.Progress = newProgress;
            base.OnProgressChanged(view, newProgress);
        }

        // 网页选择文件(<input type="file">): inputChoose 为 true 时从相册选取图片,否则拍照
        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            // 上一次选择没有结果时先取消,否则网页不再响应选择
            if (main.uploadMessageAboveL != null)
            {
                main.uploadMessageAboveL.OnReceiveValue(null);
            }
            // Stored before the picker or camera starts, so that onGetFile can find it when the
            // result comes back.
            main.uploadMessageAboveL = filePathCallback;
            if (main.inputChoose())
            {
                new ChoosePicIntent(main, onGetFile);
            }
            else
            {
                new TakePhotoIntentV2(main, onGetFile);
            }
            // Returning true tells the WebView that the app takes charge of filePathCallback and
            // will call it.
            return true;
        }

        // 图片的Uri交给网页
        void onGetFile(Android.Net.Uri uri)
        {
            // The callback may already have been used or cancelled by a newer chooser, so a late
            // result is ignored.
            if (main.uploadMessageAboveL == null)
            {
                return;
            }
            main.uploadMessageAboveL.OnReceiveValue(new Android.Net.Uri[] { uri });
            // Cleared so that the page receives each chooser's answer only once.
            main.uploadMessageAboveL = null;
        }
    }
}
