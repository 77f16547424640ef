// Stand-in for Android's dialogs: Dialog's window, content and cancelling; AlertDialog with its
// title, message, items and buttons, and ProgressDialog with its progress. The user answers the
// dialog on top (StandIn.Device.TopDialog) by picking an item or pressing a button, which runs the
// app's handler and closes the dialog, as Android's alert dialogs do.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.Content
{
	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	public interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which)
		{
			Which = which;
		}

		public int Which { get; }
	}
}

namespace Android.App
{
	public partial class Dialog : IDialogInterface
	{
		Window window;
		bool cancelable = true;
		internal string title, message;
		internal string[] items;
		internal EventHandler<DialogClickEventArgs> itemHandler;
		internal readonly SortedDictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)> ();

		public Window Window => window ??= new Window (Context);

		public void SetContentView (View view) => Window.SetContentView (view);

		public View FindViewById (int id) => Window.FindViewById (id);

		public void SetTitle (string title) => this.title = title;

		public void SetCancelable (bool flag) => cancelable = flag;

		public void SetCanceledOnTouchOutside (bool cancel)
		{
			if (cancel)
				cancelable = true;
		}

		public event EventHandler CancelEvent;

		public void Cancel ()
		{
			Dismiss ();
			CancelEvent?.Invoke (this, EventArgs.Empty);
		}

		// The Back key: a cancelable dialog is cancelled.
		public void OnBackPressed ()
		{
			if (cancelable)
				Cancel ();
		}

		// The user picks an item of the dialog's list: false if it has no such item.
		public bool ClickItem (int which)
		{
			if (!IsShowing || items == null || which < 0 || which >= items.Length)
				return false;
			itemHandler?.Invoke (this, new DialogClickEventArgs (which));
			Dismiss ();
			return true;
		}

		// The user presses one of the dialog's buttons: false if it has no such button.
		public bool ClickButton (DialogButtonType which)
		{
			if (!IsShowing || !buttons.TryGetValue ((int) which, out var button))
				return false;
			button.handler?.Invoke (this, new DialogClickEventArgs ((int) which));
			Dismiss ();
			return true;
		}

		// What the user sees: title, message, content, list items and buttons.
		internal IEnumerable<string> Parts ()
		{
			yield return title ?? GetType ().Name;
			if (message != null)
				yield return message;
			if (Window.Content?.LayoutName != null)
				yield return Window.Content.LayoutName;
			if (items != null)
				yield return "items: " + string.Join (", ", items.Select ((item, i) => i + " " + item));
			if (buttons.Count > 0)
				yield return "buttons: " + string.Join (", ", buttons.Select (b => ((DialogButtonType) b.Key).ToString ().ToLowerInvariant () + " " + b.Value.text));
		}
	}

	[Register ("android/app/AlertDialog", DoNotGenerateAcw = true)]
	public partial class AlertDialog : Dialog
	{
		protected AlertDialog (Context context) : base (context)
		{
		}

		public void SetMessage (string message) => this.message = message;

		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => buttons [whichButton] = (text, handler);

		[Register ("android/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder (Context context)
			{
				dialog = new AlertDialog (context);
			}

			public Builder SetTitle (string title)
			{
				dialog.title = title;
				return this;
			}

			public Builder SetMessage (string message)
			{
				dialog.message = message;
				return this;
			}

			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.items = items;
				dialog.itemHandler = handler;
				return this;
			}

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.SetButton ((int) DialogButtonType.Negative, text, handler);
				return this;
			}

			public Builder SetCancelable (bool cancelable)
			{
				dialog.SetCancelable (cancelable);
				return this;
			}

			public AlertDialog Create () => dialog;

			public AlertDialog Show ()
			{
				dialog.Show ();
				return dialog;
			}
		}
	}

	public enum ProgressDialogStyle
	{
		Spinner = 0,
		Horizontal = 1,
	}

	// A dialog with a progress bar; a change of a horizontal bar's progress is shown as
	// "progress: <title> <n>%".
	[Register ("android/app/ProgressDialog", DoNotGenerateAcw = true)]
	public partial class ProgressDialog : AlertDialog
	{
		int progress;

		public ProgressDialog (Context context) : base (context)
		{
		}

		ProgressDialogStyle style;

		public void SetProgressStyle (ProgressDialogStyle style) => this.style = style;

		public int Max { get; set; } = 100;

		public int Progress {
			get => progress;
			set {
				value = Math.Max (0, Math.Min (value, Max));
				if (value == progress)
					return;
				progress = value;
				if (style == ProgressDialogStyle.Horizontal)
					Device.Show ("progress", (title ?? GetType ().Name) + " " + Percent + "%");
			}
		}

		int Percent => Max <= 0 ? 0 : progress * 100 / Max;

		// A horizontal bar shows the percentage, a spinner only turns.
		protected override string Describe () => style == ProgressDialogStyle.Horizontal
			? string.Join (" | ", Parts ().Take (1).Concat (new [] { Percent + "%" }).Concat (Parts ().Skip (1))) : base.Describe ();
	}

	public partial class Application
	{
		// The application context.
		public static Android.Content.Context Context => Instance;
	}
}
