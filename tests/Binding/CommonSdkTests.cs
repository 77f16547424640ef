/*
 * Exercises the analytics bindings against Device: request statistics that persist per data
 * directory, A/B experiment strings, envelopes that serialize, encrypt, seal and export, a
 * response type with set flags and validation, and per-page session logging. Fresh makes a new
 * temp directory and Device.Reset points the device at one, so state saved in a directory is seen
 * again only after resetting back to that directory. The type-registration test maps Java class
 * names to managed peers without any reset.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Com.Umeng.Analytics;
using Com.Umeng.Commonsdk.Framework;
using Com.Umeng.Commonsdk.Statistics.Idtracking;
using Com.Umeng.Commonsdk.Statistics.Internal;
using Com.Umeng.Commonsdk.Statistics.Noise;
using Com.Umeng.Commonsdk.Statistics.Proto;
using Java.Interop;
using StandIn;
using Xunit;

namespace Tests.Binding
{
	public class CommonSdkTests
	{
		/// <summary>
		/// Each call creates a new, uniquely named directory; the other binding test classes use it
		/// too.
		/// </summary>
		internal static string Fresh () => Directory.CreateTempSubdirectory ("binding").FullName;

		[Fact]
		public void StatTracerCountsRequestsAndKeepsWhatItSaved ()
		{
			var dir = Fresh ();
			Device.Reset (dir);
			var context = new Activity ();
			var tracer = StatTracer.GetInstance (context);
			Assert.True (tracer.IsFirstRequest);
			tracer.OnRequestStart ();
			tracer.OnRequestSucceed (true);
			tracer.OnRequestEnd ();
			// Taken after the first successful request; it must not change with later requests.
			var activated = tracer.FirstActivateTime;
			tracer.LogRequestStart ();
			tracer.LogSuccessfulRequest (true);
			tracer.LogFailedRequest ();
			tracer.LogRequestEnd ();
			Assert.False (tracer.IsFirstRequest);
			// Two successes, from OnRequestSucceed and LogSuccessfulRequest, and one failure, from
			// LogFailedRequest.
			Assert.Equal ((2, 1), (tracer.MSuccessfulRequest, tracer.MFailedRequest));
			Assert.InRange (activated, 1, tracer.MLastSuccessfulRequestTime);
			Assert.Equal (activated, tracer.FirstActivateTime);
			Assert.InRange (tracer.LastRequestLatency, 0, 5000);
			// Setting 5 before SaveSate shows that the saved values come back, not recounted ones.
			tracer.MFailedRequest = 5;
			tracer.SaveSate ();

			// A new directory has no saved state, so this is a first request; resetting to dir
			// again restores 2 successes, 5 failures and the same activate time.
			Device.Reset (Fresh ());
			Assert.True (StatTracer.GetInstance (context).IsFirstRequest);
			Device.Reset (dir);
			var again = StatTracer.GetInstance (context);
			Assert.Equal ((2, 5, activated), (again.MSuccessfulRequest, again.MFailedRequest, again.FirstActivateTime));
			Assert.Equal (tracer.LastReqTime, again.LastReqTime);
		}

		[Fact]
		public void ABTestTakesPartOnlyInAValidExperimentWithAGroup ()
		{
			Device.Reset (Fresh ());
			var test = ABTest.GetService (new Activity ());
			Assert.False (test.IsInTest);
			// A valid string has a name, a policy and an interval joined by |; a missing part, an
			// empty name, a non-number, policy -1 or interval 0 each fail.
			Assert.True (ABTest.Validate ("upload|2|30"));
			foreach (var bad in new [] { null, "upload|2", "|2|30", "upload|x|30", "upload|-1|30", "upload|2|0" })
				Assert.False (ABTest.Validate (bad), bad);

			// Group 1 joins the test, and GroupInfo joins the name and group with a colon.
			test.OnExperimentChanged ("upload|2|30", 1);
			Assert.Equal ((true, "upload", 2, 30, 1, "upload:1"), (test.IsInTest, test.TestName, test.TestPolicy, test.TestInterval, test.Group, test.GroupInfo));
			// Group -1 leaves the test and clears the name and the group info.
			test.OnExperimentChanged ("upload|2|30", -1);
			Assert.Equal ((false, null, -1, null), (test.IsInTest, test.TestName, test.Group, test.GroupInfo));
			test.OnExperimentChanged ("upload|2|30", 0);
			test.OnExperimentChanged ("upload|2", 0);
			// After group 0 and then an invalid string, the test is off and policy and interval
			// read 0.
			Assert.Equal ((false, 0, 0), (test.IsInTest, test.TestPolicy, test.TestInterval));
		}

		[Fact]
		public void EnvelopeSealsItsStateAndExportsIt ()
		{
			Device.Reset (Fresh ());
			var context = new Activity ();
			var data = Encoding.UTF8.GetBytes ("hello");
			var plain = Envelope.GenEnvelope (context, "key", data);
			Assert.Equal (Envelope.GetSignature (context), plain.Signature);
			var bytes = plain.ToBinary ();
			// For the plain envelope, bytes 4 to 8 read 0, 0, 0, 1, 0, and the last five bytes are
			// the data itself.
			Assert.Equal (new byte [] { 0, 0, 0, 1, 0 }, bytes.Skip (4).Take (5));
			Assert.Equal (data, bytes.TakeLast (5));

			var secret = Envelope.GenEncryptEnvelope (context, "key", data);
			// Byte 8 is 1 for the encrypted envelope, and its tail no longer equals the data.
			Assert.Equal (1, secret.ToBinary () [8]);
			Assert.NotEqual (data, secret.ToBinary ().TakeLast (5));
			// The serial number and signature reach the bytes only at Seal: byte 7 reads 1 before
			// it and 7 after it.
			secret.SetSerialNumber (7);
			secret.Signature = "signed";
			Assert.Equal (1, secret.ToBinary () [7]);
			secret.Seal ();
			var sealedBytes = secret.ToBinary ();
			Assert.Equal (7, sealedBytes [7]);
			Assert.Contains ("signed", Encoding.UTF8.GetString (sealedBytes));
			// Turning encryption off and sealing again puts the plain data back at the end.
			secret.SetEncrypt (false);
			secret.Seal ();
			Assert.Equal (data, secret.ToBinary ().TakeLast (5));

			secret.Export (context);
			// Export writes the same bytes to envelope-7.bin, named by serial number, in the files
			// directory.
			Assert.Equal (secret.ToBinary (), File.ReadAllBytes (Path.Combine (context.FilesDir.AbsolutePath, "envelope-7.bin")));
		}

		[Fact]
		public void ResponseKeepsFieldsAndTheirSetStateAndValidates ()
		{
			Device.Reset (Fresh ());
			var response = new Response ();
			Assert.False (response.IsSetResp_code);
			// Validate throws while resp_code is unset.
			Assert.Throws<InvalidOperationException> (() => response.Validate ());
			Assert.Same (response, response.SetResp_code (200).SetMsg ("ok"));
			Assert.True (response.IsSetResp_code && response.IsSetMsg && !response.IsSetImprint);
			response.Validate ();

			// The deep copy is independent, so later changes to the original do not reach it,
			// while the copy constructor carries the changed message.
			var copy = response.DeepCopy ();
			response.SetMsg ("changed");
			response.RespCode = 500;
			Assert.Equal ((200, "ok"), (copy.Resp_code, copy.Msg));
			Assert.Equal ((500, "changed"), (response.Resp_code, new Response (response).Msg));
			// Clearing the set flag also nulls the message.
			copy.SetMsgIsSet (false);
			Assert.Null (copy.Msg);
			copy.UnsetResp_code ();
			Assert.Throws<InvalidOperationException> (() => copy.Validate ());
			response.Clear ();
			Assert.Equal ((false, false, 0), (response.IsSetResp_code, response.IsSetMsg, response.RespCode));
			Assert.True (new Response (7).IsSetResp_code);
			Assert.Equal ("required i32", Response.MetaDataMap ["resp_code"]);
			// MetaDataMap rejects writes.
			Assert.Throws<NotSupportedException> (() => Response.MetaDataMap ["msg"] = "required string");
		}

		[Fact]
		public void TypeRegistrationFindsTheBusinessTypePeer ()
		{
			// The nested Java name with $ maps to its managed peer, and an unknown nested name
			// gives null.
			Assert.Equal (typeof (UMLogDataProtocolUMBusinessType), TypeManager.GetJavaToManagedType ("com/umeng/commonsdk/framework/UMLogDataProtocol$UMBusinessType"));
			Assert.Null (TypeManager.GetJavaToManagedType ("com/umeng/commonsdk/framework/UMLogDataProtocol$Other"));
		}

		[Fact]
		public void AnalyticsLogsEachPageSession ()
		{
			Device.Reset (Fresh ());
			var page = new Activity ();
			MobclickAgent.OnResume (page);
			MobclickAgent.OnPause (page);
			// A second pause without a resume in between is logged without a duration.
			MobclickAgent.OnPause (page);
			var log = Device.ShownOf ("analytics");
			Assert.Equal ("resume Android.App.Activity", log [0]);
			Assert.Matches (@"^pause Android\.App\.Activity after \d+ ms$", log [1]);
			Assert.Equal ("pause Android.App.Activity", log [2]);
		}
	}
}
