/*
 * Shows a message as a short Android toast through one static helper that keeps no state.
 */
using Android.Content;
using Android.Widget;

namespace talvario.app.com
{
    /// <summary>
    /// 短时提示
    /// </summary>
    public class ToastUtils
    {
        public static void show(Context context, string msg)
        {
            Toast.MakeText(context, msg, ToastLength.Short).Show();
        }
    }
}
