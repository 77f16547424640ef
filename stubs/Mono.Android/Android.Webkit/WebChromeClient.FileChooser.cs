// Stand-in for Android's file chooser of a page (android.webkit): the user taps the page's
// <input type="file">; the WebChromeClient may take the request (OnShowFileChooser returns true)
// and then answers it once through the callback, with the chosen files' URIs (Uri[]) or null; a
// client that does not take it leaves the request cancelled. What the page gets is shown as
// "page: <url> file input <uri> ..." or "page: <url> file input cancelled".
using System;
using System.Linq;
using Android.Runtime;
using StandIn;

namespace Android.Webkit
{
	public partial class WebChromeClient
	{
		public virtual bool OnShowFileChooser (WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

		[Register ("android/webkit/WebChromeClient$FileChooserParams", DoNotGenerateAcw = true)]
		public abstract partial class FileChooserParams : Java.Lang.Object
		{
		}
	}

	public partial class WebView
	{
		// The user taps the page's file input: false if no page is open.
		public bool TapFileInput ()
		{
			if (Url == null)
				return false;
			var callback = new FileChooserCallback (Url);
			if (chromeClient == null || !chromeClient.OnShowFileChooser (this, callback, new ChooserParams ()))
				callback.OnReceiveValue (null);
			return true;
		}

		sealed class ChooserParams : WebChromeClient.FileChooserParams
		{
		}

		sealed class FileChooserCallback : Java.Lang.Object, IValueCallback
		{
			readonly string url;
			bool answered;

			public FileChooserCallback (string url)
			{
				this.url = url;
			}

			public void OnReceiveValue (Java.Lang.Object value)
			{
				if (answered)
					throw new InvalidOperationException ("java.lang.IllegalStateException: Duplicate showFileChooser result");
				answered = true;
				var uris = value == null ? null : JNIEnv.GetArray<Android.Net.Uri> (value.Handle);
				Device.Show ("page", url + " file input " + (uris == null || uris.Length == 0 ? "cancelled" : string.Join (" ", uris.Select (u => u.ToString ()))));
			}
		}
	}
}
