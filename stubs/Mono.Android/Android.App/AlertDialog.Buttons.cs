// Stand-in for Android's AlertDialog.Builder: its positive button.
using System;
using Android.Content;

namespace Android.App
{
	public partial class AlertDialog
	{
		public partial class Builder
		{
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.SetButton ((int) DialogButtonType.Positive, text, handler);
				return this;
			}
		}
	}
}
