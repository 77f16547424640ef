// Stand-in for Android's content resolver and system services: the media provider
// (content://media/external/<kind>/media[/<id>]) is the stand-in device's media store, whose rows
// have the columns _id, _data (the file's path), _display_name and _size; the media documents
// provider (content://com.android.providers.media.documents/document/<kind>:<id>, what the system's
// file picker hands back) serves the same files with no path (_data null); other authorities have
// no provider here. GetSystemService gives the connectivity service and the layout inflater.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Database;
using Android.Runtime;
using StandIn;

namespace Android.Content
{
	public abstract partial class Context
	{
		public virtual ContentResolver ContentResolver => new ContentResolver (this);

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case "connectivity": return new Android.Net.ConnectivityManager ();
			case "layout_inflater": return Android.Views.LayoutInflater.From (this);
			default: return null;
			}
		}
	}

	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public partial class ContentResolver : Java.Lang.Object
	{
		static readonly string[] columns = { "_id", "_data", "_display_name", "_size" };

		internal ContentResolver (Context context)
		{
		}

		// content://media/external/images/media -> "images"; null if the URI is no media collection.
		static string MediaKind (Android.Net.Uri uri)
		{
			var segments = uri.PathSegments;
			return uri.Scheme == "content" && uri.Authority == "media" && segments.Count == 3 && segments [2] == "media" ? segments [1] : null;
		}

		public Android.Net.Uri Insert (Android.Net.Uri url, ContentValues values)
		{
			var kind = MediaKind (url) ?? throw new ArgumentException ("java.lang.IllegalArgumentException: Unknown URL " + url);
			var path = values.GetAsString ("_data") ?? throw new ArgumentException ("java.lang.IllegalArgumentException: no _data for the new media file");
			return Device.AddMedia (kind, path);
		}

		// The media store's item that a media document is; null for another URI.
		static Android.Net.Uri MediaDocument (Android.Net.Uri uri)
		{
			if (uri.Authority != "com.android.providers.media.documents" || !Android.Provider.DocumentsContract.IsDocumentUri (null, uri))
				return null;
			return Android.Net.Uri.Parse ("content://media/external/files/media/" + Android.Provider.DocumentsContract.GetDocumentId (uri).Split (':').Last ());
		}

		// The row of a media file (an item URI, a media document, or a collection with the selection
		// "_id=?"): none if there is no such file; null for a URI that no provider serves.
		public ICursor Query (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			var document = MediaDocument (uri);
			if (document == null && (uri.Scheme != "content" || uri.Authority != "media"))
				return null;
			projection ??= columns;
			var unknown = projection.FirstOrDefault (c => !columns.Contains (c));
			if (unknown != null)
				throw new ArgumentException ("java.lang.IllegalArgumentException: Invalid column " + unknown);
			IEnumerable<Android.Net.Uri> items;
			if (document != null)
				items = new [] { document };
			else if (MediaKind (uri) == null)
				items = new [] { uri };
			else if (selection == "_id=?" && selectionArgs?.Length == 1)
				items = new [] { Android.Net.Uri.WithAppendedPath (uri, selectionArgs [0]) };
			else
				throw new ArgumentException ("java.lang.IllegalArgumentException: unsupported selection " + selection);
			var cursor = new MatrixCursor (projection);
			foreach (var item in items) {
				var path = Device.MediaPath (item);
				if (path == null)
					continue;
				var row = new Dictionary<string, string> {
					["_id"] = item.LastPathSegment,
					["_data"] = document == null ? path : null,
					["_display_name"] = Path.GetFileName (path),
					["_size"] = File.Exists (path) ? new FileInfo (path).Length.ToString () : "0",
				};
				cursor.AddRow (projection.Select (c => row [c]).ToArray ());
			}
			return cursor;
		}

		public Stream OpenInputStream (Android.Net.Uri uri)
		{
			var path = Device.MediaPath (MediaDocument (uri) ?? uri);
			if (path == null || !File.Exists (path))
				throw new FileNotFoundException ("java.io.FileNotFoundException: No content provider: " + uri);
			return File.OpenRead (path);
		}

		// The MIME type of the file, by its extension.
		public string GetType (Android.Net.Uri url)
		{
			var path = Device.MediaPath (MediaDocument (url) ?? url);
			return path == null ? null : Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension (Path.GetExtension (path).TrimStart ('.').ToLowerInvariant ());
		}
	}

	[Register ("android/content/ContentValues", DoNotGenerateAcw = true)]
	public sealed partial class ContentValues : Java.Lang.Object
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();

		public ContentValues ()
		{
		}

		public ContentValues (int size)
		{
		}

		public void Put (string key, string value) => values [key] = value;

		public string GetAsString (string key) => values.TryGetValue (key, out var value) ? value : null;
	}

	[Register ("android/content/ContentUris", DoNotGenerateAcw = true)]
	public partial class ContentUris : Java.Lang.Object
	{
		public static Android.Net.Uri WithAppendedId (Android.Net.Uri contentUri, long id) => Android.Net.Uri.WithAppendedPath (contentUri, id.ToString ());
	}
}

namespace Android.Database
{
	public interface ICursor : IJavaObject
	{
		int Count { get; }
		bool MoveToFirst ();
		int GetColumnIndex (string columnName);
		int GetColumnIndexOrThrow (string columnName);
		string GetString (int columnIndex);
		void Close ();
	}

	// A cursor over rows held in memory.
	[Register ("android/database/MatrixCursor", DoNotGenerateAcw = true)]
	public partial class MatrixCursor : Java.Lang.Object, ICursor
	{
		readonly string[] columnNames;
		readonly List<string[]> rows = new List<string[]> ();
		int position = -1;
		bool closed;

		public MatrixCursor (string[] columnNames)
		{
			this.columnNames = columnNames;
		}

		public void AddRow (string[] columnValues) => rows.Add (columnValues);

		public int Count => rows.Count;

		public bool MoveToFirst ()
		{
			position = 0;
			return rows.Count > 0;
		}

		public int GetColumnIndex (string columnName) => Array.IndexOf (columnNames, columnName);

		public int GetColumnIndexOrThrow (string columnName)
		{
			var index = GetColumnIndex (columnName);
			return index >= 0 ? index : throw new ArgumentException ($"java.lang.IllegalArgumentException: column '{columnName}' does not exist");
		}

		public string GetString (int columnIndex)
		{
			if (closed)
				throw new InvalidOperationException ("android.database.StaleDataException: Attempted to access a cursor after it has been closed.");
			if (position < 0 || position >= rows.Count)
				throw new IndexOutOfRangeException ($"android.database.CursorIndexOutOfBoundsException: Index {position} requested, with a size of {rows.Count}");
			return rows [position] [columnIndex];
		}

		public void Close () => closed = true;
	}
}
