// Stand-in for Android's Manifest class: the names of the permissions that the app asks for.
using System;

namespace Android
{
	public sealed partial class Manifest
	{
		public sealed partial class Permission
		{
			public const string Camera = "android.permission.CAMERA";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}
