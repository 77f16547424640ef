// Stand-in for android.net.Uri: a parsed URI string (scheme, authority, path, segments).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public partial class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
		}

		/// <summary>
		/// Null throws ArgumentNullException here rather than Java's NullPointerException.
		/// </summary>
		public static Uri Parse (string uriString) => uriString == null ? throw new ArgumentNullException (nameof (uriString)) : new Uri (uriString);

		public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.AbsolutePath);

		public static Uri WithAppendedPath (Uri baseUri, string pathSegment) => new Uri (baseUri.text.TrimEnd ('/') + "/" + System.Uri.EscapeDataString (pathSegment));

		public string Scheme {
			get {
				int colon = text.IndexOf (':');
				int slash = text.IndexOf ('/');
				return colon > 0 && (slash < 0 || colon < slash) ? text.Substring (0, colon) : null;
			}
		}

		string AfterScheme => Scheme == null ? text : text.Substring (Scheme.Length + 1);

		public string Authority {
			get {
				var rest = AfterScheme;
				if (!rest.StartsWith ("//", StringComparison.Ordinal))
					return null;
				int end = rest.IndexOfAny (new [] { '/', '?', '#' }, 2);
				// The authority is returned as written, not decoded as Android's getAuthority
				// does.
				return end < 0 ? rest.Substring (2) : rest.Substring (2, end - 2);
			}
		}

		public string Path {
			get {
				var rest = AfterScheme;
				if (rest.StartsWith ("//", StringComparison.Ordinal)) {
					int start = rest.IndexOfAny (new [] { '/', '?', '#' }, 2);
					rest = start < 0 ? "" : rest.Substring (start);
				}
				int end = rest.IndexOfAny (new [] { '?', '#' });
				var path = end < 0 ? rest : rest.Substring (0, end);
				return Scheme != null && !text.Substring (Scheme.Length + 1).StartsWith ("/", StringComparison.Ordinal) ? null : System.Uri.UnescapeDataString (path);
			}
		}

		/// <summary>
		/// This is everything after the scheme, fragment included and undecoded; Android's
		/// getSchemeSpecificPart stops before '#' and decodes.
		/// </summary>
		public string SchemeSpecificPart => AfterScheme;

		public IList<string> PathSegments => (Path ?? "").Split (new [] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList ();

		public string LastPathSegment => PathSegments.LastOrDefault ();

		public override string ToString () => text;

		public override bool Equals (object obj) => obj is Uri other && other.text == text;

		public override int GetHashCode () => text.GetHashCode ();
	}
}

namespace Android.OS
{
	public interface IParcelable : Android.Runtime.IJavaObject
	{
	}
}
