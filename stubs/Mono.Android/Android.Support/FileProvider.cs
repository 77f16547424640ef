// Stand-in for the support library's FileProvider: content URIs for files under the roots that
// the app's manifest declares for the provider's authority (its FILE_PROVIDER_PATHS xml).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using StandIn;

namespace Android.Support.V4.Content
{
	[Register ("android/support/v4/content/FileProvider", DoNotGenerateAcw = true)]
	public partial class FileProvider : Android.Content.ContentProvider
	{
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file)
		{
			var provider = Device.Manifest?.Descendants ("provider").FirstOrDefault (p => ((string) p.Attribute (Device.AndroidNs + "authorities"))?.Split (';').Contains (authority) == true)
				?? throw new ArgumentException ("java.lang.IllegalArgumentException: Couldn't find meta-data for provider with authority " + authority);
			var resource = ((string) provider.Element ("meta-data")?.Attribute (Device.AndroidNs + "resource"))?.Replace ("@xml/", "");
			XElement paths;
			using (var stream = StandIn.Resources.Open ($"Resources/xml/{resource}.xml"))
				paths = XDocument.Load (stream).Root;
			var full = file.AbsolutePath;
			foreach (var root in paths.Elements ()) {
				var basePath = RootOf (context, root.Name.LocalName);
				if (basePath == null)
					continue;
				var dir = Path.GetFullPath (Path.Combine (basePath, (string) root.Attribute ("path") ?? ""));
				// The first listed root that contains the file wins, and its path goes into the
				// URI as it is, unencoded; Android's FileProvider takes the root with the longest
				// path, uses the file's canonical path and encodes it.
				if (full.StartsWith (dir.TrimEnd ('/') + "/", StringComparison.Ordinal))
					return Android.Net.Uri.Parse ($"content://{authority}/{root.Attribute ("name").Value}/{full.Substring (dir.TrimEnd ('/').Length + 1)}");
			}
			throw new ArgumentException ("java.lang.IllegalArgumentException: Failed to find configured root that contains " + full);
		}

		static string RootOf (Context context, string tag)
		{
			switch (tag) {
			case "files-path": return context.FilesDir.AbsolutePath;
			case "cache-path": return context.CacheDir.AbsolutePath;
			case "external-path": return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
			case "external-files-path": return context.GetExternalFilesDir (null).AbsolutePath;
			case "root-path": return "/";
			default: return null;
			}
		}
	}
}

namespace Android.Content
{
	[Register ("android/content/ContentProvider", DoNotGenerateAcw = true)]
	public abstract partial class ContentProvider : Java.Lang.Object
	{
	}
}
