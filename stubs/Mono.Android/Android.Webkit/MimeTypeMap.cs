// Stand-in for Android's MimeTypeMap: the MIME types of the file extensions of pictures, audio and
// video, both ways.
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/MimeTypeMap", DoNotGenerateAcw = true)]
	public partial class MimeTypeMap : Java.Lang.Object
	{
		/// <summary>
		/// Only these eleven extensions are known here; Android's own table holds many more.
		/// </summary>
		static readonly Dictionary<string, string> types = new Dictionary<string, string> {
			["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg", ["png"] = "image/png", ["gif"] = "image/gif",
			["mp3"] = "audio/mpeg", ["m4a"] = "audio/mp4", ["aac"] = "audio/aac", ["amr"] = "audio/amr", ["wav"] = "audio/x-wav",
			["mp4"] = "video/mp4", ["3gp"] = "video/3gpp",
		};

		public static MimeTypeMap Singleton { get; } = new MimeTypeMap ();

		public string GetMimeTypeFromExtension (string extension) => extension != null && types.TryGetValue (extension, out var type) ? type : null;

		public string GetExtensionFromMimeType (string mimeType) => types.FirstOrDefault (t => t.Value == mimeType).Key;
	}
}
