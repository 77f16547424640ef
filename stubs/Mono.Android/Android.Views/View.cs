// Stand-in for Android's views (android.view): the view tree that a layout inflates into, found by
// id, with visibility (a change is shown as "view: <id name> <visibility>") and clicks; the layout
// inflater, which reads the app's Resources/layout files; windows, which hold a content view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using StandIn;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		ViewStates visibility;

		public View (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		// View.NO_ID until the layout gives one.
		public int Id { get; set; } = -1;

		// The layout file that this view is the root of, if any.
		internal string LayoutName { get; set; }

		public ViewStates Visibility {
			get => visibility;
			set {
				if (visibility == value)
					return;
				visibility = value;
				Device.Show ("view", Name + " " + value.ToString ().ToLowerInvariant ());
			}
		}

		// The id's name, as the user knows the view.
		internal string Name {
			get {
				try {
					return Id == -1 ? GetType ().Name : StandIn.Resources.NameOf (Id).name;
				} catch (KeyNotFoundException) {
					return GetType ().Name;
				}
			}
		}

		public event EventHandler Click;

		// The user taps the view: true if a click handler was there to hear it.
		public bool PerformClick ()
		{
			var click = Click;
			if (click == null)
				return false;
			click (this, EventArgs.Empty);
			return true;
		}

		public View FindViewById (int id) => Find (id);

		public T FindViewById<T> (int id) where T : View => (T) Find (id);

		internal virtual View Find (int id) => Id == id ? this : null;

		// The attributes of the layout element that made this view.
		internal virtual void Inflated (XElement element)
		{
			var id = (string) element.Attribute (Device.AndroidNs + "id");
			if (id != null && (id.StartsWith ("@+id/", StringComparison.Ordinal) || id.StartsWith ("@id/", StringComparison.Ordinal)))
				Id = StandIn.Resources.IdFor ("id", id.Substring (id.IndexOf ('/') + 1));
			switch ((string) element.Attribute (Device.AndroidNs + "visibility")) {
			case "gone": visibility = ViewStates.Gone; break;
			case "invisible": visibility = ViewStates.Invisible; break;
			}
		}

		// A touch on the view (the argument of its Touch event).
		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; }
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract partial class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		protected ViewGroup (Context context) : base (context)
		{
		}

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public void AddView (View child) => children.Add (child);

		public void RemoveAllViews () => children.Clear ();

		internal override View Find (int id) => base.Find (id) ?? children.Select (c => c.Find (id)).FirstOrDefault (v => v != null);
	}

	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public partial class LayoutInflater : Java.Lang.Object
	{
		static readonly string[] prefixes = { "android/widget/", "android/webkit/", "android/view/" };
		static Dictionary<string, Type> viewTypes;
		readonly Context context;

		LayoutInflater (Context context)
		{
			this.context = context;
		}

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		// Inflates a layout of the app; with a root, the layout is added to it and the root returned.
		public View Inflate (int resource, ViewGroup root)
		{
			var (type, name) = StandIn.Resources.NameOf (resource);
			if (type != "layout")
				throw new KeyNotFoundException ($"android.content.res.Resources$NotFoundException: Resource ID #0x{resource:x} type is not a layout");
			XElement xml;
			using (var stream = StandIn.Resources.Open ($"Resources/layout/{name}.xml"))
				xml = XDocument.Load (stream, LoadOptions.SetLineInfo).Root;
			var view = Create (xml);
			view.LayoutName = name;
			if (root == null)
				return view;
			root.AddView (view);
			return root;
		}

		View Create (XElement element)
		{
			var tag = element.Name.LocalName;
			var view = (View) Activator.CreateInstance (ViewType (tag) ?? throw new InvalidOperationException (
				$"android.view.InflateException: Binary XML file line #{((IXmlLineInfo) element).LineNumber}: Error inflating class {tag}"), context);
			view.Inflated (element);
			if (view is ViewGroup group)
				foreach (var child in element.Elements ())
					group.AddView (Create (child));
			return view;
		}

		// A tag names a view class: android.widget, android.webkit or android.view's, or one by its
		// full Java name.
		static Type ViewType (string tag)
		{
			lock (prefixes)
				viewTypes ??= Jvm.TypesOf (typeof (View).Assembly).Where (t => typeof (View).IsAssignableFrom (t) && !t.IsAbstract)
					.Select (t => (name: t.GetCustomAttributes (typeof (RegisterAttribute), false).Cast<RegisterAttribute> ().FirstOrDefault ()?.Name, type: t))
					.Where (e => e.name != null).ToDictionary (e => e.name, e => e.type);
			if (tag.Contains ('.'))
				return viewTypes.TryGetValue (tag.Replace ('.', '/'), out var named) ? named : Java.Interop.TypeManager.GetJavaToManagedType (tag.Replace ('.', '/'));
			return prefixes.Select (p => viewTypes.TryGetValue (p + tag, out var type) ? type : null).FirstOrDefault (t => t != null);
		}
	}

	public enum WindowFeatures
	{
		NoTitle = 1,
	}

	// A window of an activity or a dialog: the features it asks for and its content view.
	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public partial class Window : Java.Lang.Object
	{
		readonly Context context;
		readonly HashSet<WindowFeatures> features = new HashSet<WindowFeatures> ();
		View content;

		internal Window (Context context)
		{
			this.context = context;
		}

		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();

		internal View Content => content;

		public bool RequestFeature (WindowFeatures featureId)
		{
			if (content != null)
				throw new InvalidOperationException ("android.util.AndroidRuntimeException: requestFeature() must be called before adding content");
			return features.Add (featureId);
		}

		public void SetContentView (int layoutResID) => SetContentView (LayoutInflater.From (context).Inflate (layoutResID, null));

		public void SetContentView (View view) => content = view;

		public View FindViewById (int id) => content?.Find (id);
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		CenterHorizontal = 1,
		Left = 3,
		Right = 5,
		CenterVertical = 16,
		Center = 17,
		Top = 48,
		Bottom = 80,
	}

	[Register ("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
	public partial class WindowManagerLayoutParams : Java.Lang.Object
	{
		public GravityFlags Gravity { get; set; }
	}

	// Keys and touches.

	public enum Keycode
	{
		Home = 3,
		Back = 4,
		Menu = 82,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
	}

	[Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public partial class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; }

		public Keycode KeyCode { get; }

		// How often the key repeated while held down.
		public int RepeatCount { get; }
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed partial class MotionEvent : Java.Lang.Object
	{
		public MotionEventActions Action { get; }
	}
}
