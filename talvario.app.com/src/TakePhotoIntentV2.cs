/*
 * Supplies its base class with a camera and storage permission check and an intent that opens
 * CameraActivity.
 */
using Android.Content;
using Com.Rmondjone.Camera;
using System;

namespace talvario.app.com
{
    public class TakePhotoIntentV2 : BaseGetPicFromIntent
    {

        public TakePhotoIntentV2(MainActivity main, Action<Android.Net.Uri> ongetFile) : base(main, ongetFile)
        {

        }

        protected override void checkPermission(Action action)
        {
            new MyRequestPermission(main,
 new string[] {
                      "android.permission.CAMERA"
                    ,"android.permission.WRITE_EXTERNAL_STORAGE"
                    ,"android.permission.READ_EXTERNAL_STORAGE"
 }
 , () =>
{
    // The given action runs only after all three permissions are granted; if one is denied, it
    // never runs.
    action();
}
);
        }
        protected override Intent getIntent()
        {

            return new Intent(main, typeof(CameraActivity));
        }



    }
}
