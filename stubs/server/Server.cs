// Stand-in for the app's back end: a web server on localhost that serves the files of a folder
// (the web front end's home page, the update JSON, the APK, the cache database) and answers the
// web service's SOAP call uploadfile by storing the uploaded bytes under uploads/ and returning
// the stored file's URL. It prints each request it answers.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace StandIn
{
	/// <summary>
	/// Serves a folder over HTTP on localhost and answers one SOAP 1.1 call. Start opens the
	/// listener and starts a background thread whose loop hands each request to the thread pool,
	/// and the loop ends once Stop closes the listener. A GET maps to a file under the folder:
	/// paths that escape the folder or name a directory get 404, and a missing name is tried again
	/// with .html added. A POST to /WebService.asmx goes to Soap, which checks the headers, stores
	/// the base64 data under uploads/ with a random name, and returns that file's URL.
	/// </summary>
	public sealed class Server : IDisposable
	{
		static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace tempuri = "http://tempuri.org/";

		readonly HttpListener listener = new HttpListener ();
		readonly string folder;

		public int Port { get; }

		Server (string folder, int port)
		{
			this.folder = Path.GetFullPath (folder);
			Port = port;
		}

		public static Server Start (string folder, int port = 8090)
		{
			var server = new Server (folder, port);
			server.listener.Prefixes.Add ($"http://localhost:{port}/");
			server.listener.Start ();
			new Thread (server.Serve) { IsBackground = true, Name = "server" }.Start ();
			return server;
		}

		public void Stop ()
		{
			if (listener.IsListening)
				listener.Close ();
		}

		public void Dispose () => Stop ();

		void Serve ()
		{
			while (true) {
				HttpListenerContext context;
				try {
					context = listener.GetContext ();
				} catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) {
					return;
				}
				ThreadPool.QueueUserWorkItem (_ => Answer (context));
			}
		}

		void Answer (HttpListenerContext context)
		{
			var request = context.Request;
			var response = context.Response;
			var path = Uri.UnescapeDataString (request.Url.AbsolutePath);
			try {
				if (request.HttpMethod == "POST" && path.Equals ("/WebService.asmx", StringComparison.OrdinalIgnoreCase))
					Soap (request, response);
				else if (request.HttpMethod == "GET")
					Get (path, response);
				else
					Send (response, 405, "text/plain", Encoding.UTF8.GetBytes ("method not allowed"));
			} catch (Exception e) {
				try {
					Send (response, 500, "text/plain", Encoding.UTF8.GetBytes (e.Message));
				} catch (Exception) {
				}
			}
			Console.WriteLine ($"server: {request.HttpMethod} {path} {response.StatusCode}");
		}

		void Get (string path, HttpListenerResponse response)
		{
			var file = Path.GetFullPath (Path.Combine (folder, path.TrimStart ('/')));
			if (!file.StartsWith (folder + Path.DirectorySeparatorChar, StringComparison.Ordinal) || Directory.Exists (file)) {
				Send (response, 404, "text/plain", Encoding.UTF8.GetBytes ("not found"));
				return;
			}
			if (!File.Exists (file) && File.Exists (file + ".html"))
				file += ".html";
			if (!File.Exists (file)) {
				Send (response, 404, "text/plain", Encoding.UTF8.GetBytes ("not found"));
				return;
			}
			Send (response, 200, ContentType (file), File.ReadAllBytes (file));
		}

		// Pages have no extension or .html; other files are typed by their extension.
		static string ContentType (string file)
		{
			switch (Path.GetExtension (file).ToLowerInvariant ()) {
			case "":
			case ".html":
			case ".htm": return "text/html; charset=utf-8";
			case ".json": return "application/json; charset=utf-8";
			case ".js": return "application/javascript; charset=utf-8";
			case ".css": return "text/css; charset=utf-8";
			case ".txt": return "text/plain; charset=utf-8";
			case ".png": return "image/png";
			case ".jpg":
			case ".jpeg": return "image/jpeg";
			case ".mp3": return "audio/mpeg";
			case ".mp4": return "video/mp4";
			case ".apk": return "application/vnd.android.package-archive";
			default: return "application/octet-stream";
			}
		}

		// POST /WebService.asmx: the SOAP 1.1 call uploadfile(data, ext).
		void Soap (HttpListenerRequest request, HttpListenerResponse response)
		{
			string body;
			using (var reader = new StreamReader (request.InputStream, Encoding.UTF8))
				body = reader.ReadToEnd ();
			if ((request.Headers ["SOAPAction"] ?? "").Trim ('"', ' ') != "http://tempuri.org/uploadfile") {
				Fault (response, "soap:Client", "Server did not recognize the value of HTTP Header SOAPAction: " + request.Headers ["SOAPAction"]);
				return;
			}
			if (!(request.ContentType ?? "").StartsWith ("text/xml", StringComparison.OrdinalIgnoreCase)) {
				Fault (response, "soap:Client", "Content-Type must be text/xml");
				return;
			}
			XElement call;
			byte[] data;
			try {
				call = XDocument.Parse (body).Root.Element (soap + "Body")?.Element (tempuri + "uploadfile");
				data = Convert.FromBase64String ((string) call?.Element (tempuri + "data") ?? "");
			} catch (Exception e) when (e is System.Xml.XmlException || e is FormatException) {
				Fault (response, "soap:Client", "Bad request: " + e.Message);
				return;
			}
			var ext = (string) call?.Element (tempuri + "ext");
			if (call == null || data.Length == 0 || ext == null || !Regex.IsMatch (ext, @"^\.[A-Za-z0-9]{1,10}$")) {
				Fault (response, "soap:Client", "Bad request: uploadfile needs data (base64 bytes) and ext (e.g. .jpeg)");
				return;
			}
			var name = Guid.NewGuid ().ToString ("N") + ext;
			Directory.CreateDirectory (Path.Combine (folder, "uploads"));
			File.WriteAllBytes (Path.Combine (folder, "uploads", name), data);
			var url = $"http://localhost:{Port}/uploads/{name}";
			Send (response, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes (Envelope (
				new XElement (tempuri + "uploadfileResponse", new XElement (tempuri + "uploadfileResult", url)))));
		}

		static void Fault (HttpListenerResponse response, string code, string text)
		{
			Send (response, 500, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes (Envelope (
				new XElement (soap + "Fault", new XElement ("faultcode", code), new XElement ("faultstring", text)))));
		}

		static string Envelope (XElement content)
		{
			var envelope = new XElement (soap + "Envelope", new XAttribute (XNamespace.Xmlns + "soap", soap), new XElement (soap + "Body", content));
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString (SaveOptions.DisableFormatting);
		}

		static void Send (HttpListenerResponse response, int status, string contentType, byte[] body)
		{
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write (body, 0, body.Length);
			response.Close ();
		}
	}
}
