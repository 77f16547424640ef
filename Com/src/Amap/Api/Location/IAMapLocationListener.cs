/*
 * Binds the Java callback interface AMapLocationListener in both directions.
 * IAMapLocationListenerInvoker wraps a Java object that implements the interface so C# can call
 * onLocationChanged on it. It checks the object's class when constructed and caches a global class
 * reference and the method id. IAMapLocationListenerImplementor is the C# side that Java calls:
 * each onLocationChanged becomes one call of its Handler with an AMapLocationEventArgs carrying
 * the location. AMapLocationClient's Location event creates the implementor and adds handlers to
 * its Handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Location {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.location']/interface[@name='AMapLocationListener']"
	[Register ("com/amap/api/location/AMapLocationListener", "", "Com.Amap.Api.Location.IAMapLocationListenerInvoker")]
	public partial interface IAMapLocationListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.location']/interface[@name='AMapLocationListener']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='com.amap.api.location.AMapLocation']]"
		[Register ("onLocationChanged", "(Lcom/amap/api/location/AMapLocation;)V", "GetOnLocationChanged_Lcom_amap_api_location_AMapLocation_Handler:Com.Amap.Api.Location.IAMapLocationListenerInvoker, solvelin")]
		void OnLocationChanged (global::Com.Amap.Api.Location.AMapLocation p0);
	}

	[global::Android.Runtime.Register ("com/amap/api/location/AMapLocationListener", DoNotGenerateAcw=true)]
	internal partial class IAMapLocationListenerInvoker : global::Java.Lang.Object, IAMapLocationListener {

		/// <summary>
		/// The member table is keyed by the interface's JNI name. It supplies java_class_ref, which
		/// Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/location/AMapLocationListener", typeof (IAMapLocationListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Unlike the class bindings, the threshold class here is the concrete class of the
			// wrapped object, stored by the constructor, rather than the interface.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IAMapLocationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAMapLocationListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. It throws InvalidCastException, naming the object's
		/// actual class and the interface, when the object does not implement AMapLocationListener.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.amap.api.location.AMapLocationListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is released at most once. Zeroing it makes a second
			// Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAMapLocationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global reference so
			// that it outlives this JNI frame, and then the local reference is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onLocationChanged_Lcom_amap_api_location_AMapLocation_;
#pragma warning disable 0169
		static Delegate GetOnLocationChanged_Lcom_amap_api_location_AMapLocation_Handler ()
		{
			if (cb_onLocationChanged_Lcom_amap_api_location_AMapLocation_ == null)
				cb_onLocationChanged_Lcom_amap_api_location_AMapLocation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationChanged_Lcom_amap_api_location_AMapLocation_);
			return cb_onLocationChanged_Lcom_amap_api_location_AMapLocation_;
		}

		static void n_OnLocationChanged_Lcom_amap_api_location_AMapLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Used when Java calls a managed implementation through this registration. Both
			// references are looked up without taking ownership.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.IAMapLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Location.AMapLocation> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up on first use from the object's own class and reused after that. It is cached
		/// per invoker instance.
		/// </summary>
		IntPtr id_onLocationChanged_Lcom_amap_api_location_AMapLocation_;
		public unsafe void OnLocationChanged (global::Com.Amap.Api.Location.AMapLocation p0)
		{
			if (id_onLocationChanged_Lcom_amap_api_location_AMapLocation_ == IntPtr.Zero)
				id_onLocationChanged_Lcom_amap_api_location_AMapLocation_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Lcom/amap/api/location/AMapLocation;)V");
			JValue* __args = stackalloc JValue [1];
			// A null location is passed to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLocationChanged_Lcom_amap_api_location_AMapLocation_, __args);
		}
	}

	// event args for com.amap.api.location.AMapLocationListener.onLocationChanged
	public partial class AMapLocationEventArgs : global::System.EventArgs {

		public AMapLocationEventArgs (global::Com.Amap.Api.Location.AMapLocation p0)
		{
			this.p0 = p0;
		}

		global::Com.Amap.Api.Location.AMapLocation p0;
		public global::Com.Amap.Api.Location.AMapLocation P0 {
			get { return p0; }
		}
	}

	// The managed object that Java calls as its AMapLocationListener: it is its own Java object on
	// this host, so it needs no Java-side instance of its own.
	[global::Android.Runtime.Register ("mono/com/amap/api/location/AMapLocationListenerImplementor")]
	internal sealed partial class IAMapLocationListenerImplementor : global::Java.Lang.Object, IAMapLocationListener {

		/// <summary>
		/// The object reported as the sender of each event. AMapLocationClient passes itself here.
		/// </summary>
		object sender;

		public IAMapLocationListenerImplementor (object sender)
		{
			this.sender = sender;
		}

#pragma warning disable 0649
		/// <summary>
		/// A multicast delegate that the Location event's add and remove change. It is null when no
		/// handlers are attached.
		/// </summary>
		public EventHandler<AMapLocationEventArgs> Handler;
#pragma warning restore 0649

		public void OnLocationChanged (global::Com.Amap.Api.Location.AMapLocation p0)
		{
			// Copying to a local means the null check and the call see the same delegate, even if
			// a handler is removed in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new AMapLocationEventArgs (p0));
		}

		/// <summary>
		/// EventHelper calls this after a removal. A true result, meaning no handlers remain, leads
		/// to the Java listener being cleared.
		/// </summary>
		internal static bool __IsEmpty (IAMapLocationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
