// Stand-in for Android's camera (android.hardware.Camera): the stand-in device's back camera, which
// one client at a time opens until it releases it, its parameters (the preview and picture sizes
// that the device supports, the sizes and format asked for; others fail) and its preview on a
// surface that exists, shown as "camera: ...".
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
		internal static bool InUse;
		Parameters parameters;
		ISurfaceHolder display;
		bool previewing;

		Camera ()
		{
			parameters = new Parameters (this);
		}

		public static Camera Open ()
		{
			if (InUse)
				throw new InvalidOperationException ("java.lang.RuntimeException: Fail to connect to camera service");
			InUse = true;
			Device.Show ("camera", "open");
			return new Camera ();
		}

		public void Release ()
		{
			previewing = false;
			InUse = false;
		}

		public Parameters GetParameters () => parameters.Copy ();

		public void SetParameters (Parameters parameters)
		{
			if (!Supported (parameters.SupportedPreviewSizes, parameters.PreviewSize) || !Supported (parameters.SupportedPictureSizes, parameters.PictureSize))
				throw new InvalidOperationException ("java.lang.RuntimeException: setParameters failed");
			this.parameters = parameters.Copy ();
		}

		static bool Supported (IList<Size> sizes, Size size) => sizes.Any (s => s.Width == size.Width && s.Height == size.Height);

		// A holder whose surface is not made yet takes nothing: the preview then shows nowhere.
		public void SetPreviewDisplay (ISurfaceHolder holder)
		{
			display = (holder as SurfaceView.SurfaceHolder)?.Created == true ? holder : null;
			ShowPreview ();
		}

		public void StartPreview ()
		{
			previewing = true;
			ShowPreview ();
		}

		void ShowPreview ()
		{
			var size = parameters.PreviewSize;
			if (previewing && display != null)
				Device.Show ("camera", $"preview {size.Width}x{size.Height} on {display}");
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

			// What the stand-in device's camera can show and take.
			public IList<Size> SupportedPreviewSizes => Device.PreviewSizes.Select (s => new Size (camera, s.Width, s.Height)).ToList ();

			public IList<Size> SupportedPictureSizes => Device.PictureSizes.Select (s => new Size (camera, s.Width, s.Height)).ToList ();

			internal Size PreviewSize { get; private set; }

			internal Size PictureSize { get; private set; }

			public void SetPreviewSize (int width, int height) => PreviewSize = new Size (camera, width, height);

			public void SetPictureSize (int width, int height) => PictureSize = new Size (camera, width, height);

			internal Parameters Copy () => new Parameters (camera) { PictureFormat = PictureFormat, PreviewSize = PreviewSize, PictureSize = PictureSize };
		}
	}
}
