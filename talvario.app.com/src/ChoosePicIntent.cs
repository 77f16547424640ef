/*
 * Supplies the gallery pick intent for any external image to BaseGetPicFromIntent; constructing it
 * launches the pick at once.
 */
using Android.Content;
using Android.Provider;
namespace talvario.app.com
{
    public class ChoosePicIntent: BaseGetPicFromIntent
    {
        public ChoosePicIntent(MainActivity main,System.Action<Android.Net.Uri> ongetFile) :base(main, ongetFile)
        {
        }

        protected override Intent getIntent()
        {
            Intent intent = new Intent(Intent.ActionPick, null);
            intent.SetDataAndType(MediaStore.Images.Media.ExternalContentUri, "image/*");
            return intent;
        }
    }
}
