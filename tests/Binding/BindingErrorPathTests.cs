/*
 * Checks the bindings at their edges: casting a handle to an interface its Java object does not
 * implement, passing null for reference arguments, and whether byte arrays passed in or handed
 * back are copies. Each test first resets Device to a new temp directory.
 */
using System;
using Android.App;
using Android.Runtime;
using Com.Amap.Api.Location;
using Com.Umeng.Analytics;
using Com.Umeng.Commonsdk.Statistics.Idtracking;
using Com.Umeng.Commonsdk.Statistics.Noise;
using Com.Umeng.Commonsdk.Statistics.Proto;
using StandIn;
using Xunit;

namespace Tests.Binding
{
	public class BindingErrorPathTests
	{
		[Fact]
		public void InvokerRefusesAHandleOfAnotherJavaType ()
		{
			Device.Reset (CommonSdkTests.Fresh ());
			var response = new Response ();
			// The message must name both Java types, the object's own and the interface asked for.
			var cast = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IAMapLocationListener> (response.Handle, JniHandleOwnership.DoNotTransfer));
			Assert.Contains ("'com.umeng.commonsdk.statistics.proto.Response'", cast.Message);
			Assert.Contains ("'com.amap.api.location.AMapLocationListener'", cast.Message);
		}

		[Fact]
		public void NullArgumentsGoAsNullReferences ()
		{
			Device.Reset (CommonSdkTests.Fresh ());
			var response = new Response ().SetMsg ("ok").SetMsg (null);
			Assert.False (response.IsSetMsg);
			Assert.Null (response.Msg);
			var envelope = Envelope.GenEnvelope (new Activity (), "key", new byte [0]);
			envelope.Signature = null;
			Assert.Null (envelope.Signature);
			Assert.False (ABTest.Validate (null));
			// Unlike the null arguments above, a null activity passed to OnPause throws.
			Assert.Throws<NullReferenceException> (() => MobclickAgent.OnPause (null));
		}

		[Fact]
		public void ArraysComeBackCopied ()
		{
			Device.Reset (CommonSdkTests.Fresh ());
			var data = new byte [] { 1, 2, 3 };
			var envelope = Envelope.GenEnvelope (new Activity (), "key", data);
			data [0] = 9;
			var first = envelope.ToBinary ();
			// Changing the returned array and the input array afterwards must not reach the
			// envelope: a second ToBinary is a new array and still ends in 1, 2, 3.
			first [first.Length - 1] = 0;
			var second = envelope.ToBinary ();
			Assert.NotSame (first, second);
			Assert.Equal (new byte [] { 1, 2, 3 }, second [^3..]);
			Assert.Equal (new byte [] { 9, 2, 3 }, data);
		}
	}
}
