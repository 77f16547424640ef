// Stand-in for Android's Dialog: shown dialogs are listed on the stand-in device for the user to
// answer.
using System;
using Android.Content;
using Android.Runtime;
using StandIn;

namespace Android.App
{
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public partial class Dialog : Java.Lang.Object
	{
		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public bool IsShowing { get; private set; }

		public virtual void Show ()
		{
			IsShowing = true;
			lock (Device.Dialogs)
				Device.Dialogs.Add (this);
			Device.Show ("dialog", Describe ());
		}

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			lock (Device.Dialogs)
				Device.Dialogs.Remove (this);
			Device.Show ("dismiss", Describe ());
		}

		// What the user sees of it.
		protected virtual string Describe () => string.Join (" | ", Parts ());
	}
}
