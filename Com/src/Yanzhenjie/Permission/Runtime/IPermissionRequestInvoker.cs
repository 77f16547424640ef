/*
 * Wraps a Java object that implements the Java PermissionRequest interface so managed code can
 * call it, and also routes Java calls into managed implementations. For outbound calls, the
 * constructor first checks the handle against the interface class. It then keeps a global
 * reference to the object's runtime class in class_ref. Each method looks up its JNI method ID on
 * class_ref the first time it is used, calls it, and wraps the returned reference. For inbound
 * calls, each Get*Handler lazily builds and caches one static delegate to an n_* method. That
 * method resolves the managed peer of the Java 'this' and forwards the call. Dispose releases
 * class_ref, so no method may be called afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Runtime {

	[global::Android.Runtime.Register ("com/yanzhenjie/permission/runtime/PermissionRequest", DoNotGenerateAcw=true)]
	internal partial class IPermissionRequestInvoker : global::Java.Lang.Object, IPermissionRequest {

		/// <summary>
		/// Describes the Java interface type itself; java_class_ref and ThresholdType read from it,
		/// while per-instance method lookups use class_ref instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/runtime/PermissionRequest", typeof (IPermissionRequestInvoker));

		/// <summary>
		/// This is the interface class, which Validate uses only for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's concrete runtime class captured in the constructor, not the
		/// interface class; it reads zero once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: created in the constructor, deleted in Dispose.
		/// Every cached method ID below is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The transfer value decides whether the returned wrapper takes over the caller's
		/// reference or leaves it with the caller.
		/// </summary>
		public static IPermissionRequest GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPermissionRequest> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base constructor, so a handle to an
		/// object that does not implement the Java interface throws InvalidCastException before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.runtime.PermissionRequest"));
			return handle;
		}

		/// <summary>
		/// The global class reference is released before base disposal. Zeroing it keeps a second
		/// Dispose call from deleting it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference valid only in the current JNI frame, so it is
		/// promoted to a global reference and the local one is deleted at once.
		/// </summary>
		public IPermissionRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// One delegate shared by all instances, built on first request and reused afterwards.
		/// </summary>
		static Delegate cb_onDenied_Lcom_yanzhenjie_permission_Action_;
#pragma warning disable 0169
		static Delegate GetOnDenied_Lcom_yanzhenjie_permission_Action_Handler ()
		{
			if (cb_onDenied_Lcom_yanzhenjie_permission_Action_ == null)
				cb_onDenied_Lcom_yanzhenjie_permission_Action_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDenied_Lcom_yanzhenjie_permission_Action_);
			return cb_onDenied_Lcom_yanzhenjie_permission_Action_;
		}

		/// <summary>
		/// Entry point for Java calls. Both incoming references stay owned by the Java caller
		/// (DoNotTransfer). The managed result goes back as a fresh local reference for the caller
		/// to own.
		/// </summary>
		static IntPtr n_OnDenied_Lcom_yanzhenjie_permission_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Yanzhenjie.Permission.IAction p0 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnDenied (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache; zero means the method ID has not been looked up yet.
		/// </summary>
		IntPtr id_onDenied_Lcom_yanzhenjie_permission_Action_;
		public unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest OnDenied (global::Com.Yanzhenjie.Permission.IAction p0)
		{
			if (id_onDenied_Lcom_yanzhenjie_permission_Action_ == IntPtr.Zero)
				id_onDenied_Lcom_yanzhenjie_permission_Action_ = JNIEnv.GetMethodID (class_ref, "onDenied", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;");
			// One-slot argument buffer on the stack; a null action becomes a null Java reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned local reference is handed to the wrapper (TransferLocalRef), so the
			// caller has nothing to delete.
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (JNIEnv.CallObjectMethod (Handle, id_onDenied_Lcom_yanzhenjie_permission_Action_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same lazy-cache pattern as the OnDenied handler, wrapping n_OnGranted.
		/// </summary>
		static Delegate cb_onGranted_Lcom_yanzhenjie_permission_Action_;
#pragma warning disable 0169
		static Delegate GetOnGranted_Lcom_yanzhenjie_permission_Action_Handler ()
		{
			if (cb_onGranted_Lcom_yanzhenjie_permission_Action_ == null)
				cb_onGranted_Lcom_yanzhenjie_permission_Action_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnGranted_Lcom_yanzhenjie_permission_Action_);
			return cb_onGranted_Lcom_yanzhenjie_permission_Action_;
		}

		/// <summary>
		/// Mirrors n_OnDenied but forwards to OnGranted.
		/// </summary>
		static IntPtr n_OnGranted_Lcom_yanzhenjie_permission_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Yanzhenjie.Permission.IAction p0 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnGranted (p0));
		}
#pragma warning restore 0169

		IntPtr id_onGranted_Lcom_yanzhenjie_permission_Action_;
		/// <summary>
		/// Same marshalling as OnDenied, differing only in the Java method name.
		/// </summary>
		public unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest OnGranted (global::Com.Yanzhenjie.Permission.IAction p0)
		{
			if (id_onGranted_Lcom_yanzhenjie_permission_Action_ == IntPtr.Zero)
				id_onGranted_Lcom_yanzhenjie_permission_Action_ = JNIEnv.GetMethodID (class_ref, "onGranted", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (JNIEnv.CallObjectMethod (Handle, id_onGranted_Lcom_yanzhenjie_permission_Action_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_permission_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPermission_arrayLjava_lang_String_Handler ()
		{
			if (cb_permission_arrayLjava_lang_String_ == null)
				cb_permission_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Permission_arrayLjava_lang_String_);
			return cb_permission_arrayLjava_lang_String_;
		}

		/// <summary>
		/// The Java array is copied into a managed array, then copied back after the call so
		/// changes made by the managed implementation reach the Java caller. A null array skips the
		/// copy-back.
		/// </summary>
		static IntPtr n_Permission_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Permission (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_permission_arrayLjava_lang_String_;
		/// <summary>
		/// Because of params, Permission("a", "b") builds a two-element Java String array for the
		/// call.
		/// </summary>
		public unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Permission (params string[] p0)
		{
			if (id_permission_arrayLjava_lang_String_ == IntPtr.Zero)
				id_permission_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "permission", "([Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;");
			// NewArray produces a local reference that this method must release itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest __ret = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (JNIEnv.CallObjectMethod (Handle, id_permission_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Elements are copied back first, in case the Java side changed them, and only then is
			// the local array reference deleted.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_rationale_Lcom_yanzhenjie_permission_Rationale_;
#pragma warning disable 0169
		static Delegate GetRationale_Lcom_yanzhenjie_permission_Rationale_Handler ()
		{
			if (cb_rationale_Lcom_yanzhenjie_permission_Rationale_ == null)
				cb_rationale_Lcom_yanzhenjie_permission_Rationale_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Rationale_Lcom_yanzhenjie_permission_Rationale_);
			return cb_rationale_Lcom_yanzhenjie_permission_Rationale_;
		}

		/// <summary>
		/// Same shape as n_OnDenied, with the argument resolved as IRationale.
		/// </summary>
		static IntPtr n_Rationale_Lcom_yanzhenjie_permission_Rationale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Yanzhenjie.Permission.IRationale p0 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IRationale> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Rationale (p0));
		}
#pragma warning restore 0169

		IntPtr id_rationale_Lcom_yanzhenjie_permission_Rationale_;
		/// <summary>
		/// Same marshalling as OnDenied, passing a rationale instead of an action.
		/// </summary>
		public unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Rationale (global::Com.Yanzhenjie.Permission.IRationale p0)
		{
			if (id_rationale_Lcom_yanzhenjie_permission_Rationale_ == IntPtr.Zero)
				id_rationale_Lcom_yanzhenjie_permission_Rationale_ = JNIEnv.GetMethodID (class_ref, "rationale", "(Lcom/yanzhenjie/permission/Rationale;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (JNIEnv.CallObjectMethod (Handle, id_rationale_Lcom_yanzhenjie_permission_Rationale_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so it only resolves the peer and forwards.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		IntPtr id_start;
		/// <summary>
		/// The method ID is looked up once per instance; the call passes no arguments and has no
		/// result to wrap.
		/// </summary>
		public unsafe void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			JNIEnv.CallVoidMethod (Handle, id_start);
		}

	}
}
