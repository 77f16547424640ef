// Stand-in for java.net.URLEncoder: form encoding of text (spaces as +).
using System;
using System.Text;
using System.Web;
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/URLEncoder", DoNotGenerateAcw = true)]
	public partial class URLEncoder : Java.Lang.Object
	{
		public static string Encode (string s, string enc) => HttpUtility.UrlEncode (s, Encoding.GetEncoding (enc));
	}
}
