/*
 * Drives the permission library's bindings from a Host activity on a freshly reset Device: runtime
 * requests with prompts and rationales, install and overlay requests through settings pages,
 * permission checks, file URIs, resource ids and build constants. Managed Got and Why objects are
 * handed to Java as callbacks and record what they receive. Start resets the device and sets its
 * SDK level, which decides whether a prompt, a settings page or a content URI comes into play.
 * Between calls the tests change Device.Granted, SdkInt and the install or overlay flags, and
 * answer prompts or started activities to move each request on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Yanzhenjie.Permission;
using Com.Yanzhenjie.Permission.Checker;
using StandIn;
using Xunit;

namespace Tests.Binding
{
	public class PermissionTests
	{
		const string Camera = "android.permission.CAMERA";
		const string Storage = "android.permission.WRITE_EXTERNAL_STORAGE";

		// A managed action: Java reaches it through its binding's connector.
		class Got : Java.Lang.Object, IAction
		{
			/// <summary>
			/// Each call appends its list, so tests count the calls and read their arguments.
			/// </summary>
			public List<IList<string>> Calls = new List<IList<string>> ();

			public void OnAction (IList<string> data) => Calls.Add (data);
		}

		class Why : Java.Lang.Object, IRationale
		{
			public IList<string> Data;
			public IRequestExecutor Executor;

			public void ShowRationale (Context context, Java.Lang.Object data, IRequestExecutor executor)
			{
				// data arrives as a plain Java object and is wrapped as a string list by its
				// handle, or stays null when absent, as for overlay requests.
				Data = data == null ? null : JavaList<string>.FromJniHandle (data.Handle, JniHandleOwnership.DoNotTransfer);
				// Kept so the test can later Execute or Cancel the request.
				Executor = executor;
			}
		}

		class Host : Activity
		{
			public List<int> Results = new List<int> ();

			/// <summary>
			/// Records request codes, showing which results reach the activity itself.
			/// </summary>
			protected override void OnActivityResult (int requestCode, Result resultCode, Intent data) => Results.Add (requestCode);
		}

		static Host Start (int sdk = 28)
		{
			// A new path per call keeps state saved by earlier tests out.
			Device.Reset (Path.Combine (Path.GetTempPath (), "perm-" + Guid.NewGuid ().ToString ("N")));
			Device.SdkInt = sdk;
			// SDK 28 unless a test asks for an older level.
			return (Host) Device.Launch (typeof (Host));
		}

		[Fact]
		public void RuntimeRequestGrantedThroughThePrompt ()
		{
			var host = Start ();
			Device.Granted.Add (Storage);
			Got granted = new Got (), denied = new Got ();
			// Two groups, Camera and Storage; Storage is already held, so only Camera is prompted,
			// yet the grant lists both.
			AndPermission.With (host).Runtime ().Permission (new [] { new [] { Camera }, new [] { Storage } })
				.OnGranted (granted).OnDenied (denied).Start ();
			Assert.Equal (new [] { Camera }, Device.ShownOf ("prompt"));
			Assert.Empty (granted.Calls);
			Device.AnswerPrompt (true);
			Assert.Equal (new [] { Camera, Storage }, Assert.Single (granted.Calls));
			Assert.Empty (denied.Calls);

			// All held: granted at once, no new prompt.
			AndPermission.With (host).Permission (Camera).OnGranted (granted).Start ();
			Assert.Equal (2, granted.Calls.Count);
			Assert.Single (Device.ShownOf ("prompt"));
		}

		[Fact]
		public void RuntimeRequestDeniedWithTheDeniedOnes ()
		{
			var host = Start ();
			Got granted = new Got (), denied = new Got ();
			AndPermission.With (host).Runtime ().Permission (Camera, Storage).OnGranted (granted).OnDenied (denied).Start ();
			// Only Camera is granted, so the denied callback gets Storage alone.
			Device.AnswerPrompt (p => p == Camera);
			Assert.Equal (new [] { Storage }, Assert.Single (denied.Calls));
			Assert.Empty (granted.Calls);

			// Below Android M nothing can be asked at run time: denied without a prompt.
			host = Start (22);
			// At SDK 22 the request goes to OnDenied with no prompt; this is the second call on
			// denied.
			AndPermission.With (host).Runtime ().Permission (Camera).OnDenied (denied).Start ();
			Assert.Equal (new [] { Camera }, denied.Calls [1]);
			Assert.Empty (Device.Prompts);
		}

		[Fact]
		public void RationaleGoesOnOrCancels ()
		{
			var host = Start ();
			Device.Granted.Add (Storage);
			Got granted = new Got (), denied = new Got ();
			var why = new Why ();
			// With Storage held the rationale gets only Camera, and no prompt shows until Execute.
			AndPermission.With (host).Runtime ().Permission (Camera, Storage).Rationale (why).OnGranted (granted).Start ();
			Assert.Equal (new [] { Camera }, why.Data);
			Assert.Empty (Device.Prompts);
			why.Executor.Execute ();
			Device.AnswerPrompt (true);
			Assert.Single (granted.Calls);

			why = new Why ();
			AndPermission.With (host).Runtime ().Permission ("android.permission.RECORD_AUDIO").Rationale (why).OnDenied (denied).Start ();
			// Cancel ends the request as denied without prompting.
			why.Executor.Cancel ();
			Assert.Equal (new [] { "android.permission.RECORD_AUDIO" }, Assert.Single (denied.Calls));
			Assert.Empty (Device.Prompts);
		}

		[Fact]
		public void PermissionChecks ()
		{
			var host = Start ();
			Device.Granted.Add (Camera);
			var checker = new DoubleChecker ();
			Assert.True (AndPermission.HasPermissions (host, Camera));
			Assert.False (AndPermission.HasPermissions (host, Camera, Storage));
			Assert.False (AndPermission.HasPermissions (host, new [] { Camera }, new [] { Storage }));
			// DoubleChecker agrees with HasPermissions for one and for two permissions.
			Assert.True (checker.HasPermission (host, new List<string> { Camera }));
			Assert.False (checker.HasPermission (host, new List<string> { Camera, Storage }));

			// A denied permission is always denied when never asked, or below M where nothing can
			// be asked; denied at a prompt, the app may still ask again.
			Assert.True (AndPermission.HasAlwaysDeniedPermission (host, new List<string> { Storage }));
			// Asked and denied at the prompt, Storage no longer counts as always denied, and
			// Camera is held.
			AndPermission.With (host).Runtime ().Permission (Storage).Start ();
			Device.AnswerPrompt (false);
			Assert.False (AndPermission.HasAlwaysDeniedPermission (host, Storage, Camera));
			// At SDK 22 the same denied Storage counts as always denied again.
			Device.SdkInt = 22;
			Assert.True (AndPermission.HasAlwaysDeniedPermission (host, Storage));
		}

		[Fact]
		public void InstallRequest ()
		{
			var host = Start ();
			var apk = new Java.IO.File (Path.Combine (Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "app.apk"));
			Device.CanInstallPackages = false;
			Got granted = new Got (), denied = new Got ();
			// With installs not allowed, the request opens the unknown-sources page for this
			// package under request 1001.
			AndPermission.With (host).Install ().File (apk).OnGranted (granted).OnDenied (denied).Start ();
			Assert.Equal ("(request 1001) android.settings.MANAGE_UNKNOWN_APP_SOURCES package:" + Device.PackageName, Assert.Single (Device.ShownOf ("intent")));
			// Installs allowed before the page returns turn even a Canceled result into a grant;
			// the APK then opens through the library's content provider, and Host sees no result.
			Device.CanInstallPackages = true;
			Device.AnswerStarted (Result.Canceled, null);
			Assert.Equal (new [] { "android.permission.REQUEST_INSTALL_PACKAGES" }, Assert.Single (granted.Calls));
			Assert.Equal ($"android.intent.action.VIEW content://{Device.PackageName}.permission.provider/external/app.apk application/vnd.android.package-archive", Device.ShownOf ("intent") [1]);
			Assert.Empty (host.Results);

			// Still not allowed when the user comes back: denied.
			Device.CanInstallPackages = false;
			// Without a file, and still not allowed when the page returns, the request is denied.
			AndPermission.With (host).Install ().OnDenied (denied).Start ();
			Device.AnswerStarted (Result.Canceled, null);
			Assert.Single (denied.Calls);

			// Below O any app may install: no settings page.
			Device.SdkInt = 25;
			// At SDK 25, below O, install is granted at once and no unknown-sources page is
			// started.
			AndPermission.With (host).Install ().OnGranted (granted).Start ();
			Assert.Equal (2, granted.Calls.Count);
			Assert.Null (Device.LastStarted (i => i.Action == Android.Provider.Settings.ActionManageUnknownAppSources));
		}

		[Fact]
		public void OverlayRequestAndSettingPage ()
		{
			var host = Start ();
			Got granted = new Got (), denied = new Got ();
			var why = new Why ();
			// An overlay request has no permission list, so the rationale's data is null.
			AndPermission.With (host).Overlay ().Rationale (why).OnGranted (granted).OnDenied (denied).Start ();
			Assert.Null (why.Data);
			why.Executor.Execute ();
			// Execute opens the overlay settings page under request 1002.
			Assert.Equal (1002, Device.LastStarted ().RequestCode);
			Assert.Equal (Android.Provider.Settings.ActionManageOverlayPermission, Device.LastStarted ().Intent.Action);
			// Overlays allowed before the page returns turn the Canceled result into a grant.
			Device.CanDrawOverlays = true;
			Device.AnswerStarted (Result.Canceled, null);
			Assert.Equal (new [] { "android.permission.SYSTEM_ALERT_WINDOW" }, Assert.Single (granted.Calls));

			// Below M: the app's details page; still not allowed when the user comes back.
			host = Start (22);
			// At SDK 22 the app details page opens instead; Ok with overlays still not allowed is
			// a denial, and the result does not reach Host.
			AndPermission.With (host).Overlay ().OnGranted (granted).OnDenied (denied).Start ();
			Assert.Equal (Android.Provider.Settings.ActionApplicationDetailsSettings, Device.LastStarted ().Intent.Action);
			Device.AnswerStarted (Result.Ok, null);
			Assert.Single (denied.Calls);
			Assert.Empty (host.Results);

			// The app's settings page answers the activity that started it.
			AndPermission.PermissionSetting (host).Start (7);
			// PermissionSetting opens the app's details page by package, and its Start code 7 is
			// the one result that reaches OnActivityResult.
			Assert.Equal ("package:" + Device.PackageName, Device.LastStarted ().Intent.Data.ToString ());
			Device.AnswerStarted (Result.Ok, null);
			Assert.Equal (new [] { 7 }, host.Results);
		}

		[Fact]
		public void FileUri ()
		{
			var host = Start (23);
			var file = new Java.IO.File (Path.Combine (host.CacheDir.AbsolutePath, "a b.txt"));
			// At SDK 23 the URI is a plain file URI; from 24 it goes through the library's
			// provider, with a cache or root path segment and the file name left as is.
			Assert.Equal ("file://" + file.AbsolutePath, AndPermission.GetFileUri (host, file).ToString ());
			Device.SdkInt = 24;
			Assert.Equal ($"content://{Device.PackageName}.permission.provider/cache/a b.txt", AndPermission.GetFileUri (host, file).ToString ());
			Assert.Equal ($"content://{Device.PackageName}.permission.provider/root/tmp/x.apk", AndPermission.GetFileUri (host, new Java.IO.File ("/tmp/x.apk")).ToString ());
		}

		[Fact]
		public void ResourceIdsAndBuildConfig ()
		{
			Start ();
			var ids = new [] { R.Id.Title, R.Id.Text, R.String.PermissionNameCamera, R.Style.PermissionTheme, R.Xml.PermissionFilePaths };
			// The ids must all differ and sit in the 0x7f package space.
			Assert.Equal (ids.Length, new HashSet<int> (ids).Count);
			Assert.All (ids, id => Assert.Equal (0x7f, id >> 24));
			Assert.Equal (("string", "permission_name_camera"), StandIn.Resources.NameOf (R.String.PermissionNameCamera));
			var styleable = R.Styleable.FontFamilyFont;
			// The styleable array holds the FontWeight attribute id at its FontWeight index.
			Assert.Equal (styleable [R.Styleable.FontFamilyFontFontWeight], R.Attr.FontWeight);

			// The binding's constants are the Java class's.
			var config = new BuildConfig ();
			Assert.Equal ("com.yanzhenjie.permission.BuildConfig", JNIEnv.GetClassNameFromInstance (config.Handle));
			var fields = config.JniPeerMembers.StaticFields;
			// The managed constants must match the Java class's static fields, read through JNI by
			// name and signature.
			Assert.Equal (BuildConfig.ApplicationId, JNIEnv.GetString (fields.GetObjectValue ("APPLICATION_ID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef));
			Assert.Equal (BuildConfig.VersionCode, fields.GetInt32Value ("VERSION_CODE.I"));
		}
	}
}
