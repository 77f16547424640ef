/*
 * Lets managed code drive a Java object that implements the overlay request interface by calling
 * its onDenied, onGranted, rationale and start methods through JNI, and lets Java calls on such
 * objects reach managed implementations. The constructor checks the handle against the interface
 * class, then keeps a global reference to the object's concrete class. Each instance method looks
 * up its JNI method ID against that class on first use and caches it per instance. The three
 * builder-style calls return whatever object Java hands back, wrapped again as the interface, so
 * calls can be chained. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Overlay {
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/overlay/OverlayRequest", DoNotGenerateAcw=true)]
	internal class IOverlayRequestInvoker : global::Java.Lang.Object, IOverlayRequest {

		/// <summary>
		/// Ties the Java interface name to this managed type; java_class_ref, the interface class
		/// itself, is used only by Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/overlay/OverlayRequest", typeof (IOverlayRequestInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns class_ref, the concrete runtime class of the wrapped object, rather than the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: set in the constructor and deleted in Dispose,
		/// where it is then set to zero.
		/// </summary>
		IntPtr class_ref;

		public static IOverlayRequest GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOverlayRequest> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any state is set, so a handle of the wrong
		/// Java type fails with InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.overlay.OverlayRequest"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below keep a second Dispose call from deleting the
			// same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOverlayRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame,
			// so it is promoted to a global one for later method ID lookups, and the local one is
			// freed at once.
			IntPtr localRef = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (localRef);
			JNIEnv.DeleteLocalRef (localRef);
		}

		/// <summary>
		/// Delegate shared by all instances; it is built on first request and then reused.
		/// </summary>
		static Delegate cb_onDenied_Lcom_yanzhenjie_permission_Action_;

		static Delegate GetOnDenied_Lcom_yanzhenjie_permission_Action_Handler ()
		{
			if (cb_onDenied_Lcom_yanzhenjie_permission_Action_ == null)
				cb_onDenied_Lcom_yanzhenjie_permission_Action_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_OnDenied_Lcom_yanzhenjie_permission_Action_));
			return cb_onDenied_Lcom_yanzhenjie_permission_Action_;
		}

		/// <summary>
		/// Java-to-managed entry for onDenied. Both handles are wrapped with DoNotTransfer because
		/// Java still owns them. The managed result goes back as a fresh local reference.
		/// </summary>
		static IntPtr n_OnDenied_Lcom_yanzhenjie_permission_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var request = global::Java.Lang.Object.GetObject<IOverlayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var action = global::Java.Lang.Object.GetObject<IAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (request.OnDenied (action));
		}

		IntPtr id_onDenied_Lcom_yanzhenjie_permission_Action_;

		public unsafe IOverlayRequest OnDenied (IAction p0)
		{
			// The ID is resolved against the concrete class, so it matches the object's own
			// implementation; the lookup happens once per wrapper.
			if (id_onDenied_Lcom_yanzhenjie_permission_Action_ == IntPtr.Zero)
				id_onDenied_Lcom_yanzhenjie_permission_Action_ = JNIEnv.GetMethodID (class_ref, "onDenied", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;");
			JValue* args = stackalloc JValue [1];
			// A null action is passed to Java as a null reference rather than throwing.
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// TransferLocalRef gives the local reference returned by Java to the new wrapper,
			// which frees it.
			return global::Java.Lang.Object.GetObject<IOverlayRequest> (JNIEnv.CallObjectMethod (Handle, id_onDenied_Lcom_yanzhenjie_permission_Action_, args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onGranted_Lcom_yanzhenjie_permission_Action_;

		static Delegate GetOnGranted_Lcom_yanzhenjie_permission_Action_Handler ()
		{
			if (cb_onGranted_Lcom_yanzhenjie_permission_Action_ == null)
				cb_onGranted_Lcom_yanzhenjie_permission_Action_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_OnGranted_Lcom_yanzhenjie_permission_Action_));
			return cb_onGranted_Lcom_yanzhenjie_permission_Action_;
		}

		/// <summary>
		/// Same routing as the onDenied entry, but calls OnGranted on the managed request.
		/// </summary>
		static IntPtr n_OnGranted_Lcom_yanzhenjie_permission_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var request = global::Java.Lang.Object.GetObject<IOverlayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var action = global::Java.Lang.Object.GetObject<IAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (request.OnGranted (action));
		}

		IntPtr id_onGranted_Lcom_yanzhenjie_permission_Action_;

		/// <summary>
		/// Same call pattern as OnDenied but invokes onGranted. A null p0 becomes a null Java
		/// argument, and the returned object is wrapped with ownership of its local reference.
		/// </summary>
		public unsafe IOverlayRequest OnGranted (IAction p0)
		{
			if (id_onGranted_Lcom_yanzhenjie_permission_Action_ == IntPtr.Zero)
				id_onGranted_Lcom_yanzhenjie_permission_Action_ = JNIEnv.GetMethodID (class_ref, "onGranted", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;");
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			return global::Java.Lang.Object.GetObject<IOverlayRequest> (JNIEnv.CallObjectMethod (Handle, id_onGranted_Lcom_yanzhenjie_permission_Action_, args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_rationale_Lcom_yanzhenjie_permission_Rationale_;

		static Delegate GetRationale_Lcom_yanzhenjie_permission_Rationale_Handler ()
		{
			if (cb_rationale_Lcom_yanzhenjie_permission_Rationale_ == null)
				cb_rationale_Lcom_yanzhenjie_permission_Rationale_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Rationale_Lcom_yanzhenjie_permission_Rationale_));
			return cb_rationale_Lcom_yanzhenjie_permission_Rationale_;
		}

		/// <summary>
		/// Routes a Java rationale call to the managed Rationale, with both handles borrowed rather
		/// than owned.
		/// </summary>
		static IntPtr n_Rationale_Lcom_yanzhenjie_permission_Rationale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var request = global::Java.Lang.Object.GetObject<IOverlayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var rationale = global::Java.Lang.Object.GetObject<IRationale> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (request.Rationale (rationale));
		}

		IntPtr id_rationale_Lcom_yanzhenjie_permission_Rationale_;

		/// <summary>
		/// Passes the rationale object's handle, or a null reference, to Java's rationale method
		/// and wraps its result the same way as the other builder calls.
		/// </summary>
		public unsafe IOverlayRequest Rationale (IRationale p0)
		{
			if (id_rationale_Lcom_yanzhenjie_permission_Rationale_ == IntPtr.Zero)
				id_rationale_Lcom_yanzhenjie_permission_Rationale_ = JNIEnv.GetMethodID (class_ref, "rationale", "(Lcom/yanzhenjie/permission/Rationale;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;");
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			return global::Java.Lang.Object.GetObject<IOverlayRequest> (JNIEnv.CallObjectMethod (Handle, id_rationale_Lcom_yanzhenjie_permission_Rationale_, args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_start;

		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Start));
			return cb_start;
		}

		/// <summary>
		/// Void entry point: nothing is returned to Java, so no local reference is created.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			var request = global::Java.Lang.Object.GetObject<IOverlayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			request.Start ();
		}

		IntPtr id_start;

		/// <summary>
		/// Takes no arguments and returns nothing, so it uses CallVoidMethod with the "()V"
		/// signature and needs no argument buffer.
		/// </summary>
		public void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			JNIEnv.CallVoidMethod (Handle, id_start);
		}
	}
}
