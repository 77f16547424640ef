/*
 * Runs an external activity that yields an image, turns the result into a downscaled bitmap stored
 * in the device's media store, and hands its content URI to a callback. Subclasses supply the
 * intent. The constructor launches it with request code 202 through checkPermission, which by
 * default runs the launch at once. When the result returns, the image is found from an imagePath
 * extra, from picFile if that file exists, or from the returned content URI. Each route decodes
 * with subsampling and re-encodes as JPEG before insertion. BitmapEx repeats the same scaling for
 * callers that need a bitmap or JPEG bytes from a path.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Java.IO;
using System;
using System.IO;
using System.Linq;
using System.Text;
using File = Java.IO.File;
using Uri = Android.Net.Uri;
using Environment = Android.OS.Environment;

namespace talvario.app.com
{
    public abstract class BaseGetPicFromIntent
    {
        protected MainActivity main;
        private Action<Uri> ongetFile;
        /// <summary>
        /// Called once per instance, from the constructor, inside the permission action.
        /// </summary>
        protected abstract Intent getIntent();
        public BaseGetPicFromIntent(MainActivity main,Action<Uri> ongetFile)
        {
            this.main = main;
            this.ongetFile = ongetFile;
            // The base checkPermission runs the action immediately; subclasses can override it to
            // run the launch later or not at all.
            checkPermission(()=> {
                 main.StartActivityForResult(getIntent(), 202);
                // Subscribing right after StartActivityForResult still catches the result, because
                // OnActivityResult is delivered later on the UI thread.
                main.ActivityResult += Main_ActivityResult;
            });
        }

        protected virtual void checkPermission(Action action)
        {
            action();
        }
        

        private void Main_ActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if(requestCode == 202)
            {
                // Unsubscribing first means the handler fires at most once, including when the
                // pick is cancelled.
                main.ActivityResult -= Main_ActivityResult;
                // A cancelled or failed pick leaves the callback uncalled.
                if (resultCode == Result.Ok)
                {
                    // data can be null when the launched activity returns no intent; the
                    // null-conditional lets that case fall through to the file checks.
                    var sPath = data?.GetStringExtra("imagePath");
                    if (sPath != null)
                    {
                        Bitmap bitmap = getimage(sPath);
                        // InsertImage stores the bitmap in the shared image collection and returns
                        // its content URI as a string, which becomes the callback argument.
                        var uri = Uri.Parse(MediaStore.Images.Media.InsertImage(main.ContentResolver, bitmap, null, null));
                        ongetFile(uri);
                    }
                    else if (System.IO.File.Exists(picFile.AbsolutePath))
                    {
                        // picFile is the path a subclass can give the launched activity. If
                        // nothing used it yet, the property makes a fresh name that does not
                        // exist, so control falls to the URI branch.
                        Bitmap bitmap = BitmapEx.Compress(picFile.AbsolutePath);
                        var uri = Uri.Parse(MediaStore.Images.Media.InsertImage(main.ContentResolver, bitmap, null, null));
                        ongetFile(uri);
                    }
                    else
                    {
                        // Resolves the picked content URI to a file path through the media store's
                        // data column.
                        var imagePath = getAbsoluteImagePath(data.Data);
                        Bitmap bitmap = getimage(imagePath);
                        var uri = Uri.Parse(MediaStore.Images.Media.InsertImage(main.ContentResolver, bitmap, null, null));
                        ongetFile(uri);
                    }
                   
                }
            }
          
        }
        /// <summary>
        /// Lazily makes a unique name, "upload" plus the current tick count plus ".png", under the
        /// app's external Pictures folder, creating the folder if missing. The file itself is not
        /// created here.
        /// </summary>
        protected File picFile
        {
            get
            {
                if (picFile_ == null)
                {
                    File tmp = main.GetExternalFilesDir(Environment.DirectoryPictures);
                    if (!tmp.Exists())
                    {
                        tmp.Mkdirs();
                    }
                    StringBuilder name = new StringBuilder();

                    name.Append("upload" + DateTime.Now.Ticks.ToString() + ".png");
                    picFile_ = new File(tmp, name.ToString());
                }
                return picFile_;
            }
        }
        File picFile_;
        Bitmap getimage(string srcPath)
        {
            BitmapFactory.Options newOpts = new BitmapFactory.Options();
            // This first decode reads only the dimensions into newOpts; no pixels are allocated
            // and the returned bitmap is null.
            newOpts.InJustDecodeBounds = true;
            Bitmap bitmap = BitmapFactory.DecodeFile(srcPath, newOpts);
            newOpts.InJustDecodeBounds = false;
            int w = newOpts.OutWidth;
            int h = newOpts.OutHeight;
            float hh = 1024f;
            float ww = 800f;
            int be = 1;
            // The sample size is the integer ratio of width to 800 for landscape or height to 1024
            // for portrait. Example: 3200x2400 gives 3200/800 = 4, decoding at 800x600. Square
            // images and ones within the limits keep 1.
            if (w > h && w > ww)
            {
                be = (int)(newOpts.OutWidth / ww);
            }
            else if (w < h && h > hh)
            {
                be = (int)(newOpts.OutHeight / hh);
            }
            if (be <= 0)
                be = 1;
            newOpts.InSampleSize = be;
            bitmap = BitmapFactory.DecodeFile(srcPath, newOpts);
            return compressImage(bitmap);
        }
        Bitmap compressImage(Bitmap image)
        {

            MemoryStream baos = new MemoryStream();
            image.Compress(Bitmap.CompressFormat.Jpeg, 100, baos);
            int options = 100;
            // Re-encodes with quality lowered by 10 per pass while the JPEG exceeds 2000 KB in
            // whole kilobytes. Example: 2,100,000 bytes is 2050 KB and triggers another pass.
            while (baos.Length / 1024 > 2000)
            {
                baos = new MemoryStream();
                image.Compress(Bitmap.CompressFormat.Jpeg, options, baos);
                options -= 10;
            }
            // The bitmap is decoded back from the final JPEG bytes, so it carries that compression
            // loss.
            return BitmapFactory.DecodeStream(new MemoryStream(baos.ToArray()), null, null);
        }

        string getAbsoluteImagePath(Uri uri)
        {

            string[] proj = { Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data };
            // ManagedQuery returns a cursor over the URI with only the data column projected.
            ICursor cursor = main.ManagedQuery(uri, proj, null, null, null);

            var column_index = cursor.GetColumnIndexOrThrow(Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data);

            // Reads the first row; the path is whatever the provider stores in that column.
            cursor.MoveToFirst();

            return cursor.GetString(column_index);

        }
    }

    /// <summary>
    /// Compress mirrors getimage. CompressToByte uses the same sampling but one JPEG pass at
    /// quality 80 and returns the bytes.
    /// </summary>
    class BitmapEx {

        public static Bitmap Compress(string srcPath)
        {
            BitmapFactory.Options newOpts = new BitmapFactory.Options();
            newOpts.InJustDecodeBounds = true;
            Bitmap bitmap = BitmapFactory.DecodeFile(srcPath, newOpts);
            newOpts.InJustDecodeBounds = false;
            int w = newOpts.OutWidth;
            int h = newOpts.OutHeight;
            float hh = 1024f;
            float ww = 800f;
            int be = 1;
            if (w > h && w > ww)
            {
                be = (int)(newOpts.OutWidth / ww);
            }
            else if (w < h && h > hh)
            {
                be = (int)(newOpts.OutHeight / hh);
            }
            if (be <= 0)
                be = 1;
            newOpts.InSampleSize = be;
            return compressImage(BitmapFactory.DecodeFile(srcPath, newOpts));
        }
        static Bitmap compressImage(Bitmap image)
        {

            MemoryStream baos = new MemoryStream();
            image.Compress(Bitmap.CompressFormat.Jpeg, 100, baos);
            int options = 100;
            while (baos.Length / 1024 > 2000)
            {
                baos = new MemoryStream();
                image.Compress(Bitmap.CompressFormat.Jpeg, options, baos);
                options -= 10;
            }
            return BitmapFactory.DecodeStream(new MemoryStream(baos.ToArray()), null, null);
        }

        public static byte[] CompressToByte(string srcPath)
        {
            BitmapFactory.Options newOpts = new BitmapFactory.Options();
            newOpts.InJustDecodeBounds = true;
            Bitmap bitmap = BitmapFactory.DecodeFile(srcPath, newOpts);
            newOpts.InJustDecodeBounds = false;
            int w = newOpts.OutWidth;
            int h = newOpts.OutHeight;
            float hh = 1024f;
            float ww = 800f;
            int be = 1;
            if (w > h && w > ww)
            {
                be = (int)(newOpts.OutWidth / ww);
            }
            else if (w < h && h > hh)
            {
                be = (int)(newOpts.OutHeight / hh);
            }
            if (be <= 0)
                be = 1;
            newOpts.InSampleSize = be;
            bitmap = BitmapFactory.DecodeFile(srcPath, newOpts);
            MemoryStream os = new MemoryStream();
            // There is no size loop here, so the output size depends only on the sampling and
            // quality 80.
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, os);
            return os.ToArray();
        }
    }
}
