/*
 * Builds the system camera intent for the base class and requests camera and storage permissions
 * before its action runs. The output URI handed to the camera app points at picFile: a MediaStore
 * content URI from API 24, a plain file URI below it.
 */
using Android.Content;
using Android.OS;
using Android.Provider;
using System;

namespace talvario.app.com
{
    /// <summary>
    /// Takes photos through the system camera app, which writes the full image to the URI built in
    /// getIntent.
    /// </summary>
    public class TakePhotoIntent :BaseGetPicFromIntent
    {
 
        public TakePhotoIntent(MainActivity main, Action<Android.Net.Uri> ongetFile) : base(main, ongetFile)
        {
        }

        protected override void checkPermission(Action action)
        {
            // The action runs only when all three permissions are granted; any denial leaves it
            // uninvoked.
            new MyRequestPermission(main,
   new string[] {
                     "android.permission.CAMERA"
                    ,"android.permission.WRITE_EXTERNAL_STORAGE"
                    ,"android.permission.READ_EXTERNAL_STORAGE"
   }
   , ()=>
       {
        action();
   }
   );
        }

        protected override Intent getIntent()
        {
            Intent openCameraIntent = new Intent(Android.Provider.MediaStore.ActionImageCapture);
            Android.Net.Uri saveUri = null;
            // From API 24 a file URI passed to another app throws FileUriExposedException, so a
            // MediaStore row whose Data column is picFile's path supplies a content URI instead.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                ContentValues values = new ContentValues(1);
                values.Put(MediaStore.Files.FileColumns.Data, picFile.AbsolutePath);
                saveUri = main.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
            }
            else
            {
                saveUri = Android.Net.Uri.FromFile(picFile);
            }

            // The camera app writes the full-size image to saveUri.
            openCameraIntent.PutExtra(MediaStore.ExtraOutput, saveUri);
   
            return openCameraIntent;
        }

     


    }
}
