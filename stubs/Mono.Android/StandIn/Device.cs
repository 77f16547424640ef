// Stand-in for the Android device and its user: the settings that the host's user sets (SDK level,
// network, location, granted permissions, install and overlay rights), the UI thread, the
// activity stack, and what the app shows (toasts, dialogs, pages, scripts, started intents,
// permission prompts), which waits for the user's answer. The launcher and the tests drive it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace StandIn
{
	public static class Device
	{
		static readonly object gate = new object ();
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		static Thread uiThread;
		// Which device a thread works for: what a thread of an earlier device posts is dropped.
		static readonly AsyncLocal<int> era = new AsyncLocal<int> ();
		static int currentEra;

		// The host's settings.
		public static int SdkInt = 28;
		public static bool NetworkConnected = true;
		public static bool CanInstallPackages = true;
		public static bool CanDrawOverlays;
		public static double Latitude = 22.543099;
		public static double Longitude = 114.057868;
		public static int LocationErrorCode;
		public static readonly HashSet<string> Granted = new HashSet<string> ();
		// Permissions that the user denied at a prompt (the system then lets the app say why it asks).
		public static readonly HashSet<string> Denied = new HashSet<string> ();
		public static string DataDir = Path.Combine (Path.GetTempPath (), "android-device");
		// The back camera's preview and picture sizes (width, height), in the camera's order.
		public static (int Width, int Height)[] PreviewSizes, PictureSizes;

		// What the app shows, in order, as "kind: text".
		public static readonly List<string> Shown = new List<string> ();
		public static event Action<string> Output;

		public static void Show (string kind, string text)
		{
			if (era.Value != currentEra)
				return;
			var line = kind + ": " + text;
			lock (gate)
				Shown.Add (line);
			Output?.Invoke (line);
		}

		public static bool WasShown (string kind, string text) => ShownOf (kind).Any (t => t.Contains (text));

		public static List<string> ShownOf (string kind)
		{
			lock (gate)
				return Shown.Where (l => l.StartsWith (kind + ": ", StringComparison.Ordinal)).Select (l => l.Substring (kind.Length + 2)).ToList ();
		}

		// A new device: the calling thread becomes its UI thread; settings and data are reset.
		public static void Reset (string dataDir = null)
		{
			lock (gate) {
				Shown.Clear ();
				Activities.Clear ();
				Prompts.Clear ();
				Started.Clear ();
				Captures.Clear ();
			}
			lock (Dialogs)
				Dialogs.Clear ();
			lock (Granted)
				Granted.Clear ();
			lock (Denied)
				Denied.Clear ();
			lock (Bridges)
				Bridges.Clear ();
			lock (media)
				media.Clear ();
			while (queue.TryTake (out _)) {
			}
			uiThread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext (new Android.App.SyncContext ());
			era.Value = ++currentEra;
			SdkInt = 28;
			NetworkConnected = true;
			CanInstallPackages = true;
			CanDrawOverlays = false;
			LocationErrorCode = 0;
			Latitude = 22.543099;
			Longitude = 114.057868;
			PreviewSizes = new [] { (1920, 1080), (1280, 720), (640, 480) };
			PictureSizes = new [] { (4000, 3000), (1920, 1080), (1280, 720), (640, 480) };
			Android.Hardware.Camera.InUse = false;
			DataDir = dataDir ?? DataDir;
			Directory.CreateDirectory (DataDir);
			manifest = null;
		}

		// The UI thread

		public static bool OnUiThread => uiThread == null || Thread.CurrentThread == uiThread;

		public static void Post (Action action)
		{
			var mine = era.Value;
			queue.Add (() => {
				if (mine == currentEra)
					action ();
			});
		}

		public static void RunOnUiThread (Action action)
		{
			if (OnUiThread)
				action ();
			else
				Post (action);
		}

		// Runs what other threads posted, on the UI thread, until the condition holds or the time
		// is up.
		public static bool RunUntil (Func<bool> condition, int timeoutMs = 5000)
		{
			uiThread ??= Thread.CurrentThread;
			var end = DateTime.UtcNow.AddMilliseconds (timeoutMs);
			while (!condition ()) {
				var left = (int) (end - DateTime.UtcNow).TotalMilliseconds;
				if (left <= 0)
					return false;
				if (queue.TryTake (out var action, Math.Min (left, 50)))
					action ();
			}
			return true;
		}

		// Runs what is posted now and for the given time.
		public static void RunFor (int milliseconds) => RunUntil (() => false, milliseconds);

		// The device's clock (SystemClock.ElapsedRealtime, ms): this machine's uptime plus the time
		// that Pass lets go by at once (a long wait of the user).
		static long passed;

		public static long Uptime => Environment.TickCount64 + Interlocked.Read (ref passed);

		public static void Pass (int milliseconds) => Interlocked.Add (ref passed, milliseconds);

		// Runs posted actions until the given action is false: the launcher's loop.
		public static void Loop (Func<bool> running)
		{
			uiThread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext (new Android.App.SyncContext ());
			while (running ())
				if (queue.TryTake (out var action, 50))
					action ();
		}

		// The app's manifest

		static XDocument manifest;
		// The namespace of the android: attributes in the app's manifest and resource files.
		public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		public static XDocument Manifest {
			get {
				if (manifest == null && Resources.Exists ("Properties/AndroidManifest.xml"))
					using (var stream = Resources.Open ("Properties/AndroidManifest.xml"))
						manifest = XDocument.Load (stream);
				return manifest;
			}
		}

		public static string PackageName => (string) Manifest?.Root.Attribute ("package") ?? "com.example.app";

		public static int VersionCode => (int?) Manifest?.Root.Attribute (AndroidNs + "versionCode") ?? 1;

		public static string VersionName => (string) Manifest?.Root.Attribute (AndroidNs + "versionName") ?? "1.0";

		// Activities

		public static readonly List<Activity> Activities = new List<Activity> ();

		public static Activity Current {
			get {
				lock (gate)
					return Activities.LastOrDefault ();
			}
		}

		// Permission prompts, answered by the user.

		public sealed class PermissionPrompt
		{
			public Context Context;
			public string[] Permissions;
			public Action<Permission[]> Answered;
		}

		public static readonly List<PermissionPrompt> Prompts = new List<PermissionPrompt> ();

		public static void Prompt (Context context, string[] permissions, Action<Permission[]> answered)
		{
			lock (gate)
				Prompts.Add (new PermissionPrompt { Context = context, Permissions = permissions, Answered = answered });
			Show ("prompt", string.Join (", ", permissions));
		}

		// The user answers the oldest prompt: grant or deny each permission it asks for.
		public static bool AnswerPrompt (Func<string, bool> grant)
		{
			PermissionPrompt prompt;
			lock (gate) {
				prompt = Prompts.FirstOrDefault ();
				if (prompt == null)
					return false;
				Prompts.RemoveAt (0);
			}
			var results = prompt.Permissions.Select (p => grant (p) ? Permission.Granted : Permission.Denied).ToArray ();
			for (int i = 0; i < results.Length; i++)
				if (results [i] == Permission.Granted)
					lock (Granted)
						Granted.Add (prompt.Permissions [i]);
				else
					lock (Denied)
						Denied.Add (prompt.Permissions [i]);
			RunOnUiThread (() => prompt.Answered (results));
			return true;
		}

		public static bool AnswerPrompt (bool grant) => AnswerPrompt (p => grant);

		// Intents started for a result that the user, a system page or another app answers.

		public sealed class StartedIntent
		{
			public Context From;
			public Intent Intent;
			public int RequestCode;
			public Action<int, Result, Intent> Answered;
		}

		public static readonly List<StartedIntent> Started = new List<StartedIntent> ();

		public static void Start (Context from, Intent intent, int requestCode, Action<int, Result, Intent> answered)
		{
			if (intent.ComponentType != null) {
				var activity = Launch (intent.ComponentType, intent);
				activity.Caller = answered == null ? null : new StartedIntent { From = from, Intent = intent, RequestCode = requestCode, Answered = answered };
				return;
			}
			lock (gate)
				Started.Add (new StartedIntent { From = from, Intent = intent, RequestCode = requestCode, Answered = answered });
			Show ("intent", (requestCode >= 0 ? $"(request {requestCode}) " : "") + intent);
		}

		// The user answers the latest started intent (or the one with this request code).
		public static bool AnswerStarted (Result result, Intent data, int? requestCode = null)
		{
			StartedIntent started;
			lock (gate) {
				started = Started.LastOrDefault (s => requestCode == null || s.RequestCode == requestCode);
				if (started == null)
					return false;
				Started.Remove (started);
			}
			if (started.Answered != null)
				RunOnUiThread (() => started.Answered (started.RequestCode, result, data));
			return true;
		}

		public static StartedIntent LastStarted (Func<Intent, bool> match = null)
		{
			lock (gate)
				return Started.LastOrDefault (s => match == null || match (s.Intent));
		}

		// Starts an activity as the system does: create, start, resume; the one below pauses.
		public static Activity Launch (Type activityType, Intent intent = null)
		{
			var below = Current;
			// The system creates the Java class that the intent names: for a bound library
			// activity, its Java-side class.
			var activity = (Activity) Activator.CreateInstance (Jvm.GetClass (Jvm.JniName (activityType)).Type ?? activityType);
			activity.Intent = intent ?? new Intent ();
			below?.PerformPause ();
			lock (gate)
				Activities.Add (activity);
			Show ("activity", activityType.Name);
			activity.PerformCreate ();
			activity.PerformStart ();
			activity.PerformResume ();
			below?.PerformStop ();
			return activity;
		}

		// The user leaves the top activity or comes back to it (home, another app): the lifecycle
		// steps that the system runs then, one by one.
		public static void PauseTop () => Current?.PerformPause ();
		public static void StopTop () => Current?.PerformStop ();
		public static void StartTop () => Current?.PerformStart ();
		public static void ResumeTop () => Current?.PerformResume ();

		internal static void Finished (Activity activity)
		{
			bool wasTop;
			lock (gate) {
				wasTop = Activities.LastOrDefault () == activity;
				if (!Activities.Remove (activity))
					return;
			}
			Show ("finish", activity.GetType ().Name);
			if (wasTop) {
				activity.PerformPause ();
				activity.PerformStop ();
			}
			activity.PerformDestroy ();
			var caller = activity.Caller;
			if (caller != null)
				caller.Answered (caller.RequestCode, activity.ResultCode, activity.ResultData);
			var now = Current;
			if (wasTop && now != null) {
				now.PerformStart ();
				now.PerformResume ();
			}
		}

		// Dialogs shown, the top one answers the user.

		public static readonly List<Dialog> Dialogs = new List<Dialog> ();

		public static Dialog TopDialog {
			get {
				lock (Dialogs)
					return Dialogs.LastOrDefault ();
			}
		}
	
		// The camera: a capture waits for the photo that the user hands back (a file of this
		// machine).

		public static readonly List<Action<string>> Captures = new List<Action<string>> ();

		public static void Capture (string what, Action<string> photoTaken)
		{
			lock (gate)
				Captures.Add (photoTaken);
			Show ("camera", what);
		}

		public static bool AnswerCapture (string photoPath)
		{
			Action<string> capture;
			lock (gate) {
				capture = Captures.FirstOrDefault ();
				if (capture == null)
					return false;
				Captures.RemoveAt (0);
			}
			RunOnUiThread (() => capture (photoPath));
			return true;
		}
	
		// The media store: files of the device by content URI (content://media/external/<kind>/media/<id>).

		static readonly List<string> media = new List<string> ();

		public static Android.Net.Uri AddMedia (string kind, string path)
		{
			lock (media) {
				media.Add (path);
				return Android.Net.Uri.Parse ($"content://media/external/{kind}/media/{media.Count}");
			}
		}

		public static string MediaPath (Android.Net.Uri uri)
		{
			if (uri?.Scheme == "file")
				return uri.Path;
			lock (media)
				return uri?.Authority == "media" && int.TryParse (uri.LastPathSegment, out var id) && id >= 1 && id <= media.Count ? media [id - 1] : null;
		}

		// The user hands back a file (a photo, a video, a picked file) to what waits for one: the
		// camera, a capture intent (written to its output) or a picker (a new media URI).
		public static bool HandBack (string path)
		{
			if (AnswerCapture (path))
				return true;
			var started = LastStarted (i => i.Action == "android.media.action.IMAGE_CAPTURE" || i.Action == "android.media.action.VIDEO_CAPTURE"
				|| i.Action == Intent.ActionPick || i.Action == Intent.ActionGetContent);
			if (started == null)
				return false;
			var intent = started.Intent;
			var output = intent.GetParcelableExtra ("output") as Android.Net.Uri;
			Intent data = null;
			if (output != null)
				File.Copy (path, MediaPath (output), true);
			if (intent.Action != "android.media.action.IMAGE_CAPTURE") {
				var type = intent.Type ?? "";
				var kind = type.StartsWith ("image") || intent.Action == "android.media.action.IMAGE_CAPTURE" ? "images" : type.StartsWith ("audio") ? "audio"
					: type.StartsWith ("video") || intent.Action == "android.media.action.VIDEO_CAPTURE" ? "video" : "files";
				data = new Intent ().SetData (output ?? AddMedia (kind, Path.GetFullPath (path)));
			}
			return AnswerStarted (Result.Ok, data, started.RequestCode);
		}

		// Objects that the page's script can call, by name (WebView.AddJavascriptInterface).
		public static readonly Dictionary<string, object> Bridges = new Dictionary<string, object> ();

		// The page calls a bridge method, as the script engine does: on its own thread.
		public static System.Threading.Tasks.Task CallBridge (string name, string method, params object[] args)
		{
			object bridge;
			lock (Bridges)
				if (!Bridges.TryGetValue (name, out bridge))
					throw new KeyNotFoundException ("no page bridge named " + name);
			var target = bridge.GetType ().GetMethods ().FirstOrDefault (m =>
				m.GetCustomAttributes (typeof (Java.Interop.ExportAttribute), false).Cast<Java.Interop.ExportAttribute> ().Any (e => e.Name == method)
				&& m.GetParameters ().Length == args.Length)
				?? throw new MissingMethodException ("the page bridge has no method " + method);
			var values = target.GetParameters ().Select ((p, i) => Convert.ChangeType (args [i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray ();
			return System.Threading.Tasks.Task.Run (() => target.Invoke (bridge, values));
		}
	}
}
