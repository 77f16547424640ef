// Stand-in for Android's WebResourceResponse and WebViewClient.ShouldInterceptRequest: the app may
// answer a page request itself (mime type, encoding, data) before the WebView goes to the network.
using System.IO;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebResourceResponse", DoNotGenerateAcw = true)]
	public partial class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, Stream data)
		{
			MimeType = mimeType;
			Encoding = encoding;
			Data = data;
		}

		public string MimeType { get; }

		public string Encoding { get; }

		public Stream Data { get; }

		public int StatusCode => 200;

		public string ReasonPhrase => "OK";
	}

	public partial class WebViewClient
	{
		// Called on the WebView's loading thread, not the UI thread; null: the WebView loads it.
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request)
		{
			return null;
		}
	}
}
