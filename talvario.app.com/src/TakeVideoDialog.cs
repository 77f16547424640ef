using Android.App;
using Android.Content;
using Android.Provider;
using talvario.app.com.cn.telroro.anquanyinhuan;
using System;
using System.IO;

namespace talvario.app.com
{
    /// <summary>
    /// Records a video with the system camera, limited to duration seconds, uploads it and passes
    /// the server result to callback.
    /// </summary>
    public class TakeVideoDialog
    {
        Action<string> callback;
        MainActivity main;
        public TakeVideoDialog(MainActivity context, int duration, Action<string> callback)
        {
            main = context;
            this.callback = callback;
            new MyRequestPermission(main, new string[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage }, () =>
            {
                Intent intent = new Intent(MediaStore.ActionVideoCapture);
                // 录像时长限制(秒)
                intent.PutExtra(MediaStore.ExtraDurationLimit, duration);
                // Request code 207 identifies this capture in the shared ActivityResult event.
                main.ActivityResult += Main_ActivityResult;
                main.StartActivityForResult(intent, 207);
            });
        }

        private void Main_ActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            if (requestCode != 207)
            {
                return;
            }
            main.ActivityResult -= Main_ActivityResult;
            if (resultCode != Result.Ok || intent == null)
            {
                return;
            }
            // The camera app returns the recorded video's content URI.
            var filename = TakePictureDialog.GetPath(main, intent.Data);
            var data = TakePictureDialog.ReadAllBytes(main, intent.Data, filename);
            filename = filename ?? "." + Android.Webkit.MimeTypeMap.Singleton.GetExtensionFromMimeType(main.ContentResolver.GetType(intent.Data));
            using (WebService service = new WebService())
            {
                service.uploadfileCompleted += Service_uploadfileCompleted;
                service.uploadfileAsync(data, Path.GetExtension(filename));
            }
        }

        private void Service_uploadfileCompleted(object sender, uploadfileCompletedEventArgs e)
        {
            // The callback runs only on success, on the UI thread.
            if (e.Error == null)
            {
                main.RunOnUiThread(() => { callback(e.Result); });
            }
        }
    }
}
