// Stand-in for the Android launcher and the device's user: starts the app's main activity
// ([Activity(MainLauncher = true)]) on the stand-in device, prints what the app shows, and turns
// typed commands into what a user or the device does. The UI thread is this program's main
// thread; commands are read on another thread and posted to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;

namespace StandIn
{
	static class Launcher
	{
		const string Help = @"commands:
  grant [PERMISSION...]  grant the oldest permission prompt (all it asks, or only those named: grant CAMERA)
  deny                   deny the oldest permission prompt
  item N                 pick item N (0 = the first) of the top dialog
  button positive|negative|neutral   press a button of the top dialog
  handback [FILE]        hand a photo, video or picked file to what waits for one (default: a sample photo)
  ok [REQUEST]           answer the latest started intent (or the one with that request code): done
  cancel [REQUEST]       answer it: canceled
  js METHOD [ARG...]     the page calls the app (js takePicture, js takeMp3 15, js takeVideo 10, js exit)
  back                   press the Back key (an open dialog gets it first)
  home                   press the Home key: the app goes to the background
  pause | stop           pause or stop the top activity (another app covers it)
  resume                 bring the top activity back
  net on|off             connect or disconnect the network
  location LAT LNG       set the device's position
  location error CODE    make location fixes fail with CODE (location error 0: they succeed again)
  sdk N                  set the Android SDK level (e.g. 22, 28)
  install allow|deny     allow or deny this app to install packages
  overlay allow|deny     allow or deny this app to draw over other apps
  start ACTIVITY         start an activity of the app by class name (e.g. start TakePhotoActivity)
  tap VIEW               tap a view of the top activity by its id (e.g. tap netError)
  link URL               the page follows a link (a URL, or a path on the page's server: link list)
  input                  tap the page's file input (<input type=file>): the app asks for a picture for it
  wait SECONDS           wait before reading the next command (for typed-ahead or piped commands)
  help | quit";

		const string Bridge = "AndroidJSSDK";

		static bool running = true;
		// The top activity that the user left (paused or stopped), if any.
		static Activity away;
		static bool awayStopped;

		static int Main (string[] args)
		{
			var dataDir = Path.GetFullPath ("device-data");
			Device.Reset (dataDir);
			Device.Output += Console.WriteLine;
			Console.WriteLine ("launcher: device data in " + dataDir);
			foreach (var dll in Directory.GetFiles (AppContext.BaseDirectory, "*.dll"))
				try {
					Assembly.Load (AssemblyName.GetAssemblyName (dll));
				} catch (Exception) {
				}
			var main = Resources.App == null ? null : Jvm.TypesOf (Resources.App).FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			if (main == null) {
				Console.Error.WriteLine ("launcher: the app has no [Activity(MainLauncher = true)] class");
				return 1;
			}
			Console.WriteLine ("launcher: starting " + main.FullName + " (type help for the commands)");
			Guarded (() => Device.Launch (main));
			new Thread (Read) { IsBackground = true, Name = "input" }.Start ();
			while (running && Device.Current != null)
				Guarded (() => Device.Loop (() => running && Device.Current != null));
			if (running)
				Console.WriteLine ("launcher: the app has closed");
			Environment.Exit (0);
			return 0;
		}

		// What the app throws on the UI thread is printed; the device goes on.
		static void Guarded (Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				Console.WriteLine ("launcher: the app threw " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
			}
		}

		static void Read ()
		{
			string line;
			while ((line = Console.ReadLine ()) != null) {
				var words = line.Split (new [] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				if (words [0] == "wait" && words.Length == 2 && double.TryParse (words [1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var seconds))
					Thread.Sleep (TimeSpan.FromSeconds (seconds));
				else
					Device.Post (() => Run (words));
			}
			Device.Post (() => running = false);
		}

		static void Run (string[] words)
		{
			try {
				if (!Command (words [0].ToLowerInvariant (), words.Skip (1).ToArray ()))
					Say ("unknown command or arguments: " + string.Join (" ", words) + " (type help)");
			} catch (Exception e) {
				Say (words [0] + " failed: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
			}
		}

		static bool Command (string command, string[] args)
		{
			var top = Device.Current;
			var dialog = DialogOf (top);
			var number = System.Globalization.NumberStyles.Float;
			var invariant = System.Globalization.CultureInfo.InvariantCulture;
			switch (command) {
			case "help":
				Console.WriteLine (Help);
				return true;
			case "quit":
				running = false;
				return true;
			case "grant":
				if (!Device.AnswerPrompt (p => args.Length == 0 || args.Any (a => p == a || p.EndsWith ("." + a, StringComparison.Ordinal))))
					Say ("no permission prompt is open");
				return true;
			case "deny" when args.Length == 0:
				if (!Device.AnswerPrompt (false))
					Say ("no permission prompt is open");
				return true;
			case "item" when args.Length == 1 && int.TryParse (args [0], out var which):
				if (dialog == null)
					Say ("no dialog is open");
				else if (!dialog.ClickItem (which))
					Say ("the dialog has no item " + which);
				return true;
			case "button" when args.Length == 1 && Enum.TryParse<DialogButtonType> (args [0], true, out var button) && Enum.IsDefined (button):
				if (dialog == null)
					Say ("no dialog is open");
				else if (!dialog.ClickButton (button))
					Say ("the dialog has no " + args [0] + " button");
				return true;
			case "handback" when args.Length <= 1:
				var file = args.Length == 1 ? Path.GetFullPath (args [0]) : Path.Combine (AppContext.BaseDirectory, "sample.jpg");
				if (!File.Exists (file))
					Say ("no file " + file);
				else if (!Device.HandBack (file))
					Say ("nothing waits for a file");
				return true;
			case "ok" when args.Length == 0 || int.TryParse (args [0], out _):
			case "cancel" when args.Length == 0 || int.TryParse (args [0], out _):
				int? code = args.Length == 1 ? int.Parse (args [0]) : null;
				if (!Device.AnswerStarted (command == "ok" ? Result.Ok : Result.Canceled, null, code))
					Say ("no started intent waits for an answer");
				return true;
			case "js" when args.Length >= 1:
				try {
					Device.CallBridge (Bridge, args [0], args.Skip (1).ToArray<object> ()).ContinueWith (t =>
						Say ("js " + args [0] + " failed: " + t.Exception.GetBaseException ()), System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
				} catch (Exception e) when (e is KeyNotFoundException || e is MissingMethodException || e is FormatException) {
					Say (e.Message);
				}
				return true;
			case "back" when args.Length == 0:
				if (dialog != null) {
					dialog.OnBackPressed ();
					if (dialog.IsShowing)
						Say ("the dialog stays open");
				} else if (top == null)
					Say ("no activity is open");
				else
					top.OnKeyDown (Keycode.Back, new KeyEvent (KeyEventActions.Down, Keycode.Back));
				return true;
			case "home" when args.Length == 0:
				if (top == null || top == away && awayStopped)
					Say ("the app is in the background");
				else {
					// Real Android never delivers the Home key to an app's OnKeyDown. Here the top
					// activity receives it, and is then paused and stopped.
					top.OnKeyDown (Keycode.Home, new KeyEvent (KeyEventActions.Down, Keycode.Home));
					Stop ();
				}
				return true;
			case "pause" when args.Length == 0:
				Pause ();
				return true;
			case "stop" when args.Length == 0:
				Stop ();
				return true;
			case "resume" when args.Length == 0:
				if (top == null || top != away)
					Say ("the top activity is running");
				else {
					if (awayStopped)
						Device.StartTop ();
					away = null;
					Device.ResumeTop ();
					Say (top.GetType ().Name + " resumed");
				}
				return true;
			case "net" when args.Length == 1 && (args [0] == "on" || args [0] == "off"):
				Device.NetworkConnected = args [0] == "on";
				Say ("network " + args [0]);
				return true;
			case "location" when args.Length == 2 && args [0] == "error" && int.TryParse (args [1], out var error):
				Device.LocationErrorCode = error;
				Say ("location error code " + error);
				return true;
			case "location" when args.Length == 2 && double.TryParse (args [0], number, invariant, out var lat) && double.TryParse (args [1], number, invariant, out var lng):
				Device.Latitude = lat;
				Device.Longitude = lng;
				Device.LocationErrorCode = 0;
				Say (FormattableString.Invariant ($"location {lat}, {lng}"));
				return true;
			case "sdk" when args.Length == 1 && int.TryParse (args [0], out var sdk):
				Device.SdkInt = sdk;
				Say ("SDK level " + sdk);
				return true;
			case "install" when args.Length == 1 && (args [0] == "allow" || args [0] == "deny"):
				Device.CanInstallPackages = args [0] == "allow";
				Say ("installs " + (Device.CanInstallPackages ? "allowed" : "denied"));
				return true;
			case "overlay" when args.Length == 1 && (args [0] == "allow" || args [0] == "deny"):
				Device.CanDrawOverlays = args [0] == "allow";
				Say ("overlays " + (Device.CanDrawOverlays ? "allowed" : "denied"));
				return true;
			case "start" when args.Length == 1:
				var type = AppDomain.CurrentDomain.GetAssemblies ().OrderBy (a => a != Resources.App).SelectMany (Jvm.TypesOf)
					.FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract && (t.Name == args [0] || t.FullName == args [0]));
				if (type == null)
					Say ("no activity named " + args [0]);
				else
					Device.Launch (type);
				return true;
			case "tap" when args.Length == 1:
				var view = top?.FindViewById (Resources.IdFor ("id", args [0]));
				if (view == null)
					Say ("no view named " + args [0]);
				else if (!view.PerformClick ())
					Say (args [0] + " does nothing on a tap");
				return true;
			case "link" when args.Length == 1:
				var web = Find<WebView> (top?.Window.DecorView);
				if (web == null)
					Say ("no page is open");
				else
					web.LoadUrl (new Uri (new Uri (web.Url), args [0]).ToString ());
				return true;
			case "input" when args.Length == 0:
				var page = Find<WebView> (top?.Window.DecorView);
				if (page == null || !page.TapFileInput ())
					Say ("no page is open");
				return true;
			default:
				return false;
			}
		}

		// The first view of that type in the tree.
		static T Find<T> (View view) where T : View => view as T ?? (view is ViewGroup group
			? Enumerable.Range (0, group.ChildCount).Select (i => Find<T> (group.GetChildAt (i))).FirstOrDefault (v => v != null) : null);

		// The dialog on screen: the latest one shown over the top activity.
		static Dialog DialogOf (Activity top)
		{
			lock (Device.Dialogs)
				return Device.Dialogs.LastOrDefault (d => !(d.Context is Activity) || d.Context == top);
		}

		static void Pause ()
		{
			var top = Device.Current;
			if (top == null || top == away) {
				Say ("the top activity is not running");
				return;
			}
			Device.PauseTop ();
			away = top;
			awayStopped = false;
			Say (top.GetType ().Name + " paused");
		}

		static void Stop ()
		{
			var top = Device.Current;
			if (top != null && top != away)
				Pause ();
			if (top == null || awayStopped) {
				Say ("the top activity is stopped");
				return;
			}
			Device.StopTop ();
			awayStopped = true;
			Say (top.GetType ().Name + " stopped");
		}

		static void Say (string text) => Console.WriteLine ("launcher: " + text);
	}
}
