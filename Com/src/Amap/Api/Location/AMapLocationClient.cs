/*
 * Managed peer for com/amap/api/location/AMapLocationClient. A client is built from a Context,
 * given an option object and a listener, started, and later destroyed, and each call goes through
 * _members to the Java method by its JNI id. The Location event is a convenience over the
 * listener. EventHelper creates an IAMapLocationListenerImplementor when none is alive, registers
 * it through SetLocationListener, and keeps it only through a weak reference. Added handlers are
 * combined on its Handler, and once removal leaves it empty, the Java listener is reset to null.
 * Every virtual method has a matching static n_ callback and cached delegate, so calls from Java
 * reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Location {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClient']"
	[global::Android.Runtime.Register ("com/amap/api/location/AMapLocationClient", DoNotGenerateAcw=true)]
	public partial class AMapLocationClient : global::Java.Lang.Object {

		/// <summary>
		/// One member table per class, keyed by the JNI class name. The constructor, every method
		/// and the threshold properties use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/location/AMapLocationClient", typeof (AMapLocationClient));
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
		/// Wraps an existing Java reference without creating a new Java object. The transfer
		/// argument sets who owns that reference.
		/// </summary>
		protected AMapLocationClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClient']/constructor[@name='AMapLocationClient' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AMapLocationClient (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A constructor id is only its JNI signature: here, one Context argument and a void
			// return.
			const string __id = "(Landroid/content/Context;)V";

			// A non-zero handle means a Java instance is already attached to this object. In that
			// case the method returns before a second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The single JNI argument lives on the stack. A null Context is sent as a null
				// reference, IntPtr.Zero.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The runtime type is passed so that a managed subclass gets its own Java class.
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// the Java object is already tied to this peer at that point.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// GC.KeepAlive keeps the Context reachable until the JNI call has returned, so the
				// handle copied into __args cannot be collected while it is in use.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_onDestroy;
#pragma warning disable 0169
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Java calls this for onDestroy. It looks up the managed peer without taking ownership and
		/// runs the possibly overridden OnDestroy.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClient']/method[@name='onDestroy' and count(parameter)=0]"
		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		public virtual unsafe void OnDestroy ()
		{
			const string __id = "onDestroy.()V";
			try {
				// onDestroy has no parameters, so the argument array is null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setLocationListener_Lcom_amap_api_location_AMapLocationListener_;
#pragma warning disable 0169
		static Delegate GetSetLocationListener_Lcom_amap_api_location_AMapLocationListener_Handler ()
		{
			if (cb_setLocationListener_Lcom_amap_api_location_AMapLocationListener_ == null)
				cb_setLocationListener_Lcom_amap_api_location_AMapLocationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocationListener_Lcom_amap_api_location_AMapLocationListener_);
			return cb_setLocationListener_Lcom_amap_api_location_AMapLocationListener_;
		}

		static void n_SetLocationListener_Lcom_amap_api_location_AMapLocationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener reference is resolved to a managed IAMapLocationListener without
			// taking ownership, because the reference still belongs to the JNI caller.
			var p0 = (global::Com.Amap.Api.Location.IAMapLocationListener) global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.IAMapLocationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLocationListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClient']/method[@name='setLocationListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.location.AMapLocationListener']]"
		[Register ("setLocationListener", "(Lcom/amap/api/location/AMapLocationListener;)V", "GetSetLocationListener_Lcom_amap_api_location_AMapLocationListener_Handler")]
		public virtual unsafe void SetLocationListener (global::Com.Amap.Api.Location.IAMapLocationListener p0)
		{
			const string __id = "setLocationListener.(Lcom/amap/api/location/AMapLocationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent to Java as a null reference. The Location event's remove
				// path relies on this to clear the listener.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setLocationOption_Lcom_amap_api_location_AMapLocationClientOption_;
#pragma warning disable 0169
		static Delegate GetSetLocationOption_Lcom_amap_api_location_AMapLocationClientOption_Handler ()
		{
			if (cb_setLocationOption_Lcom_amap_api_location_AMapLocationClientOption_ == null)
				cb_setLocationOption_Lcom_amap_api_location_AMapLocationClientOption_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocationOption_Lcom_amap_api_location_AMapLocationClientOption_);
			return cb_setLocationOption_Lcom_amap_api_location_AMapLocationClientOption_;
		}

		static void n_SetLocationOption_Lcom_amap_api_location_AMapLocationClientOption_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The option reference from Java is wrapped without taking ownership before the
			// managed override is called.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClientOption> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLocationOption (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClient']/method[@name='setLocationOption' and count(parameter)=1 and parameter[1][@type='com.amap.api.location.AMapLocationClientOption']]"
		[Register ("setLocationOption", "(Lcom/amap/api/location/AMapLocationClientOption;)V", "GetSetLocationOption_Lcom_amap_api_location_AMapLocationClientOption_Handler")]
		public virtual unsafe void SetLocationOption (global::Com.Amap.Api.Location.AMapLocationClientOption p0)
		{
			const string __id = "setLocationOption.(Lcom/amap/api/location/AMapLocationClientOption;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null option is sent as a null reference. The KeepAlive in finally keeps p0
				// alive for the length of the call.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_startLocation;
#pragma warning disable 0169
		static Delegate GetStartLocationHandler ()
		{
			if (cb_startLocation == null)
				cb_startLocation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartLocation);
			return cb_startLocation;
		}

		static void n_StartLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartLocation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.location']/class[@name='AMapLocationClient']/method[@name='startLocation' and count(parameter)=0]"
		[Register ("startLocation", "()V", "GetStartLocationHandler")]
		public virtual unsafe void StartLocation ()
		{
			const string __id = "startLocation.()V";
			try {
				// startLocation takes no arguments. The Java side is reached by its name and
				// signature only.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#region "Event implementation for Com.Amap.Api.Location.IAMapLocationListener"
		/// <summary>
		/// Adding a handler reuses the live implementor held by the weak reference. If there is
		/// none, it creates one through __CreateIAMapLocationListenerImplementor and passes it to
		/// SetLocationListener before appending the handler to its Handler.
		/// </summary>
		public event EventHandler<global::Com.Amap.Api.Location.AMapLocationEventArgs> Location {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Amap.Api.Location.IAMapLocationListener, global::Com.Amap.Api.Location.IAMapLocationListenerImplementor>(
						ref weak_implementor_SetLocationListener,
						__CreateIAMapLocationListenerImplementor,
						SetLocationListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removing a handler takes it off the implementor's Handler. When __IsEmpty then
				// reports no handlers left, the Java listener is set to null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Amap.Api.Location.IAMapLocationListener, global::Com.Amap.Api.Location.IAMapLocationListenerImplementor>(
						ref weak_implementor_SetLocationListener,
						global::Com.Amap.Api.Location.IAMapLocationListenerImplementor.__IsEmpty,
						__v => SetLocationListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The implementor is held weakly, so this field alone does not keep it alive. Once the
		/// implementor is collected, the next add creates and registers a fresh one.
		/// </summary>
		WeakReference weak_implementor_SetLocationListener;

		/// <summary>
		/// The client passes itself, so every Location handler receives this client as its sender.
		/// </summary>
		global::Com.Amap.Api.Location.IAMapLocationListenerImplementor __CreateIAMapLocationListenerImplementor ()
		{
			return new global::Com.Amap.Api.Location.IAMapLocationListenerImplementor (this);
		}
#endregion
	}
}
