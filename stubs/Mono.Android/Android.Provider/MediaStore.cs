// Stand-in for Android's media store and documents contract (android.provider): the media
// collections' URIs, column names and intent names, and MediaStore.Images.Media.InsertImage, which
// saves a bitmap as a JPEG in the shared Pictures folder and adds it to the stand-in device's media
// store.
using System;
using System.IO;
using Android.Content;
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/MediaStore", DoNotGenerateAcw = true)]
	public sealed partial class MediaStore : Java.Lang.Object
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ActionVideoCapture = "android.media.action.VIDEO_CAPTURE";
		public const string ExtraOutput = "output";
		public const string ExtraDurationLimit = "android.intent.extra.durationLimit";

		static Android.Net.Uri Collection (string kind) => Android.Net.Uri.Parse ($"content://media/external/{kind}/media");

		public sealed partial class Images : Java.Lang.Object
		{
			public sealed partial class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri => Collection ("images");

				// Returns the new image's URI, or null if it could not be stored.
				public static string InsertImage (ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
				{
					// Title and description are unused; Android's InsertImage writes them to the
					// new row's title and description columns.
					var folder = Path.Combine (Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryPictures);
					Directory.CreateDirectory (folder);
					var path = Path.Combine (folder, DateTime.Now.Ticks + ".jpg");
					using (var file = File.Create (path))
						if (source == null || !source.Compress (Android.Graphics.Bitmap.CompressFormat.Jpeg, 50, file))
							return null;
					var values = new ContentValues ();
					values.Put (InterfaceConsts.Data, path);
					return cr.Insert (ExternalContentUri, values).ToString ();
				}

				public static partial class InterfaceConsts
				{
					public const string Data = "_data";
				}
			}
		}

		public sealed partial class Video : Java.Lang.Object
		{
			public sealed partial class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri => Collection ("video");
			}
		}

		public sealed partial class Audio : Java.Lang.Object
		{
			public sealed partial class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri => Collection ("audio");
			}
		}

		public sealed partial class Files : Java.Lang.Object
		{
			public static partial class FileColumns
			{
				public const string Data = "_data";
			}
		}
	}

	// Document URIs: content://<authority>/document/<id> or .../tree/<id>/document/<id>.
	[Register ("android/provider/DocumentsContract", DoNotGenerateAcw = true)]
	public sealed partial class DocumentsContract : Java.Lang.Object
	{
		public static bool IsDocumentUri (Context context, Android.Net.Uri uri)
		{
			// The context and the URI's authority are not checked, while Android also requires the
			// authority to belong to an installed documents provider.
			if (uri?.Scheme != "content")
				return false;
			var segments = uri.PathSegments;
			return segments.Count == 2 && segments [0] == "document" || segments.Count == 4 && segments [0] == "tree" && segments [2] == "document";
		}

		public static string GetDocumentId (Android.Net.Uri documentUri)
		{
			var segments = documentUri.PathSegments;
			if (segments.Count >= 2 && segments [0] == "document")
				return segments [1];
			if (segments.Count >= 4 && segments [0] == "tree" && segments [2] == "document")
				return segments [3];
			throw new ArgumentException ("java.lang.IllegalArgumentException: Invalid URI: " + documentUri);
		}
	}
}
