/*
 * Tests the update check and its two paths: version.json on the site is edited to offer version 2,
 * the app is launched until the update prompt shows, and then a button is pressed. The Positive
 * button downloads the APK with progress text, saves it and starts an install intent, and the
 * Negative button opens a market intent under request code 205. Newer hands AppHost a callback
 * that rewrites the site's version.json and can delete the APK, and Prompted waits for the prompt
 * text and returns the dialog then on top. The cancel test runs its own HttpListener that stalls
 * halfway, so the cancel happens mid-download.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using StandIn;
using Xunit;

namespace Tests.App
{
	// The app update: AppUpdateEx's prompt with its market and direct-download buttons, and
	// downLoadApk's download and install.
	public class UpdateTests
	{
		const string Prompt = "版本重大更新，请选择下载";
		/// <summary>
		/// The install intent: a VIEW of the saved jtzs.apk through a content URI with the package
		/// MIME type.
		/// </summary>
		const string Install = "android.intent.action.VIEW content://com.milavio.modulemain.myprovider/download/jtzs.apk application/vnd.android.package-archive";

		// The server offers version 2 (the app is 1), with or without its APK, or another download link.
		static AppHost Newer (bool apk = true, string link = "http://localhost:8090/talvario.apk") => new AppHost (site => {
			var json = Path.Combine (site, "version.json");
			// Only the version number and the download link are replaced in the text, so the rest
			// of version.json stays as it was.
			File.WriteAllText (json, File.ReadAllText (json).Replace ("\"version\": 1", "\"version\": 2").Replace ("http://localhost:8090/talvario.apk", link));
			// Without the APK the download finds no file, which is the failure case.
			if (!apk)
				File.Delete (Path.Combine (site, "talvario.apk"));
		});

		static Dialog Prompted (AppHost host)
		{
			host.Launch (until: () => AppHost.Shown ("dialog", Prompt));
			// Read only after the prompt text has been seen, so the top dialog is the prompt.
			return Device.TopDialog;
		}

		// Without the right to install, the unknown-sources page (200) opens first and its OK
		// installs, once. An older, longer download is overwritten.
		[Theory]
		[InlineData (true)]
		[InlineData (false)]
		public void AHigherVersionPromptsAndTheDirectDownloadSavesAndInstallsTheApk (bool canInstall)
		{
			using var host = Newer ();
			Device.CanInstallPackages = canInstall;
			var prompt = Prompted (host);
			var saved = Path.Combine (host.Main.GetExternalFilesDir (Android.OS.Environment.DirectoryDownloads).Path, "jtzs.apk");
			// A 20000-byte file already sits at the save path; the byte comparison below shows the
			// download replaced it rather than keeping or extending it.
			File.WriteAllBytes (saved, new byte [20000]);

			Assert.True (prompt.ClickButton (DialogButtonType.Positive));
			host.Run (() => AppHost.Shown ("toast", "下载"));
			// Without install rights no install intent may start until the unknown-sources page,
			// request 200, comes back with Ok.
			if (!canInstall) {
				Assert.DoesNotContain (Install, Device.ShownOf ("intent"));
				Assert.True (Device.AnswerStarted (Result.Ok, null, 200));
			}
			Assert.Contains ("下载成功!", Device.ShownOf ("toast"));
			// Exactly one install intent overall, so the OK on that page did not install a second
			// time.
			Assert.Single (Device.ShownOf ("intent"), Install);
			Assert.Equal (File.ReadAllBytes (Path.Combine (host.Site, "talvario.apk")), File.ReadAllBytes (saved));
			// The last download progress text must read 100%.
			Assert.Equal ("正在下载升级包 100%", Device.ShownOf ("progress").Last (p => p.StartsWith ("正在下载升级包")));
			Assert.Empty (Device.Dialogs);
		}

		[Fact]
		public void TheSameVersionDoesNotPrompt ()
		{
			using var host = new AppHost ();
			host.Launch (until: () => AppHost.Shown ("page", "/home 200"));
			Device.RunFor (500);
			Assert.Empty (Device.Dialogs);
		}

		[Fact]
		public void AFailedDownloadToastsAndInstallsNothing ()
		{
			using var host = Newer (apk: false);
			Assert.True (Prompted (host).ClickButton (DialogButtonType.Positive));
			host.Run (() => AppHost.Shown ("toast", "下载"));
			Assert.Equal (new [] { "下载失败!" }, Device.ShownOf ("toast"));
			Assert.Empty (Device.ShownOf ("intent"));
			Assert.Empty (Device.Dialogs);
		}

		// The user cancels while the download waits for the network: nothing is installed.
		[Fact]
		public void ACancelledDownloadInstallsNothing ()
		{
			// Listening on port 0 lets the system choose a free port, which the HttpListener then
			// takes.
			var port = new TcpListener (IPAddress.Loopback, 0);
			port.Start ();
			var url = $"http://localhost:{((IPEndPoint) port.LocalEndpoint).Port}/";
			port.Stop ();
			using var listener = new HttpListener ();
			listener.Prefixes.Add (url);
			listener.Start ();
			using var rest = new ManualResetEventSlim ();
			var serving = Task.Run (() => {
				var response = listener.GetContext ().Response;
				// A declared length of 4096 with only 2048 bytes sent before the wait holds the
				// download at 50% until rest is set.
				response.ContentLength64 = 4096;
				response.OutputStream.Write (new byte [2048]);
				response.OutputStream.Flush ();
				rest.Wait ();
				response.OutputStream.Write (new byte [2048]);
				response.Close ();
			});
			using var host = Newer (link: url + "talvario.apk");
			Assert.True (Prompted (host).ClickButton (DialogButtonType.Positive));
			host.Run (() => AppHost.Shown ("progress", "正在下载升级包 50%"));
			// Negative on the progress dialog cancels; only then is the rest sent, so the download
			// can end, and no install intent may follow.
			Assert.True (Device.TopDialog.ClickButton (DialogButtonType.Negative));
			rest.Set ();
			serving.Wait ();
			host.Run (() => AppHost.Shown ("toast", "下载"));
			Assert.Empty (Device.ShownOf ("intent"));
		}

		// The market page (205) comes back, then a photo's result (204).
		[Fact]
		public void TheMarketPathFollowedByAnotherResultDoesNotCrash ()
		{
			using var host = Newer ();
			Assert.True (Prompted (host).ClickButton (DialogButtonType.Negative));
			// Negative leads to the market: one VIEW intent started under request code 205 instead
			// of a download.
			Assert.StartsWith ("(request 205) android.intent.action.VIEW", Device.ShownOf ("intent").Single ());
			Assert.True (Device.AnswerStarted (Result.Canceled, null, 205));

			// A photo result under code 204 after the market result must be handled without any
			// dialog left open.
			host.Main.StartActivityForResult (new Intent ("android.media.action.IMAGE_CAPTURE"), 204);
			Assert.True (Device.AnswerStarted (Result.Ok, null, 204));
			Assert.Empty (Device.Dialogs);
		}
	}
}
