// Stand-in for java.io.File: a path on the device, which is a folder of this machine.
using System;
using System.IO;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object, ISerializable
	{
		public File (string pathname)
		{
			Path = pathname;
		}

		public File (string parent, string child)
		{
			Path = System.IO.Path.Combine (parent, child);
		}

		public File (File parent, string child) : this (parent.Path, child)
		{
		}

		public string Path { get; }

		public string AbsolutePath => System.IO.Path.GetFullPath (Path);

		public string Name => System.IO.Path.GetFileName (Path);

		/// <summary>
		/// Parent is taken from the full path, so a relative name such as "a.txt" gives the working
		/// folder here, where java.io.File gives null.
		/// </summary>
		public string Parent => System.IO.Path.GetDirectoryName (AbsolutePath);

		public File ParentFile => Parent == null ? null : new File (Parent);

		public bool IsFile => System.IO.File.Exists (Path);

		public bool IsDirectory => Directory.Exists (Path);

		public bool Exists () => IsFile || IsDirectory;

		public long Length () => IsFile ? new FileInfo (Path).Length : 0;

		public bool Mkdirs ()
		{
			if (Exists ())
				return false;
			Directory.CreateDirectory (Path);
			return true;
		}

		public bool Delete ()
		{
			if (IsFile)
				System.IO.File.Delete (Path);
			else if (IsDirectory)
				Directory.Delete (Path);
			else
				return false;
			return true;
		}

		public bool CreateNewFile ()
		{
			if (Exists ())
				return false;
			System.IO.File.WriteAllBytes (Path, new byte [0]);
			return true;
		}

		public override string ToString () => Path;
	}
}
