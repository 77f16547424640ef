// Stand-in for Android's bitmaps (android.graphics): images decoded by BitmapFactory (PNG, JPEG,
// BMP, GIF through StbImageSharp, with bounds-only decoding and power-of-two subsampling) and
// compressed to JPEG or PNG through StbImageWriteSharp; drawables made from the app's images.
using System;
using System.IO;
using Android.Runtime;
using StbImageSharp;
using StbImageWriteSharp;

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		// RGBA, row by row.
		readonly byte[] pixels;

		internal Bitmap (int width, int height, byte[] pixels)
		{
			Width = width;
			Height = height;
			this.pixels = pixels;
		}

		public int Width { get; }

		public int Height { get; }

		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			var writer = new ImageWriter ();
			// Quality is clamped to 1 to 100 here, where Android throws IllegalArgumentException
			// for values outside 0 to 100, so 0 gives quality 1, not 0.
			if (format == CompressFormat.Jpeg)
				writer.WriteJpg (pixels, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, Math.Max (1, Math.Min (quality, 100)));
			else
				writer.WritePng (pixels, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
			return true;
		}

		[Register ("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
		public sealed partial class CompressFormat : Java.Lang.Object
		{
			readonly string name;

			CompressFormat (string name)
			{
				this.name = name;
			}

			public static CompressFormat Jpeg { get; } = new CompressFormat ("JPEG");

			public static CompressFormat Png { get; } = new CompressFormat ("PNG");

			public override string ToString () => name;
		}
	}

	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public partial class BitmapFactory : Java.Lang.Object
	{
		[Register ("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
		public partial class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}

		// A file that is missing or no image decodes to null.
		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			if (!File.Exists (pathName))
				return null;
			return Decode (File.ReadAllBytes (pathName), opts);
		}

		public static Bitmap DecodeStream (Stream stream, Rect outPadding, Options opts)
		{
			var bytes = new MemoryStream ();
			stream.CopyTo (bytes);
			return Decode (bytes.ToArray (), opts);
		}

		static Bitmap Decode (byte[] bytes, Options opts)
		{
			var info = ImageInfo.FromStream (new MemoryStream (bytes));
			if (opts != null)
				opts.OutWidth = opts.OutHeight = -1;
			if (info == null)
				return null;
			if (opts != null && opts.InJustDecodeBounds) {
				opts.OutWidth = info.Value.Width;
				opts.OutHeight = info.Value.Height;
				return null;
			}
			ImageResult image;
			try {
				image = ImageResult.FromMemory (bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			} catch (Exception) {
				return null;
			}
			// The decoder samples by the largest power of two not above InSampleSize.
			int sample = 1;
			while (opts != null && sample * 2 <= opts.InSampleSize)
				sample *= 2;
			int width = Math.Max (1, image.Width / sample), height = Math.Max (1, image.Height / sample);
			var pixels = new byte [width * height * 4];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					Buffer.BlockCopy (image.Data, ((y * sample) * image.Width + x * sample) * 4, pixels, (y * width + x) * 4, 4);
			if (opts != null) {
				opts.OutWidth = width;
				opts.OutHeight = height;
			}
			return new Bitmap (width, height, pixels);
		}
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed partial class Rect : Java.Lang.Object
	{
	}

	// Pixel formats of a surface.
	public enum Format
	{
		Opaque = -1,
		Unknown = 0,
		Rgba8888 = 1,
	}

	// Image formats of a camera.
	public enum ImageFormatType
	{
		Unknown = 0,
		Nv21 = 17,
		Jpeg = 256,
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract partial class Drawable : Java.Lang.Object
	{
	}

	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public partial class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
	}
}
