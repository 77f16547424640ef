// The binding library's example: on the stand-in host, checks and requests the camera permission
// through AndPermission (the host's user answers the prompt: "grant" or "deny" as the argument, else
// typed), then builds an analytics Response and Envelope and prints what comes back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.App;
using Com.Umeng.Commonsdk.Statistics.Idtracking;
using Com.Umeng.Commonsdk.Statistics.Proto;
using Com.Yanzhenjie.Permission;
using StandIn;

namespace Example
{
	/// <summary>
	/// An IAction that sets Called and prints its label followed by the permissions it received.
	/// Main waits on Called to know that a result has arrived.
	/// </summary>
	class Printed : Java.Lang.Object, IAction
	{
		readonly string what;

		public Printed (string what)
		{
			this.what = what;
		}

		public bool Called { get; private set; }

		public void OnAction (IList<string> permissions)
		{
			Called = true;
			Console.WriteLine ($"{what}: {string.Join (", ", permissions)}");
		}
	}

	static class Program
	{
		const string Camera = "android.permission.CAMERA";

		static void Main (string[] args)
		{
			Device.Reset (Path.Combine (Path.GetTempPath (), "solvelin-example"));
			Device.Output += line => Console.WriteLine ("[device] " + line);
			var activity = Device.Launch (typeof (Activity));

			Console.WriteLine ("has camera permission: " + AndPermission.HasPermissions (activity, Camera));
			var granted = new Printed ("granted");
			var denied = new Printed ("denied");
			// Start only issues the request. Main does not wait here for either callback; the
			// RunUntil call below does the waiting.
			AndPermission.With (activity).Runtime ().Permission (Camera).OnGranted (granted).OnDenied (denied).Start ();

			// A command-line argument takes precedence over the prompt. After trimming, any answer
			// that starts with g or G grants: "grant" and "go" grant, while "deny" or an empty
			// line denies.
			var answer = args.Length > 0 ? args [0] : Ask ();
			Device.AnswerPrompt (answer.Trim ().StartsWith ("g", StringComparison.OrdinalIgnoreCase));
			// Loops on Device until one of the two Printed callbacks has set Called.
			Device.RunUntil (() => granted.Called || denied.Called);
			Console.WriteLine ("has camera permission: " + AndPermission.HasPermissions (activity, Camera));

			var response = new Response ().SetResp_code (200).SetMsg ("ok");
			// The copy is taken before Clear, so the printout can set the copy's values against
			// the cleared original.
			var copy = response.DeepCopy ();
			response.Clear ();
			Console.WriteLine ($"response: code {copy.Resp_code} (set: {copy.IsSetResp_code}), msg {copy.Msg}; after clear: set {response.IsSetResp_code}");

			var envelope = Envelope.GenEncryptEnvelope (activity, "example-app-key", Encoding.UTF8.GetBytes ("{\"event\":\"start\"}"));
			// The serial number is set before Seal, and the signature and byte length are read
			// only after sealing.
			envelope.SetSerialNumber (7);
			envelope.Seal ();
			Console.WriteLine ($"envelope: signature {envelope.Signature}, {envelope.ToBinary ().Length} sealed bytes");
		}

		static string Ask ()
		{
			Console.Write ("grant or deny? ");
			// ReadLine returns null at end of input. Falling back to "deny" keeps the Trim call in
			// Main from receiving null.
			return Console.ReadLine () ?? "deny";
		}
	}
}
