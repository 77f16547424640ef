/*
 * Lets the user pick a picture from the camera or the photo library and uploads it through
 * WebService. The constructor first asks for camera and storage permissions, and the source dialog
 * is shown from that request's callback. The camera path listens on main.ActivityResult and starts
 * a capture into tempFile under request code 204; the handler removes itself when that code comes
 * back. The library path turns the picked Uri into a path or a stream with the static helpers.
 * Every upload is sent as ".jpeg", shows a size toast, and on success hands the service's result
 * string to callback.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Net;
using Android.OS;
using Android.Provider;
using Com.Rmondjone.Camera;
using talvario.app.com.cn.telroro.anquanyinhuan;
using System;
using System.IO;

namespace talvario.app.com
{
    class TakePictureDialog
    {
        public MainActivity main;
        Action<string> callback;
        /// <summary>
        /// Built on first use and then kept, so each capture by this instance writes to the same
        /// file. The name is the current tick count plus ".jpeg", placed in the external storage
        /// root; the root is created if it is missing.
        /// </summary>
        Java.IO.File tempFile
        {
            get
            {
                if (filename_ == null)
                {
                    var filename = DateTime.Now.Ticks.ToString() + ".jpeg";
                    var sdDir = global::Android.OS.Environment.ExternalStorageDirectory;
                    filename_ = new Java.IO.File(sdDir, filename);
                    if (!sdDir.Exists())
                    {
                        sdDir.Mkdirs();
                    }
                }

                return filename_;
            }
        }
        private Java.IO.File filename_;

        private Android.Widget.Toast mToast;


        public TakePictureDialog(MainActivity main, Action<string> callback)
        {
            this.main = main;
            this.callback = callback;

            // The constructor itself shows nothing. Choose runs only from the callback given to
            // MyRequestPermission, so whether the dialog ever appears depends on that class.
            new MyRequestPermission(main, new string[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage }, () =>
              {
                  Choose();
              });
        }



        void fromCamer()
        {
            var intent = new Intent(Android.Provider.MediaStore.ActionImageCapture);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                ContentValues values = new ContentValues(1);
                values.Put(MediaStore.Images.Media.InterfaceConsts.Data, tempFile.AbsolutePath);
                global::Android.Net.Uri uri = main.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
                intent.PutExtra(MediaStore.ExtraOutput, uri);
            }
            else
            {
                var uri = global::Android.Net.Uri.FromFile(tempFile);
                intent.PutExtra(MediaStore.ExtraOutput, uri);
            }

            // The handler is attached before the activity starts so the result cannot arrive
            // unheard. Each call adds one more subscription, which the handler removes only when
            // code 204 comes back.
            main.ActivityResult += Main_ActivityResult;
            main.StartActivityForResult(intent, 204);
          
        }

        void fromCamerV2()
        {
            var intent = new Intent(main, typeof(CameraActivity));
            main.ActivityResult += OnTakePhotoIntentV2;
            main.StartActivityForResult(intent, 208);


        }
        void Choose()
        {
            var builder = new AlertDialog.Builder(main);
            builder.SetTitle("请选择图片来源");
            string[] items = { "相机", "相册", "取消" };
            // The list's indices match the items array: 0 is the camera and 1 is the library.
            // Index 2, the last item, matches neither branch, so picking it only closes the
            // dialog.
            builder.SetItems(items, (sender, e) =>
             {
                 if (e.Which == 0)
                 {
                     fromCamer();

                 }
                 if (e.Which == 1)
                 {
                     fromPhotoLibary();
                 }

             });
            builder.Show();

        }
        void fromPhotoLibary()
        {
            new ChoosePicIntent(main, (pathForInput) =>
            {
                using (var service = new WebService())
                {
                    // GetPath may give null for Uris it cannot map, for example newer download ids
                    // or non-primary volumes. ReadAllBytes then reads the Uri's content stream
                    // instead of a file.
                    var filepath = GetPath(main, pathForInput);

                    byte[] bytes = ReadAllBytes(main, pathForInput, filepath);
                    main.RunOnUiThread(() =>
                    {
                        // The size uses integer division by 1024: 153,600 bytes shows 150K, and
                        // anything under 1024 bytes shows 0K.
                        mToast = Android.Widget.Toast.MakeText(main, $"正在上传图片,大小({bytes.Length / 1024}K)", Android.Widget.ToastLength.Long);
                        mToast.Show();
                    });
                    service.uploadfileCompleted += Service_uploadfileCompleted;

                    // The extension is always ".jpeg", whatever the picked file really is.
                    service.uploadfileAsync(bytes, ".jpeg");
                }
            });
        }

        /// <summary>
        /// Results with another request code are ignored and the handler stays attached. On 204 it
        /// detaches before checking the result, so a canceled capture also detaches it. Only
        /// Result.Ok goes on to compress tempFile with BitmapEx.CompressToByte and upload it.
        /// </summary>
        void Main_ActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != 204)
            {
                return;
            }
            main.ActivityResult -= Main_ActivityResult;
            
            if (resultCode != Result.Ok)
            {
                return;
            }

            using (var service = new WebService())
            {
                var bytes = BitmapEx.CompressToByte(tempFile.AbsolutePath);

                main.RunOnUiThread(() =>
             {
                 mToast = Android.Widget.Toast.MakeText(main, $"正在上传图片,大小({bytes.Length / 1024}K)", Android.Widget.ToastLength.Long);
                 mToast.Show();
             });
                service.uploadfileCompleted += Service_uploadfileCompleted;

                service.uploadfileAsync(bytes, ".jpeg");
            }
        }


        /// <summary>
        /// Same steps as the 204 handler, but for request code 208. The image path comes from the
        /// "imagePath" extra of the returned intent instead of tempFile.
        /// </summary>
        void OnTakePhotoIntentV2(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode != 208)
            {
                return;
            }
            main.ActivityResult -= OnTakePhotoIntentV2;

            if (resultCode != Result.Ok)
            {
                return;
            }

            using (var service = new WebService())
            {
                var path = data.GetStringExtra("imagePath");

                var bytes = BitmapEx.CompressToByte(path);

                main.RunOnUiThread(() =>
                {
                    mToast = Android.Widget.Toast.MakeText(main, $"正在上传图片,大小({bytes.Length / 1024}K)", Android.Widget.ToastLength.Long);
                    mToast.Show();
                });
                service.uploadfileCompleted += Service_uploadfileCompleted;

                service.uploadfileAsync(bytes, ".jpeg");
            }
        }

        /// <summary>
        /// mToast is the toast of the latest upload. It is canceled on the UI thread whether or not
        /// the upload failed. callback runs only when Error is null, so a failed upload ends
        /// silently.
        /// </summary>
        private void Service_uploadfileCompleted(object sender, uploadfileCompletedEventArgs e)
        {
            main.RunOnUiThread(() =>
            {
                mToast.Cancel();
            });

            if (e.Error == null)
                callback(e.Result);
        }

        /// <summary>
        /// 根据Uri获取图片绝对路径，解决Android4.4以上版本Uri转换
        /// </summary>
        /// <param name="context"></param>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string GetPath(Context context, global::Android.Net.Uri uri)
        {
            // Document Uris, from KitKat on, are dispatched by their authority. Any branch that
            // finds nothing falls through to the final return null.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat && DocumentsContract.IsDocumentUri(context, uri))
            {
                if (isExternalStorageDocument(uri))
                {
                    // A document id looks like "primary:DCIM/a.jpg". Type "primary" gives the
                    // external storage root + "/DCIM/a.jpg". Any other volume name matches no
                    // return here and ends at null.
                    String[] docId = DocumentsContract.GetDocumentId(uri).Split(':');
                    string type = docId[0];
                    if (("primary".Equals(type.ToLower())))
                    {
                        return Android.OS.Environment.ExternalStorageDirectory + "/" + docId[1];
                    }
                }
                else if (isDownloadsDocument(uri))
                {
                    String id = DocumentsContract.GetDocumentId(uri);
                    // 新版本的下载文档id不是数字(如 msf:12),没有路径
                    if (!long.TryParse(id, out long downloadId))
                    {
                        return null;
                    }
                    global::Android.Net.Uri contentUri = ContentUris.WithAppendedId(
                            global::Android.Net.Uri.Parse("content://downloads/public_downloads"), downloadId);
                    return getDataColumn(context, contentUri, null, null);
                }
                else if (isMediaDocument(uri))
                {
                    // An id such as "image:17" selects the Images table and queries _id=17. A type
                    // other than image, video or audio leaves contentUri null when it is passed on
                    // to the query.
                    String[] docId = DocumentsContract.GetDocumentId(uri).Split(':');
                    string type = docId[0];
                    global::Android.Net.Uri contentUri = null;
                    if ("image".Equals(type))
                    {
                        contentUri = MediaStore.Images.Media.ExternalContentUri;
                    }
                    else if ("video".Equals(type))
                    {
                        contentUri = MediaStore.Video.Media.ExternalContentUri;
                    }
                    else if ("audio".Equals(type))
                    {
                        contentUri = MediaStore.Audio.Media.ExternalContentUri;
                    }
                    string selection = "_id=?";
                    String[] selectionArgs = new String[] { docId[1] };
                    return getDataColumn(context, contentUri, selection, selectionArgs);


                }
            }
            else if ("content".Equals(uri.Scheme.ToLower()))
            {
                // For this authority, the last path segment is returned as the path without any
                // query.
                if (isGooglePhotosUri(uri))
                {
                    return uri.LastPathSegment;
                }
                return getDataColumn(context, uri, null, null);
            }
            else if ("file".Equals(uri.Scheme.ToLower()))
            {
                return uri.Path;
            }
            return null;
        }
        /// <summary>
        /// 读取文件,没有文件路径时读取Uri的内容
        /// </summary>
        public static byte[] ReadAllBytes(Context context, global::Android.Net.Uri uri, string path)
        {
            // A known path wins. The Uri is opened only when path is null.
            if (path != null)
            {
                return File.ReadAllBytes(path);
            }
            using (var stream = context.ContentResolver.OpenInputStream(uri))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="context"></param>
        /// <param name="uri"></param>
        /// <param name="selection"></param>
        /// <param name="selectionArgs"></param>
        /// <returns></returns>
        public static string getDataColumn(Android.Content.Context context,
          global::Android.Net.Uri uri, string selection,
                string[] selectionArgs)
        {
            // Only the _data column of the first row is read. With no cursor or no rows the result
            // is null. GetColumnIndexOrThrow throws if the provider lacks the column. The finally
            // block closes the cursor on a return and on an exception alike.
            ICursor cursor = null;
            string column = "_data";
            string[] projection = { column };
            try
            {
                cursor = context.ContentResolver.Query(uri, projection,
                          selection, selectionArgs, null);
                if ((cursor != null) && cursor.MoveToFirst())
                {
                    int index = cursor.GetColumnIndexOrThrow(column);

                    return cursor.GetString(index);
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Close();
                }
            }
            return null;
        }


        public static bool isExternalStorageDocument(global::Android.Net.Uri uri)
        {
            // The literal is the receiver, so a Uri with a null Authority gives false instead of
            // throwing; the three checks below work the same way.
            return "com.android.externalstorage.documents".Equals(uri.Authority);
        }

        public static bool isDownloadsDocument(global::Android.Net.Uri uri)
        {
            return "com.android.providers.downloads.documents".Equals(uri.Authority);
        }

        public static bool isMediaDocument(global::Android.Net.Uri uri)
        {
            return "com.android.providers.media.documents".Equals(uri.Authority);
        }

        public static bool isGooglePhotosUri(global::Android.Net.Uri uri)
        {
            return "com.google.android.apps.photos.content".Equals(uri.Authority);
        }
    }
}
