// Stand-in for Android's WebView (android.webkit): it fetches a page over HTTP on a background thread
// (no rendering, no script engine) and tells its WebViewClient and WebChromeClient on the UI thread
// (page started, progress, a failed load, page finished), while its activity lives. A loaded page is
// shown as "page: <url> <status>" or "page: <url> error <code> <description>"; a script (a
// javascript: URL or EvaluateJavascript) as "script: <code>", when JavaScript is on. A page bridge
// (AddJavascriptInterface) goes to StandIn.Device.Bridges, where the page's calls come from.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.Webkit
{
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute
	{
	}

	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public partial class WebSettings : Java.Lang.Object
	{
		internal WebSettings ()
		{
		}

		public bool JavaScriptEnabled { get; set; }

		public bool SavePassword { get; set; } = true;
	}

	public enum ClientError
	{
		Unknown = -1,
		HostLookup = -2,
		Connect = -6,
		Io = -7,
		Timeout = -8,
		UnsupportedScheme = -10,
		BadUrl = -12,
	}

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
		bool IsForMainFrame { get; }
		string Method { get; }
	}

	[Register ("android/webkit/WebResourceError", DoNotGenerateAcw = true)]
	public partial class WebResourceError : Java.Lang.Object
	{
		internal WebResourceError (ClientError errorCode, string description)
		{
			ErrorCode = errorCode;
			Description = description;
		}

		public ClientError ErrorCode { get; }

		public string Description { get; }
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public partial class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon)
		{
		}

		public virtual void OnPageFinished (WebView view, string url)
		{
		}

		// As on Android, a failed load of the page itself goes on to the older form below.
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error)
		{
			if (request.IsForMainFrame)
				OnReceivedError (view, error.ErrorCode, error.Description, request.Url.ToString ());
		}

		public virtual void OnReceivedError (WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
		{
		}
	}

	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public partial class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged (WebView view, int newProgress)
		{
		}
	}

	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : ViewGroup
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds (30) };
		WebViewClient client;
		WebChromeClient chromeClient;
		int loads;

		public WebView (Context context) : base (context)
		{
			Settings = new WebSettings ();
		}

		public WebSettings Settings { get; }

		public string Url { get; private set; }

		public int Progress { get; private set; }

		public void SetWebViewClient (WebViewClient client) => this.client = client;

		public void SetWebChromeClient (WebChromeClient client) => chromeClient = client;

		public void AddJavascriptInterface (Java.Lang.Object @object, string name)
		{
			lock (Device.Bridges)
				Device.Bridges [name] = @object;
		}

		public void LoadUrl (string url)
		{
			if (url.StartsWith ("javascript:", StringComparison.OrdinalIgnoreCase)) {
				RunScript (url.Substring ("javascript:".Length));
				return;
			}
			Url = url;
			int load = Interlocked.Increment (ref loads);
			Task.Run (() => Load (load, url));
		}

		public void Reload ()
		{
			if (Url != null)
				LoadUrl (Url);
		}

		// No script engine runs the script: it is shown, and no value comes back to the callback.
		public void EvaluateJavascript (string script, IValueCallback resultCallback) => RunScript (script);

		void RunScript (string script)
		{
			if (Settings.JavaScriptEnabled)
				Device.Show ("script", script);
		}

		// Runs on the UI thread what this load tells, unless a newer load or the activity's end
		// has made it stale.
		void Tell (int load, Action action)
		{
			Device.Post (() => {
				if (load != loads || Context is Android.App.Activity activity && !Device.Activities.Contains (activity))
					return;
				action ();
			});
		}

		void SetProgress (int load, int progress)
		{
			Tell (load, () => {
				if (progress <= Progress)
					return;
				Progress = progress;
				chromeClient?.OnProgressChanged (this, progress);
			});
		}

		void Load (int load, string url)
		{
			Tell (load, () => {
				Progress = 0;
				client?.OnPageStarted (this, url, null);
			});
			SetProgress (load, 10);
			string ending;
			try {
				ending = Fetch (load, url);
			} catch (WebException e) {
				ending = $"error {(int) e.Code} {e.Message}";
				var request = new Request (url);
				var error = new WebResourceError (e.Code, e.Message);
				Tell (load, () => client?.OnReceivedError (this, request, error));
			}
			SetProgress (load, 100);
			Tell (load, () => {
				Device.Show ("page", url + " " + ending);
				client?.OnPageFinished (this, url);
			});
		}

		// Reads the page: its status, or a WebException with the network error.
		string Fetch (int load, string url)
		{
			// The WebViewClient may answer the request itself, before the network.
			var answer = client?.ShouldInterceptRequest (this, new Request (url));
			if (answer != null) {
				using (var data = answer.Data)
					data?.CopyTo (Stream.Null);
				return answer.StatusCode + " " + answer.ReasonPhrase;
			}
			if (!Device.NetworkConnected)
				throw new WebException (ClientError.HostLookup, "net::ERR_INTERNET_DISCONNECTED");
			if (!System.Uri.TryCreate (url, UriKind.Absolute, out var uri))
				throw new WebException (ClientError.BadUrl, "net::ERR_INVALID_URL");
			if (uri.Scheme != "http" && uri.Scheme != "https")
				throw new WebException (ClientError.UnsupportedScheme, "net::ERR_UNKNOWN_URL_SCHEME");
			try {
				using (var response = http.Send (new HttpRequestMessage (HttpMethod.Get, uri), HttpCompletionOption.ResponseHeadersRead))
				using (var body = response.Content.ReadAsStream ()) {
					var length = response.Content.Headers.ContentLength;
					var buffer = new byte [8192];
					long read = 0;
					int n;
					while ((n = body.Read (buffer, 0, buffer.Length)) > 0) {
						read += n;
						if (length > 0)
							SetProgress (load, (int) (10 + 80 * Math.Min (read, length.Value) / length.Value));
					}
					return (int) response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (HttpRequestException e) when (e.InnerException is SocketException socket) {
				switch (socket.SocketErrorCode) {
				case SocketError.HostNotFound:
				case SocketError.NoData:
					throw new WebException (ClientError.HostLookup, "net::ERR_NAME_NOT_RESOLVED");
				case SocketError.ConnectionRefused:
					throw new WebException (ClientError.Connect, "net::ERR_CONNECTION_REFUSED");
				default:
					throw new WebException (ClientError.Connect, "net::ERR_CONNECTION_FAILED");
				}
			} catch (Exception e) when (e is HttpRequestException || e is IOException) {
				throw new WebException (ClientError.Io, "net::ERR_FAILED");
			} catch (TaskCanceledException) {
				throw new WebException (ClientError.Timeout, "net::ERR_TIMED_OUT");
			}
		}

		sealed class WebException : Exception
		{
			public WebException (ClientError code, string description) : base (description)
			{
				Code = code;
			}

			public ClientError Code { get; }
		}

		sealed class Request : Java.Lang.Object, IWebResourceRequest
		{
			public Request (string url)
			{
				Url = Android.Net.Uri.Parse (url);
			}

			public Android.Net.Uri Url { get; }

			public bool IsForMainFrame => true;

			public string Method => "GET";
		}
	}
}
