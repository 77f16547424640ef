// Stand-in for Android's camera (android.hardware.Camera): the stand-in device's back camera, its
// parameters (the preview sizes it supports, the sizes and format asked for) and its preview on a
// surface, shown as "camera: ...".
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.Hardware
{
	[Register ("android/hardware/Camera", DoNotGenerateAcw = true)]
	public partial class Camera : Java.Lang.Object
	{
		Parameters parameters;
		ISurfaceHolder display;

		Camera ()
		{
			parameters = new Parameters (this);
		}

		public static Camera Open ()
		{
			Device.Show ("camera", "open");
			return new Camera ();
		}

		public Parameters GetParameters () => parameters.Copy ();

		public void SetParameters (Parameters parameters) => this.parameters = parameters.Copy ();

		public void SetPreviewDisplay (ISurfaceHolder holder) => display = holder;

		public void StartPreview ()
		{
			var size = parameters.PreviewSize;
			Device.Show ("camera", $"preview {size.Width}x{size.Height}" + (display == null ? "" : " on " + display));
		}

		public interface IPictureCallback : IJavaObject
		{
			void OnPictureTaken (byte[] data, Camera camera);
		}

		[Register ("android/hardware/Camera$Size", DoNotGenerateAcw = true)]
		public partial class Size : Java.Lang.Object
		{
			public Size (Camera camera, int w, int h)
			{
				Width = w;
				Height = h;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}

		[Register ("android/hardware/Camera$Parameters", DoNotGenerateAcw = true)]
		public partial class Parameters : Java.Lang.Object
		{
			readonly Camera camera;

			internal Parameters (Camera camera)
			{
				this.camera = camera;
				PreviewSize = SupportedPreviewSizes [0];
				PictureSize = SupportedPreviewSizes [0];
			}

			public ImageFormatType PictureFormat { get; set; } = ImageFormatType.Jpeg;

			// What the stand-in camera can show.
			public IList<Size> SupportedPreviewSizes => new [] { (1920, 1080), (1280, 720), (640, 480) }.Select (s => new Size (camera, s.Item1, s.Item2)).ToList ();

			internal Size PreviewSize { get; private set; }

			internal Size PictureSize { get; private set; }

			public void SetPreviewSize (int width, int height) => PreviewSize = new Size (camera, width, height);

			public void SetPictureSize (int width, int height) => PictureSize = new Size (camera, width, height);

			internal Parameters Copy () => new Parameters (camera) { PictureFormat = PictureFormat, PreviewSize = PreviewSize, PictureSize = PictureSize };
		}
	}
}
