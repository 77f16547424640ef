/*
 * Downloads an APK into the app's external Downloads folder under a progress dialog, then starts
 * the system installer. The constructor creates the dialog and starts a worker thread. The worker
 * streams the file in 1 KB chunks, updates the progress, and stops early once the dialog's cancel
 * button sets the shared cancelled flag. On success, from Android 8.0 on, it checks whether the
 * app may install packages. If not, it sends the user to the unknown-sources settings with request
 * code 200 and installs when that screen returns OK.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Webkit;
using Android.Widget;
using Java.IO;
using talvario.app.com;
using System;
using System.Net;
using Environment = Android.OS.Environment;

namespace talvario.app.com
{
    class downLoadApk
    {
        MainActivity context;
        string url;
        System.Threading.Thread downloadThread;
        bool cancelled;
        public downLoadApk(MainActivity context,string url)
        {
            this.context = context;
            this.url = url;
            // RunOnUiThread runs the action at once when already on the UI thread, as from the
            // update dialog's button, so the dialog exists before the worker starts.
            context.RunOnUiThread(()=> { initProgressDialog(); });
            startDownload();
        }
        /// <summary>
        /// Byte counts written by the worker and used for the progress percentage.
        /// </summary>
        long totalLen;
        long completedLen;
       Android.App.ProgressDialog progressDialog;
        private void initProgressDialog()
        {
            progressDialog = new Android.App.ProgressDialog(context);
            progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            progressDialog.SetCancelable(true);
            progressDialog.SetCanceledOnTouchOutside(false);
            progressDialog.SetTitle("正在下载升级包");
            progressDialog.Max = 100;
            // After this, the worker returns false, so its completion callback shows the failure
            // toast and dismisses the dialog.
            progressDialog.SetButton((int)DialogButtonType.Negative, "取消", (sender, e) => {
                // 网络读取不会被中断,下载线程读到取消后停止,不再安装
                cancelled = true;
                downloadThread.Interrupt();
                (sender as IDialogInterface).Dismiss();
            });
            progressDialog.Show();

        }
        void startDownload()
        {
            downloadThread=new System.Threading.Thread(()=> {
               bool result= download();
                // The outcome is shown on the UI thread; the install check runs before the dialog
                // is dismissed.
                context.RunOnUiThread(()=> {
                    if (result)
                    {
                        ToastUtils.show(context,"下载成功!");
                        checkInstallApk();
                        progressDialog.Dismiss();
                    }else
                    {
                        ToastUtils.show(context, "下载失败!");
                        progressDialog.Dismiss();
                    }
                });
            });
            downloadThread.Start();
        }
        bool download()
        {
            bool result = false;
            try
            {
               
                using (WebClient client = new WebClient())
                {
                    client.Headers.Add("User-agent", "User-Agent: Mozilla/5.0 (iPhone; CPU iPhone OS 10_3_1 like Mac OS X) AppleWebKit/603.1.30 (KHTML, like Gecko) Version/10.0 Mobile/14E304 Safari/602.1");
                    // A fixed file name, so each download overwrites the previous one; installApk
                    // builds the same path.
                    var appLocalPath = context.GetExternalFilesDir(Environment.DirectoryDownloads).Path + "/jtzs.apk";
                    using (var outstream = client.OpenRead(url))
                    {
                        // Content-Length sets the progress denominator. When the header is absent
                        // or not a number, a fixed fallback length is used.
                        totalLen = long.TryParse(client.ResponseHeaders[HttpResponseHeader.ContentLength], out long length) ? length : 12582912;
                        using (var file = System.IO.File.Create(appLocalPath))
                        {


                            var bytes = new byte[1024];
                            var len = 0;
                            completedLen = 0;
                            // The flag is tested before each read, so a chunk already in flight
                            // when cancel is pressed is still written, and then the loop ends.
                            while (!cancelled && (len = outstream.Read(bytes, 0, 1024)) > 0)
                            {
                                completedLen += len;
                                file.Write(bytes, 0, len);
                                // Percent of the expected length, set from the worker thread.
                                // Example: 2,000,000 of 8,000,000 bytes gives 25.
                                progressDialog.Progress = (int)(completedLen * 100 / totalLen);
                            }
                        }
                        // A cancelled download returns false, though the partial file remains on
                        // disk.
                        result = !cancelled;
                    }
                }

            }
            catch
            {
                result = false;
            }
            return result;

        }
        void checkInstallApk()
        {
            // CanRequestPackageInstalls exists from Android 8.0; older versions install directly.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {

                if (context.PackageManager.CanRequestPackageInstalls() == false)
                {
                    //9.0需要用户手动打开该手机允许 本应用未知来源的权限，否则无法安装app
                    toInstallPermissionSettingIntent();
                }
                else
                {
                    installApk();
                }
            }
            else
            {
                installApk();
            }

        }
        void toInstallPermissionSettingIntent()
        {
            Android.Net.Uri packageURI = Android.Net.Uri.Parse("package:" + context.PackageName);
            Intent intent = new Intent();
            intent.SetData(packageURI);
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                intent.SetAction("android.settings.MANAGE_UNKNOWN_APP_SOURCES");
            }
            else
            {
                intent.SetAction("android.settings.SECURITY_SETTINGS");
            }

            // The result for code 200 is filtered in onActivityResult, which also unsubscribes.
            context.StartActivityForResult(intent, 200);
            context.ActivityResult += onActivityResult;
            Toast.MakeText(context, "请打开未知应用安装权限",ToastLength.Short).Show();
        }
        /// <summary>
        /// AppUpdateEx also forwards request 205 here; only 200 is acted on.
        /// </summary>
        internal  void onActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent intent)
        {
            if (requestCode == 200)
            {
                context.ActivityResult -= onActivityResult;
                // If the user returns without OK, nothing installs and no further prompt follows.
                if (resultCode == Result.Ok)
                {
                    installApk();
                }
            }
        }
        void installApk()
        {
            var intent = new Intent(Intent.ActionView);

            intent.AddFlags(ActivityFlags.NewTask);
            intent.AddFlags(ActivityFlags.GrantPersistableUriPermission);
            File file = new File(context.GetExternalFilesDir(Environment.DirectoryDownloads).Path, "jtzs.apk");
            // Before Android 7.0 a file URI can be handed to the installer. From 7.0 on, a file
            // URI shared with another app throws, so a FileProvider content URI with read
            // permission is used.
            if (Build.VERSION.SdkInt < BuildVersionCodes.N)
            {
                intent.SetDataAndType(Android.Net.Uri.FromFile(file),"application/vnd.android.package-archive");
            }
            else
            {
                // The authority must match a FileProvider declared by the app, or GetUriForFile
                // throws.
                var apkUri = FileProvider.GetUriForFile(context, "com.milavio.modulemain.myprovider", file);
                intent.SetDataAndType(apkUri, "application/vnd.android.package-archive");
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            }
            context.StartActivity(intent);
        }
    }
}
