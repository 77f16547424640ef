// Stand-in for Android's text helpers (android.text.TextUtils).
using System;
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/TextUtils", DoNotGenerateAcw = true)]
	public partial class TextUtils : Java.Lang.Object
	{
		public static bool IsEmpty (string str) => string.IsNullOrEmpty (str);
	}
}
