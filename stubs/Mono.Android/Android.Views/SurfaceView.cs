// Stand-in for Android's SurfaceView and its holder: the surface is made once the view is laid out,
// so a callback added to the holder hears of it (created, then its size) on the UI thread.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using StandIn;

namespace Android.Views
{
	public enum SurfaceType
	{
		Normal = 0,
		Hardware = 1,
		Gpu = 2,
		PushBuffers = 3,
	}

	public interface ISurfaceHolderCallback : IJavaObject
	{
		void SurfaceChanged (ISurfaceHolder holder, [GeneratedEnum] Android.Graphics.Format format, int width, int height);
		void SurfaceCreated (ISurfaceHolder holder);
		void SurfaceDestroyed (ISurfaceHolder holder);
	}

	public interface ISurfaceHolder : IJavaObject
	{
		void AddCallback (ISurfaceHolderCallback callback);
		void SetType ([GeneratedEnum] SurfaceType type);
	}

	[Register ("android/view/SurfaceView", DoNotGenerateAcw = true)]
	public partial class SurfaceView : View
	{
		// The stand-in screen, which the surface fills.
		internal const int Width = 1080, Height = 1920;

		public SurfaceView (Context context) : base (context)
		{
			Holder = new SurfaceHolder (this);
		}

		public ISurfaceHolder Holder { get; }

		internal sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
		{
			// Whether the surface is made.
			internal bool Created;

			readonly SurfaceView view;
			readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback> ();

			public SurfaceHolder (SurfaceView view)
			{
				this.view = view;
			}

			public SurfaceType Type { get; private set; }

			public void AddCallback (ISurfaceHolderCallback callback)
			{
				callbacks.Add (callback);
				Device.Post (() => {
					Created = true;
					callback.SurfaceCreated (this);
					callback.SurfaceChanged (this, Android.Graphics.Format.Rgba8888, Width, Height);
				});
			}

			public void SetType (SurfaceType type) => Type = type;

			public override string ToString () => view.Name;
		}
	}
}
