/*
 * Drives MainActivity and TakePhotoActivity through an AppHost that launches them and serves a
 * site over localhost, then checks what Device recorded under channels such as page, view, toast,
 * script, analytics and camera. Most tests pass Launch an until condition and then poll further
 * with host.Run or Device.RunFor instead of sleeping for a fixed time. Device settings such as
 * SdkInt, NetworkConnected, Granted, Latitude and LocationErrorCode are set before the step they
 * should affect. The helpers below turn those recordings into wait conditions and counts.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using StandIn;
using talvario.app.com;
using Xunit;

namespace Tests.App
{
	// The start, Back, the lifecycle, the location, the permission helper and the
	// camera preview, through MainActivity as the launcher starts it.
	public class StartTests
	{
		/// <summary>
		/// Loaded looks for this URL followed by status 200, and the server-down test looks for it
		/// followed by error, so the page record is the URL and then the outcome.
		/// </summary>
		const string Home = "http://localhost:8090/home";
		/// <summary>
		/// The toast that the first Back on the home page shows; the Back test counts how often it
		/// appears.
		/// </summary>
		const string Exit = "再按一次退出程序！";
		/// <summary>
		/// The five permissions in the order the prompt must list them; the partial-grant test
		/// pre-grants by index into this array, so reordering it changes which ones are asked.
		/// </summary>
		static readonly string[] Location = { "android.permission.ACCESS_FINE_LOCATION", "android.permission.ACCESS_NETWORK_STATE",
			"android.permission.ACCESS_WIFI_STATE", "android.permission.ACCESS_COARSE_LOCATION", "android.permission.CHANGE_WIFI_STATE" };

		/// <summary>
		/// True once the page channel holds the home URL with status 200; used as a wait condition,
		/// not a one-off check.
		/// </summary>
		static bool Loaded () => AppHost.Shown ("page", Home + " 200");

		/// <summary>
		/// Sends the key straight to OnKeyDown with a matching Down event, so the activity handles
		/// it as a key press.
		/// </summary>
		static void Key (Activity activity, Keycode key) => activity.OnKeyDown (key, new KeyEvent (KeyEventActions.Down, key));

		/// <summary>
		/// Every script the page ran that calls setLocationFromApp, in the order they ran; the
		/// tests count pushed positions by the length of this array.
		/// </summary>
		static string[] Pushes () => Device.ShownOf ("script").Where (s => s.Contains ("setLocationFromApp(")).ToArray ();

		[Fact]
		public void StartLoadsTheHomePageAndHidesTheLoadingBarAndStartImage ()
		{
			using var host = new AppHost ();
			// Waits for both the load and the hidden start image, since either may come first.
			var main = host.Launch (until: () => Loaded () && AppHost.Shown ("view", "startImg gone"));
			Assert.Equal ((ViewStates.Gone, ViewStates.Gone), (main.loadingbar.Visibility, main.netError.Visibility));
			Assert.Empty (Device.ShownOf ("toast"));
		}

		[Fact]
		public void WithTheServerDownTheNetErrorImageShowsAndATapOnItReloads ()
		{
			using var host = new AppHost ();
			// Stopping the server before Launch makes the first load fail, which is what shows the
			// net-error image.
			host.Server.Stop ();
			var main = host.Launch (until: () => AppHost.Shown ("page", Home + " error"));
			Assert.Equal ((ViewStates.Visible, ViewStates.Visible), (main.netError.Visibility, main.startImg.Visibility));

			// A new server on the same site replaces the stopped one, so the reload that the tap
			// starts can succeed.
			host.Server = AppHost.Serve (host.Site);
			Assert.True (main.netError.PerformClick ());
			host.Run (Loaded);
			Assert.Equal ((ViewStates.Gone, ViewStates.Gone), (main.netError.Visibility, main.startImg.Visibility));
		}

		// Below Android 6 the manifest's permissions are held: location starts without a prompt.
		[Fact]
		public void OldAndroidAndNoNetworkAreToldAtStart ()
		{
			using var host = new AppHost ();
			// SDK 22 is below Android 6, and with no network as well the first two toasts must be
			// these two, in this order.
			Device.SdkInt = 22;
			Device.NetworkConnected = false;
			host.Launch ();
			Assert.Equal (new [] { "当前Android版本太低，请先升级后再使用", "您的网络信号弱,请检查网络后，重新启动" }, Device.ShownOf ("toast").Take (2));
			// No prompt, yet one position push: with the permissions held, location starts
			// straight away.
			Assert.Empty (Device.Prompts);
			Assert.Single (Pushes ());
		}

		[Fact]
		public void BackGoesBackInThePageAndTwiceWithinTwoSecondsOnTheHomePageExits ()
		{
			using var host = new AppHost ();
			var main = host.Launch (until: Loaded);
			main.webview.LoadUrl ("http://localhost:8090/list");
			// Off the home page, Back runs history.back in the page instead of showing the exit
			// toast.
			Key (main, Keycode.Back);
			Assert.Equal ("window.history.back()", Device.ShownOf ("script").Last ());

			main.webview.LoadUrl (Home);
			Key (main, Keycode.Back);
			Assert.Equal (new [] { Exit }, Device.ShownOf ("toast"));
			// 2100 ms is past the two-second window, so the next Back counts as a first press
			// again: it shows the toast a second time and does not finish.
			Thread.Sleep (2100);
			Key (main, Keycode.Back);
			Assert.False (main.IsFinishing);
			// These two presses fall within the window, so the second finishes the activity, and
			// the page also runs its appexit script.
			Key (main, Keycode.Back);
			Key (main, Keycode.Back);
			Assert.True (main.IsFinishing);
			Assert.Equal (new [] { Exit, Exit }, Device.ShownOf ("toast"));
			Assert.Contains ("appexit()", Device.ShownOf ("script"));
		}

		[Fact]
		public void PauseToastsUnlessAKeyLedThereStopEndsThePageAndAnalyticsHearsBoth ()
		{
			using var host = new AppHost ();
			var main = host.Launch (until: Loaded);
			// Pause then Stop with no key press first: the pause shows the background toast and
			// the stop runs appexit in the page.
			Device.PauseTop ();
			Device.StopTop ();
			Assert.Equal (new [] { "应用即将转入转入后台" }, Device.ShownOf ("toast"));
			Assert.Equal ("appexit();console.log('appexit');", Device.ShownOf ("script").Last ());

			Device.StartTop ();
			Device.ResumeTop ();
			// A Home key press just before this pause suppresses the toast, so the count stays at
			// one.
			Key (main, Keycode.Home);
			Device.PauseTop ();
			Assert.Single (Device.ShownOf ("toast"));
			// Analytics records every resume and pause across both cycles: four entries, read by
			// their first word.
			Assert.Equal (new [] { "resume", "pause", "resume", "pause" }, Device.ShownOf ("analytics").Select (a => a.Split (' ') [0]));
		}

		// Under a locale that writes a decimal comma, too; the fixes end with the activity.
		[Fact]
		public void GrantedLocationPushesTheStoredOrFallbackPositionThenEachFix ()
		{
			// The culture is restored in finally so a failing assertion cannot leave de-DE set;
			// under de-DE the pushed coordinates must still use a decimal point.
			var culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
			try {
				GrantedLocation ();
			} finally {
				CultureInfo.CurrentCulture = culture;
			}
		}

		static void GrantedLocation ()
		{
			using var host = new AppHost ();
			// The launch waits for the first permission prompt, whose list must equal Location.
			var main = host.Launch (until: () => Device.Prompts.Count > 0);
			Assert.Equal (Location, Device.Prompts [0].Permissions);
			// The position is set before answering, so the first fix after the grant reports 30.5
			// and 120.25.
			Device.Latitude = 30.5;
			Device.Longitude = 120.25;
			Device.AnswerPrompt (true);
			host.Run (() => Pushes ().Length == 2);
			// With nothing stored yet, the first push carries the fallback position 114.06371,
			// 22.514595; each push lists longitude before latitude.
			Assert.Contains ("setLocationFromApp('android',true,114.06371,22.514595,'", Pushes () [0]);
			Assert.Contains ("setLocationFromApp('android',true,120.25,30.5,'", Pushes () [1]);
			// The fix is saved as floats in the gpsdb preferences, which is what lets the next
			// start push it at once.
			var gps = main.GetSharedPreferences ("gpsdb", FileCreationMode.Private);
			Assert.Equal ((30.5f, 120.25f), (gps.GetFloat ("Latitude", 0), gps.GetFloat ("Longitude", 0)));

			// The next start holds the permissions: no prompt, the stored position at once; a fix
			// failing for the network is told.
			Device.LocationErrorCode = 4;
			// Error code 4 set before this second launch makes its fixes fail; such a fix only
			// toasts, so the push count stays at three.
			Device.Launch (typeof (MainActivity));
			Assert.Empty (Device.Prompts);
			Assert.Contains ("setLocationFromApp('android',true,120.25,30.5,'", Pushes () [2]);
			host.Run (() => AppHost.Shown ("toast", "您的网络存在问题,请检查网络后，重新启动"));
			Assert.Equal (3, Pushes ().Length);

			Device.LocationErrorCode = 0;
			// Finishing every activity must stop the updates: even with fixes succeeding again,
			// 2.5 s later there is no fourth push.
			foreach (var activity in Device.Activities.ToList ())
				activity.Finish ();
			Device.RunFor (2500);
			Assert.Equal (3, Pushes ().Length);
		}

		[Fact]
		public void OnlyMissingPermissionsAreAskedAndAPartialGrantPushesNothing ()
		{
			using var host = new AppHost ();
			// Indexes 0 and 3 are already held, so the prompt asks for 1, 2 and 4 only, in the
			// array's order.
			Device.Granted.Add (Location [0]);
			Device.Granted.Add (Location [3]);
			host.Launch (until: () => Device.Prompts.Count > 0);
			Assert.Equal (new [] { Location [1], Location [2], Location [4] }, Device.Prompts [0].Permissions);
			// All but index 4 are granted; with one still missing nothing is located or pushed,
			// even 300 ms after the load.
			Device.AnswerPrompt (p => p != Location [4]);
			host.Run (Loaded);
			Device.RunFor (300);
			Assert.Empty (Device.ShownOf ("location"));
			Assert.Empty (Pushes ());
		}

		// Opened again once left, on a camera whose first preview size is no picture size.
		[Fact]
		public void TakePhotoActivityOpensTheCameraPreviewOnItsSurface ()
		{
			// serve: false, as the camera activity loads no page.
			using var host = new AppHost (serve: false);
			var first = Device.Launch (typeof (TakePhotoActivity));
			// Two camera records, open and then preview, mark the first activity as ready.
			host.Run (() => Device.ShownOf ("camera").Count == 2);
			first.Finish ();
			// The sizes change only after the first activity finishes, so the first preview keeps
			// 1920x1080 and the second uses 1440x1080.
			Device.PreviewSizes = new [] { (1440, 1080), (1280, 720) };
			Device.Launch (typeof (TakePhotoActivity));
			host.Run (() => Device.ShownOf ("camera").Count == 4);
			Assert.Equal (new [] { "open", "preview 1920x1080 on surfaceView1", "open", "preview 1440x1080 on surfaceView1" }, Device.ShownOf ("camera"));
		}
	}
}
