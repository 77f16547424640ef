/*
 * Lets the user pick an audio file with the system picker after the storage permissions are
 * granted, uploads its bytes through WebService and hands the returned string to the callback on
 * the UI thread. The picker is started with request code 206, and Main_ActivityResult is attached
 * to main.ActivityResult and detaches itself when that code comes back, so one pick leads to at
 * most one upload.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Provider;
using Android.Webkit;
using talvario.app.com.cn.telroro.anquanyinhuan;
using System;
using System.IO;
using System.Linq;

namespace talvario.app.com
{
    public class TakeMp3Dialog 
    {
        Action<string> callback;
        MainActivity main;
        public TakeMp3Dialog(MainActivity context, Action<string> callback)
        {
 
            main = context;
            this.callback = callback;
            new MyRequestPermission(main, new string[] { "android.permission.WRITE_EXTERNAL_STORAGE", "android.permission.READ_EXTERNAL_STORAGE" }, () =>
            {
                Intent intent = new Intent(Intent.ActionGetContent);
                intent.SetType("audio/*");
                main.StartActivityForResult(intent, 206);
                main.ActivityResult += Main_ActivityResult;

            });

        }

        private void Main_ActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            // Results with other request codes are ignored; the handler stays attached until 206
            // arrives, whether the pick succeeded or was cancelled.
            if (requestCode == 206)
            {
                main.ActivityResult -= Main_ActivityResult;
                {

                    if (resultCode == Result.Ok && intent != null)
                    {
                        Android.Net.Uri aUri = intent.Data;
                        // Resolves the content URI to a file path through the Data column. The
                        // file is then read directly from that path; a document or cloud provider
                        // has no path, so its content is read through the URI, named by its type.
                        ICursor aCursor = main.ContentResolver.Query(aUri, new string[] { MediaStore.Files.FileColumns.Data }, null, null, null);
                        if (aCursor.MoveToFirst())
                        {
                            int columnIndex = aCursor.GetColumnIndex(MediaStore.Files.FileColumns.Data.ToString());
                            var filename = columnIndex < 0 ? null : aCursor.GetString(columnIndex);
                            var data = TakePictureDialog.ReadAllBytes(main, aUri, filename);
                            // Without a path the name is only the extension from the MIME type;
                            // for example audio/mpeg gives ".mp3".
                            filename = filename ?? "." + MimeTypeMap.Singleton.GetExtensionFromMimeType(main.ContentResolver.GetType(aUri));
                            using (WebService service = new WebService())
                            {

                                service.uploadfileCompleted += Service_uploadfileCompleted;
                                // The last dot-separated part becomes the extension, so both
                                // "/music/a.b.mp3" and ".mp3" send ".mp3".
                                service.uploadfileAsync(data, "." + filename.Split('.').Last());
                            }
                        }
                        aCursor.Close();
                    }
                }
            }
        }

        private void Service_uploadfileCompleted(object sender, uploadfileCompletedEventArgs e)
        {
            // On an upload error the callback is not called.
            if (e.Error == null)
            {
                main.RunOnUiThread(() => { callback(e.Result); });
            }
        }
    }
}
