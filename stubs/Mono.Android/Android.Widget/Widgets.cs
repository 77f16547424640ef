// Stand-in for Android's widgets (android.widget): layouts, images (from the app's drawables),
// progress bars (a change of progress is shown as "progress: <id name> <n>%"), text, the
// chronometer, which ticks each second on the UI thread while it runs, and toasts (shown as
// "toast: <text>").
using System;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.Widget
{
	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public partial class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}
	}

	[Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
	public partial class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context)
		{
		}
	}

	[Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
	public partial class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context)
		{
		}
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : View
	{
		public ImageView (Context context) : base (context)
		{
		}

		public Drawable Drawable { get; private set; }

		public void SetImageDrawable (Drawable drawable) => Drawable = drawable;

		public void SetImageResource (int resId) => Drawable = Android.Support.V4.Content.ContextCompat.GetDrawable (Context, resId);

		internal override void Inflated (XElement element)
		{
			base.Inflated (element);
			var src = (string) element.Attribute (Device.AndroidNs + "src");
			// The app's own drawables; the platform's (@android:drawable/...) are not the app's to ship.
			if (src != null && src.StartsWith ("@drawable/", StringComparison.Ordinal))
				SetImageResource (StandIn.Resources.IdFor ("drawable", src.Substring (10)));
		}
	}

	[Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public partial class ProgressBar : View
	{
		int progress;

		public ProgressBar (Context context) : base (context)
		{
		}

		public int Max { get; set; } = 100;

		public int Progress {
			get => progress;
			set {
				value = Math.Max (0, Math.Min (value, Max));
				if (value == progress)
					return;
				progress = value;
				Device.Show ("progress", Name + " " + (Max <= 0 ? 0 : progress * 100 / Max) + "%");
			}
		}

		internal override void Inflated (XElement element)
		{
			base.Inflated (element);
			Max = (int?) element.Attribute (Device.AndroidNs + "max") ?? Max;
			progress = (int?) element.Attribute (Device.AndroidNs + "progress") ?? progress;
		}
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public partial class TextView : View
	{
		public TextView (Context context) : base (context)
		{
		}

		public string Text { get; set; } = "";

		internal override void Inflated (XElement element)
		{
			base.Inflated (element);
			Text = (string) element.Attribute (Device.AndroidNs + "text") ?? Text;
		}
	}

	// Shows the time since its base (SystemClock.ElapsedRealtime) as MM:SS and ticks each second
	// while it runs and its activity lives.
	[Register ("android/widget/Chronometer", DoNotGenerateAcw = true)]
	public partial class Chronometer : TextView
	{
		Timer timer;

		public Chronometer (Context context) : base (context)
		{
			Base = Android.OS.SystemClock.ElapsedRealtime ();
			Update ();
		}

		public long Base { get; set; }

		public event EventHandler<ChronometerTickEventArgs> ChronometerTick;

		public void Start ()
		{
			if (timer != null)
				return;
			Timer started = null;
			started = timer = new Timer (_ => Device.Post (() => {
				if (timer != started)
					return;
				if (Context is Android.App.Activity activity && !Device.Activities.Contains (activity)) {
					Stop ();
					return;
				}
				Update ();
				ChronometerTick?.Invoke (this, new ChronometerTickEventArgs (this));
			}), null, 1000, 1000);
		}

		public void Stop ()
		{
			timer?.Dispose ();
			timer = null;
		}

		void Update ()
		{
			var seconds = Math.Max (0, (Android.OS.SystemClock.ElapsedRealtime () - Base) / 1000);
			Text = $"{seconds / 60:00}:{seconds % 60:00}";
		}

		public partial class ChronometerTickEventArgs : EventArgs
		{
			public ChronometerTickEventArgs (Chronometer chronometer)
			{
				Chronometer = chronometer;
			}

			public Chronometer Chronometer { get; }
		}
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public partial class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast (string text)
		{
			this.text = text;
		}

		public static Toast MakeText (Context context, string text, [GeneratedEnum] ToastLength duration) => new Toast (text);

		public void Show () => Device.Show ("toast", text);

		// A toast that is cancelled goes away before its time; what it said stays in the log.
		public void Cancel ()
		{
		}
	}
}
