/*
 * Drives the app through the simulated Device: each test starts it with its own AppHost and test
 * server, lets the page call the bridge, answers permission prompts and started activities, and
 * then reads what the app logged. Results are checked in the logs by kind: scripts run in the
 * page, page events, dialogs, toasts and media. Uploads are checked by mapping each URL sent to
 * the page back to a file in the site's uploads folder and comparing bytes. AppHost is disposed at
 * the end of every test, which finishes the activities and stops the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Provider;
using StandIn;
using talvario.app.com;
using talvario.app.com.cn.telroro.anquanyinhuan;
using Xunit;

namespace Tests.App
{
	// The page's bridge (AndroidJSSDK, called as the page calls it), the record
	// dialog, the page's file input and the uploads to the stand-in server.
	public class BridgeTests
	{
		/// <summary>
		/// The sample photo kept in the repository's stubs.
		/// </summary>
		static string Photo => Path.Combine (AppHost.Repo, "stubs", "launcher", "sample.jpg");

		// The app started with the home page loaded and its location prompt granted.
		static MainActivity Start (AppHost host)
		{
			// Waits until the home page has been logged with status 200.
			var main = host.Launch (until: () => AppHost.Shown ("page", "/home 200"));
			Device.AnswerPrompt (true);
			return main;
		}

		// The page calls the bridge; the app asks for permissions (answered as given) on the UI thread.
		static void Call (AppHost host, string method, bool grant, params object[] args)
		{
			// The prompts are counted first, so that the wait below is for a new prompt and not
			// one left from earlier.
			var prompts = Device.ShownOf ("prompt").Count;
			Device.CallBridge ("AndroidJSSDK", method, args);
			host.Run (() => Device.ShownOf ("prompt").Count > prompts);
			Device.AnswerPrompt (grant);
		}

		/// <summary>
		/// Each upload result is delivered as a script run in the page that starts with appsdk, the
		/// callback name and a parenthesis.
		/// </summary>
		static string[] Answers (string name) => Device.ShownOf ("script").Where (s => s.StartsWith ("appsdk." + name + "(")).ToArray ();

		// The stored file that an URL (or an answer to the page naming it) names.
		static string Stored (AppHost host, string url)
		{
			var name = Regex.Match (url, @"^(appsdk\.\w+\( \{url:')?http://localhost:8090/uploads/([^'/]+)('\}\))?$").Groups [2].Value;
			return Path.Combine (host.Site, "uploads", name);
		}

		static string NewFile (AppHost host, string name, int size)
		{
			// Written into the temp root beside the site folder, so the server never serves it
			// directly.
			var path = Path.Combine (host.Site, "..", name);
			// Bytes follow i times 7 truncated to a byte (0, 7, 14, and 3 at i = 37), giving
			// content that changes along the file.
			File.WriteAllBytes (path, Enumerable.Range (0, size).Select (i => (byte) (i * 7)).ToArray ());
			return path;
		}

		/// <summary>
		/// Every JPEG begins with the start-of-image marker FF D8.
		/// </summary>
		static bool IsJpeg (string path) => File.ReadAllBytes (path).Take (2).SequenceEqual (new byte [] { 0xff, 0xd8 });

		[Fact]
		public void TakePictureUploadsACompressedJpegFromTheCameraOrTheAlbumAndCancelDoesNothing ()
		{
			using var host = new AppHost ();
			Start (host);
			Call (host, "takePicture", true);
			Assert.Contains ("请选择图片来源 | items: 0 相机, 1 相册, 2 取消", Device.ShownOf ("dialog"));
			Device.TopDialog.ClickItem (0);
			// The camera choice starts its capture with request code 204.
			Assert.Equal (204, Device.LastStarted ().RequestCode);
			Device.HandBack (Photo);
			host.Run (() => Answers ("ontakedPicture").Length == 1);
			Assert.Contains ("正在上传图片,大小(", Device.ShownOf ("toast").Last ());

			Device.CallBridge ("AndroidJSSDK", "takePicture");
			host.Run (() => Device.TopDialog != null);
			Device.TopDialog.ClickItem (1);
			Assert.Equal (Intent.ActionPick, Device.LastStarted ().Intent.Action);
			Device.HandBack (Photo);
			host.Run (() => Answers ("ontakedPicture").Length == 2);
			foreach (var file in Answers ("ontakedPicture").Select (a => Stored (host, a))) {
				Assert.EndsWith (".jpeg", file);
				Assert.True (IsJpeg (file));
				// The stored file differs from the photo, so the app re-encoded the image instead
				// of copying it.
				Assert.NotEqual (File.ReadAllBytes (Photo), File.ReadAllBytes (file));
			}

			Device.CallBridge ("AndroidJSSDK", "takePicture");
			host.Run (() => Device.TopDialog != null);
			var activities = Device.ShownOf ("activity").Count;
			Device.TopDialog.ClickItem (2);
			// Gives the app time to act; the third item, cancel, must close the dialog and start
			// nothing.
			Device.RunFor (300);
			Assert.Null (Device.TopDialog);
			Assert.Empty (Device.Started);
			Assert.Equal (activities, Device.ShownOf ("activity").Count);
		}

		// Also from the system's file picker, whose document has no path: by its content and type.
		[Fact]
		public void TakeMp3UploadsThePickedAudioFileWithItsExtension ()
		{
			using var host = new AppHost ();
			Start (host);
			var song = NewFile (host, "song.m4a", 5000);
			Call (host, "takeMp3", true, 15);
			// The audio picker uses request code 206 and asks for any audio type.
			Assert.Equal ((206, "audio/*"), (Device.LastStarted ().RequestCode, Device.LastStarted ().Intent.Type));
			Device.HandBack (song);
			host.Run (() => Answers ("ontakedMp3").Length == 1);
			var file = Stored (host, Answers ("ontakedMp3") [0]);
			Assert.EndsWith (".m4a", file);
			Assert.Equal (File.ReadAllBytes (song), File.ReadAllBytes (file));

			var other = NewFile (host, "other.mp3", 3000);
			Device.CallBridge ("AndroidJSSDK", "takeMp3", 15);
			host.Run (() => Device.Started.Count == 1);
			// A documents-provider URI whose last segment names the media entry; it has no file
			// path, so the app has to read the content and take the extension from the MIME type.
			var document = "content://com.android.providers.media.documents/document/audio:" + Device.AddMedia ("audio", other).LastPathSegment;
			Device.AnswerStarted (Result.Ok, new Intent ().SetData (Android.Net.Uri.Parse (document)), 206);
			host.Run (() => Answers ("ontakedMp3").Length == 2);
			file = Stored (host, Answers ("ontakedMp3") [1]);
			Assert.EndsWith (".mp3", file);
			Assert.Equal (File.ReadAllBytes (other), File.ReadAllBytes (file));
		}

		[Fact]
		public void TakeVideoCapturesAtMostTheDurationAndUploadsTheVideo ()
		{
			using var host = new AppHost ();
			Start (host);
			var clip = NewFile (host, "clip.mp4", 8000);
			Call (host, "takeVideo", true, 10);
			var started = Device.LastStarted ();
			// The duration passed to takeVideo reaches the capture intent as its duration limit.
			Assert.Equal ((207, MediaStore.ActionVideoCapture, 10), (started.RequestCode, started.Intent.Action, started.Intent.GetIntExtra (MediaStore.ExtraDurationLimit, 0)));
			Device.HandBack (clip);
			host.Run (() => Answers ("ontakedVideo").Length == 1);
			var file = Stored (host, Answers ("ontakedVideo") [0]);
			Assert.EndsWith (".mp4", file);
			// The video is uploaded byte for byte, with no re-encoding.
			Assert.Equal (File.ReadAllBytes (clip), File.ReadAllBytes (file));
		}

		[Fact]
		public void ExitFinishesTheActivity ()
		{
			using var host = new AppHost ();
			var main = Start (host);
			Device.CallBridge ("AndroidJSSDK", "exit");
			host.Run (() => AppHost.Shown ("finish", "MainActivity"));
			Assert.True (main.IsFinishing);
			Assert.DoesNotContain (main, Device.Activities);
		}

		// Nothing in the app opens the record dialog: it is made as its code is meant to be made.
		[Fact]
		public void RecordDialogRecordsStopsPast15sPlaysSavesAndCloses ()
		{
			using var host = new AppHost ();
			var main = Start (host);
			string url = null;
			new TakeMp3Dialog1 (main, u => url = u);
			Assert.Equal ("android.permission.RECORD_AUDIO, android.permission.WRITE_EXTERNAL_STORAGE, android.permission.READ_EXTERNAL_STORAGE", Device.ShownOf ("prompt").Last ());
			Device.AnswerPrompt (true);
			var dialog = Device.TopDialog;
			Assert.Equal ("Dialog | recordAudio", Device.ShownOf ("dialog").Last ());
			// Looks up the view in whatever dialog is on top at the moment of the tap.
			bool Tap (int id) => Device.TopDialog.FindViewById (id).PerformClick ();

			// Nothing recorded yet: play and save do nothing.
			Tap (Resource.Id.btplay);
			Tap (Resource.Id.btsave);
			Device.RunFor (300);
			Assert.Empty (Device.ShownOf ("media"));
			Assert.Null (url);

			Tap (Resource.Id.record_audio_fab_record);
			Assert.StartsWith ("recording ", Device.ShownOf ("media").Last ());
			Tap (Resource.Id.record_audio_fab_record);
			Assert.StartsWith ("recorded ", Device.ShownOf ("media").Last ());

			Tap (Resource.Id.record_audio_fab_record);
			// Advances the device clock by 15 s; the recording should stop by itself, and the wait
			// below allows 3 s for that.
			Device.Pass (15000);
			host.Run (() => Device.ShownOf ("media").Last ().StartsWith ("recorded "), 3000);
			// The second field of the media log line is the recorded length in seconds; 15 to 17
			// leaves room for timing.
			Assert.InRange (double.Parse (Device.ShownOf ("media").Last ().Split (' ') [1], System.Globalization.CultureInfo.InvariantCulture), 15, 17);
			Tap (Resource.Id.btplay);
			Assert.StartsWith ("playing ", Device.ShownOf ("media").Last ());

			Tap (Resource.Id.btsave);
			host.Run (() => url != null);
			Assert.False (dialog.IsShowing);
			Assert.EndsWith (".m4a", url);
			// The uploaded bytes match the temp.m4a that the recording wrote in the app's files
			// folder.
			Assert.Equal (File.ReadAllBytes (main.FilesDir.AbsolutePath + "/temp.m4a"), File.ReadAllBytes (Stored (host, url)));

			// Closed while recording, by its button or Back: the recording stops.
			new TakeMp3Dialog1 (main, u => url = "again");
			Assert.NotNull (Device.TopDialog);
			Tap (Resource.Id.record_audio_fab_record);
			Tap (Resource.Id.record_audio_iv_close);
			// Closing while recording also stops it, as the next log line shows.
			Assert.Null (Device.TopDialog);
			Assert.StartsWith ("recorded ", Device.ShownOf ("media").Last ());
			new TakeMp3Dialog1 (main, u => url = "again");
			Tap (Resource.Id.record_audio_fab_record);
			Device.TopDialog.OnBackPressed ();
			Assert.Null (Device.TopDialog);
			Assert.StartsWith ("recorded ", Device.ShownOf ("media").Last ());
		}

		[Fact]
		public void ThePagesFileInputGetsThePickedPhotosUriAndAPendingOneIsCancelledByTheNext ()
		{
			using var host = new AppHost ();
			var main = Start (host);
			Assert.True (main.webview.TapFileInput ());
			// Request code 202 with a pick action is the album route taken for the page's file
			// input.
			Assert.Equal ((202, Intent.ActionPick), (Device.LastStarted ().RequestCode, Device.LastStarted ().Intent.Action));
			// The cancelled picker leaves the page's callback pending; the next tap must cancel it
			// and log that.
			Device.AnswerStarted (Result.Canceled, null);
			Assert.True (main.webview.TapFileInput ());
			Assert.EndsWith ("/home file input cancelled", Device.ShownOf ("page").Last ());
			Device.HandBack (Photo);
			var answer = Device.ShownOf ("page").Last ();
			// The page receives a content URI of a media entry holding the photo.
			Assert.Matches ("/home file input content://media/external/images/media/\\d+$", answer);
			var picture = Device.MediaPath (Android.Net.Uri.Parse (answer.Substring (answer.LastIndexOf (' ') + 1)));
			Assert.True (IsJpeg (picture));
		}

		// The other way to the page's input (inputChoose false): the camera activity's photo; and
		// the system camera's, which writes to the file asked for and hands back no data.
		[Fact]
		public void APhotoTakenWithTheCameraActivityIsHandedOnAsAUri ()
		{
			using var host = new AppHost ();
			var main = Start (host);
			Android.Net.Uri got = null;
			new TakePhotoIntentV2 (main, uri => got = uri);
			Device.AnswerPrompt (true);
			// TakePhotoIntentV2 opens the app's own camera activity, after which the main activity
			// is back on top.
			Assert.Equal ("CameraActivity", Device.ShownOf ("activity").Last ());
			Device.HandBack (Photo);
			Assert.True (IsJpeg (Device.MediaPath (got)));
			Assert.Same (main, Device.Current);

			got = null;
			new TakePhotoIntent (main, uri => got = uri);
			// TakePhotoIntent uses the system camera's image capture with request code 202.
			Assert.Equal ((202, MediaStore.ActionImageCapture), (Device.LastStarted ().RequestCode, Device.LastStarted ().Intent.Action));
			Device.HandBack (Photo);
			Assert.True (IsJpeg (Device.MediaPath (got)));
		}

		[Fact]
		public void ADeniedPermissionStartsNothing ()
		{
			using var host = new AppHost ();
			Start (host);
			Call (host, "takePicture", false);
			Device.CallBridge ("AndroidJSSDK", "takeVideo", 10);
			host.Run (() => Device.Prompts.Count == 1);
			// takeVideo asks for several permissions at once; granting only the camera denies the
			// others, so no capture may start.
			Device.AnswerPrompt (p => p == "android.permission.CAMERA");
			Device.RunFor (200);
			Assert.Empty (Device.ShownOf ("dialog"));
			Assert.Empty (Device.Started);
		}

		[Fact]
		public void AFailedUploadLeavesTheCallbackUncalled ()
		{
			using var host = new AppHost ();
			var main = Start (host);
			string url = null;
			new TakeMp3Dialog1 (main, u => url = u);
			Device.AnswerPrompt (true);
			var record = Device.TopDialog;
			Call (host, "takePicture", true);
			Device.TopDialog.ClickItem (0);
			// With the server stopped, both uploads fail.
			host.Server.Stop ();
			Device.HandBack (Photo);
			Device.RunFor (1000);
			// A failed upload sends nothing to the page.
			Assert.Empty (Answers ("ontakedPicture"));

			record.FindViewById (Resource.Id.record_audio_fab_record).PerformClick ();
			Device.Pass (1000);
			record.FindViewById (Resource.Id.record_audio_fab_record).PerformClick ();
			record.FindViewById (Resource.Id.btsave).PerformClick ();
			Device.RunFor (1000);
			Assert.Null (url);
			// A failed save leaves the record dialog open.
			Assert.True (record.IsShowing);
		}

		[Fact]
		public void TheWebServiceReturnsTheStoredFilesUrlAndThrowsTheServersFault ()
		{
			using var host = new AppHost ();
			Start (host);
			using (var service = new WebService ()) {
				var url = service.uploadfile (new byte [] { 1, 2, 3 }, ".bin");
				Assert.Equal (new byte [] { 1, 2, 3 }, File.ReadAllBytes (Stored (host, url)));
				// An extension without its dot makes the server answer with a fault, whose text
				// reaches the exception message.
				var fault = Assert.ThrowsAny<Exception> (() => service.uploadfile (new byte [] { 1 }, "bin"));
				Assert.Contains ("uploadfile needs data", fault.Message);
			}
		}
	}
}
