/*
 * Checks a remote version endpoint in the background and offers an update when the server's
 * version is above the installed one. The constructor starts a thread that downloads JSON, keeps
 * the first item's download link, and compares its version with the package VersionCode. Any
 * exception there is swallowed, so a failed check shows nothing. When the server version is newer,
 * a non-cancelable dialog on the UI thread offers either a store page or an in-app download
 * handled by downLoadApk. VersionResult mirrors the JSON and reads version and link only from the
 * first data item.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace talvario.app.com
{
    public class AppUpdateEx
    {
        string loadUrl;
        MainActivity context;
 
        downLoadApk _downLoadApk;
        internal AppUpdateEx(MainActivity context)
        {
            this.context = context;
            // This callback is process-wide. It replaces any earlier one and applies to every
            // ServicePointManager-based request, accepting a certificate only when there are no
            // policy errors.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((a, e, i, o) => {
                return o == SslPolicyErrors.None;
            });
            // Runs off the UI thread because DownloadString blocks. The empty catch means an
            // offline device or malformed JSON simply skips the prompt.
            new Thread(() =>
            {
                try
                {
                    needUpdate();
                }
                catch
                {

                }
            }).Start();
        }
    

        void needUpdate()
        {
            String url = context.GetString(Resource.String.appVersionUrl);
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("User-agent", "User-Agent: Mozilla/5.0 (iPhone; CPU iPhone OS 10_3_1 like Mac OS X) AppleWebKit/603.1.30 (KHTML, like Gecko) Version/10.0 Mobile/14E304 Safari/602.1");
                String result = client.DownloadString(url);
                VersionResult versionResult=JsonConvert.DeserializeObject<VersionResult>(result);
                // Stored for the positive button, which runs later on the UI thread.
                loadUrl = versionResult.downloadlink;
                // Only a strictly greater server version prompts; equal or lower does nothing.
                // Example: server 12 against installed 11 shows the dialog, server 11 does not.
                if(versionResult.version > curVerion) { 
                    updateConfirm();
                }
            }
        }
        void updateConfirm()
        {
            // AlertDialog must be built on the UI thread, but this method is reached from the
            // check thread.
            context.RunOnUiThread( delegate
            {
                new AlertDialog.Builder(context)
                    .SetTitle("提示")
                    .SetMessage("版本重大更新，请选择下载")
                       .SetNegativeButton("应用市场下载", delegate (object dialog1, DialogClickEventArgs which)
                       {
                           global::Android.Net.Uri uri = global::Android.Net.Uri.Parse("https://sj.qq.com/myapp/detail.htm?apkName=com.milavio.yxw");
                           Intent it = new Intent(Intent.ActionView, uri);
                           // Subscribes before launching so the result with request code 205 is
                           // caught; the handler removes itself when it sees that code.
                           context.ActivityResult += Context_ActivityResult;
                           context.StartActivityForResult(it, 205);
                           (dialog1 as IDialogInterface).Dismiss();
                       })
                       .SetPositiveButton("直接下载", delegate (object dialog1, DialogClickEventArgs which)
                       {
                           // Constructing downLoadApk starts the download at once. The field keeps
                           // it so a later 205 result can be forwarded to it.
                           _downLoadApk = new downLoadApk(context, loadUrl);
                           (dialog1 as IDialogInterface).Dismiss();
                       }).SetCancelable(false)
                    .Show();
            });
        }

        private void Context_ActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            // Only code 205 is handled. Other results pass by and leave the subscription in place.
            if (requestCode == 205) {
                _downLoadApk?.onActivityResult(requestCode, resultCode, intent);
                _downLoadApk = null;
                context.ActivityResult -= Context_ActivityResult;
            }
        }


        int curVerion
        {
            get
            {
                // Read fresh from the package manager on each access.
                return context.PackageManager.GetPackageInfo(context.PackageName, default(PackageInfoFlags)).VersionCode;
            }
        }
    }
    class VersionResult 
    {

        public int returnCode { get; set; }

        public string returnMsg { get; set; }

        /// <summary>
        /// Indexes the first item directly, so a null or empty data list throws; the constructor's
        /// catch absorbs that.
        /// </summary>
        public string downloadlink
        {
            get
            {
                return data[0].downloadlink;
            }
        }
        public int version
        {
            get
            {
                return data[0].version;
            }
        }
        public List<Item> data { get; set; }

        public class Item
        {
            public string platform { get; set; }
            public string versioncode { get; set; }
            public string appdescribe { get; set; }
            public string copyrightname { get; set; }
            public string technologysuppo { get; set; }
            public string officialsite { get; set; }
            public DateTime modified { get; set; }
            public int version { get; set; }
            public string downloadlink { get; set; }
            public string verdes { get; set; }
        }
    }
}
