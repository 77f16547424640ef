/*
 * Managed peer for com/amap/api/location/AMapLocationClientOption, a settings object built with
 * the no-argument constructor and handed to AMapLocationClient.SetLocationOption. SetInterval and
 * SetLocationMode each return the option object that Java returns, wrapped as a managed peer, so
 * setter calls can be chained. The nested AMapLocationMode wraps a Java enum, and its one bound
 * constant, HightAccuracy, is read from a Java static field. The outer and nested classes each
 * keep their own _members under their own JNI class names. Both setters have static n_ callbacks
 * and cached delegates, so calls from Java reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Location {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClientOption']"
	[global::Android.Runtime.Register ("com/amap/api/location/AMapLocationClientOption", DoNotGenerateAcw=true)]
	public partial class AMapLocationClientOption : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClientOption.AMapLocationMode']"
		[global::Android.Runtime.Register ("com/amap/api/location/AMapLocationClientOption$AMapLocationMode", DoNotGenerateAcw=true)]
		public sealed partial class AMapLocationMode : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClientOption.AMapLocationMode']/field[@name='Hight_Accuracy']"
			[Register ("Hight_Accuracy")]
			public static global::Com.Amap.Api.Location.AMapLocationClientOption.AMapLocationMode HightAccuracy {
				// The constant is not cached. Every read of HightAccuracy fetches the Java static
				// field again through _members.
				get {
					// A field id is the field name, a dot, then its JNI type. The $ in the type
					// marks the nested class.
					const string __id = "Hight_Accuracy.Lcom/amap/api/location/AMapLocationClientOption$AMapLocationMode;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef hands the local reference from the field read to the
					// wrapper, which then owns and releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption.AMapLocationMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The nested enum has its own member table under its JNI name, with $ separating it
			/// from the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/location/AMapLocationClientOption$AMapLocationMode", typeof (AMapLocationMode));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Internal and handle-only, so managed code never creates enum values. They are only
			/// wrapped from Java references, as in HightAccuracy above.
			/// </summary>
			internal AMapLocationMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/location/AMapLocationClientOption", typeof (AMapLocationClientOption));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected AMapLocationClientOption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClientOption']/constructor[@name='AMapLocationClientOption' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AMapLocationClientOption () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means a Java object is attached. In that case creating
			// another one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The no-argument constructor passes null as its argument array to both the start
				// and finish calls.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setInterval_J;
#pragma warning disable 0169
		static Delegate GetSetInterval_JHandler ()
		{
			if (cb_setInterval_J == null)
				cb_setInterval_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetInterval_J);
			return cb_setInterval_J;
		}

		/// <summary>
		/// The _J suffix stands for the JNI long parameter. ToLocalJniHandle turns the managed
		/// result back into a local reference for the Java caller.
		/// </summary>
		static IntPtr n_SetInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetInterval (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClientOption']/method[@name='setInterval' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setInterval", "(J)Lcom/amap/api/location/AMapLocationClientOption;", "GetSetInterval_JHandler")]
		public virtual unsafe global::Com.Amap.Api.Location.AMapLocationClientOption SetInterval (long p0)
		{
			// The signature takes a J, a 64-bit Java long, and returns an
			// AMapLocationClientOption.
			const string __id = "setInterval.(J)Lcom/amap/api/location/AMapLocationClientOption;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long value is copied straight into the argument slot. It needs no handle and
				// no KeepAlive.
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java object is wrapped with TransferLocalRef, so the local
				// reference is released once its wrapper has taken it over.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_;
#pragma warning disable 0169
		static Delegate GetSetLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_Handler ()
		{
			if (cb_setLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_ == null)
				cb_setLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_);
			return cb_setLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_;
		}

		static IntPtr n_SetLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption.AMapLocationMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLocationMode (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClientOption']/method[@name='setLocationMode' and count(parameter)=1 and parameter[1][@type='com.amap.api.location.AMapLocationClientOption.AMapLocationMode']]"
		[Register ("setLocationMode", "(Lcom/amap/api/location/AMapLocationClientOption$AMapLocationMode;)Lcom/amap/api/location/AMapLocationClientOption;", "GetSetLocationMode_Lcom_amap_api_location_AMapLocationClientOption_AMapLocationMode_Handler")]
		public virtual unsafe global::Com.Amap.Api.Location.AMapLocationClientOption SetLocationMode (global::Com.Amap.Api.Location.AMapLocationClientOption.AMapLocationMode p0)
		{
			const string __id = "setLocationMode.(Lcom/amap/api/location/AMapLocationClientOption$AMapLocationMode;)Lcom/amap/api/location/AMapLocationClientOption;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode is sent as a null reference. Otherwise the enum peer's handle is
				// passed, and the finally block keeps that peer alive until the call returns.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
