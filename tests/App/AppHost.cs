using System;
using System.IO;
using System.Linq;
using Android.App;
using StandIn;
using talvario.app.com;

namespace Tests.App
{
	// The app as the launcher starts it: a fresh device, the stand-in server on a copy of the sample
	// site (changed as a test needs) at the address the app's settings name, the main activity
	// launched.
	sealed class AppHost : IDisposable
	{
		public readonly string Site;
		public Server Server;
		public MainActivity Main;

		public AppHost (Action<string> site = null, bool serve = true)
		{
			var root = Path.Combine (Path.GetTempPath (), "app-" + Guid.NewGuid ().ToString ("N"));
			Device.Reset (Path.Combine (root, "device"));
			Site = Path.Combine (root, "site");
			Directory.CreateDirectory (Site);
			foreach (var file in Directory.GetFiles (Path.Combine (Repo, "stubs", "server", "site")))
				File.Copy (file, Path.Combine (Site, Path.GetFileName (file)));
			site?.Invoke (Site);
			if (serve)
				Server = Serve (Site);
		}

		// The app's settings name port 8090: while another run holds it, wait.
		public static Server Serve (string site)
		{
			for (var end = DateTime.UtcNow.AddMinutes (2); ; System.Threading.Thread.Sleep (200)) {
				try {
					return Server.Start (site);
				} catch (System.Net.HttpListenerException) when (DateTime.UtcNow < end) {
				}
			}
		}

		public static string Repo {
			get {
				// The build's output may lie outside the checkout (--artifacts-path): then this file's.
				var dir = AppContext.BaseDirectory;
				while (dir != null && !File.Exists (Path.Combine (dir, "talvarioapp.sln")))
					dir = Path.GetDirectoryName (dir);
				return dir ?? Path.GetFullPath (Path.Combine (Path.GetDirectoryName (Source ()), "..", ".."));
			}
		}

		static string Source ([System.Runtime.CompilerServices.CallerFilePath] string path = null) => path;

		// Starts the app's main activity and lets it run until the condition holds.
		public MainActivity Launch (Func<bool> until = null, int timeoutMs = 5000)
		{
			Main = (MainActivity) Device.Launch (typeof (MainActivity));
			if (until != null)
				Run (until, timeoutMs);
			return Main;
		}

		public void Run (Func<bool> until, int timeoutMs = 5000)
		{
			if (!Device.RunUntil (until, timeoutMs))
				throw new TimeoutException ("the app did not get there; it showed:\n" + string.Join ("\n", Device.Shown));
		}

		public static bool Shown (string kind, string text) => Device.WasShown (kind, text);

		public void Dispose ()
		{
			foreach (var activity in Device.Activities.ToList ())
				if (!activity.IsFinishing)
					activity.Finish ();
			Server?.Stop ();
		}
	}
}
