/*
 * Connects managed code to the Java install-request API of the permission library.
 * IInstallRequestInvoker wraps a Java InstallRequest object: File, OnDenied, OnGranted and
 * Rationale each forward one argument and return an InstallRequest, so calls can be chained before
 * Start. Each of these also has a static handler and n_ method for Java calls into a managed
 * implementation. NRequestFactory and ORequestFactory bind two concrete Java factory classes whose
 * Create takes a Source and returns an InstallRequest; unlike the invoker, they create Java
 * objects themselves and dispatch through the shared _members table rather than raw method IDs.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Com.Yanzhenjie.Permission;

namespace Com.Yanzhenjie.Permission.Install {
	/// <summary>
	/// The IInstallRequest interface names this class as its invoker, so the runtime builds one of
	/// these when a Java object is known only through that interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/install/InstallRequest", DoNotGenerateAcw=true)]
	internal class IInstallRequestInvoker : global::Java.Lang.Object, global::Com.Yanzhenjie.Permission.Install.IInstallRequest {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/install/InstallRequest", typeof (IInstallRequestInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Uses this object's runtime class, not the interface class held by _members.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Com.Yanzhenjie.Permission.Install.IInstallRequest GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the existing managed peer for the handle if there is one, otherwise a new
			// wrapper; transfer decides whether the handle's reference is taken over.
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The instance test uses the interface class, so any Java class implementing
			// InstallRequest passes; others throw InvalidCastException naming their class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.install.InstallRequest"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class global reference before base.Dispose releases the object handle; the
			// zeroed field keeps a later Dispose from deleting it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInstallRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The handle is read after base construction has stored it; the local class reference
			// is made global so it outlives this JNI frame, then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_file_Ljava_io_File_;
#pragma warning disable 0169
		static Delegate GetFile_Ljava_io_File_Handler ()
		{
			// Func<IntPtr, IntPtr, IntPtr, IntPtr>: environment, target and File argument go in,
			// and a local reference to the returned request comes out.
			if (cb_file_Ljava_io_File_ == null)
				cb_file_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_File_Ljava_io_File_);
			return cb_file_Ljava_io_File_;
		}

		static IntPtr n_File_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Install.IInstallRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both incoming handles stay owned by the Java caller; a zero handle yields a null
			// File.
			global::Java.IO.File p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed back as a new local reference, which Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.File (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved on the first File call from class_ref and reused by later calls on this
		/// instance.
		/// </summary>
		IntPtr id_file_Ljava_io_File_;
		public unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest File (global::Java.IO.File p0)
		{
			if (id_file_Ljava_io_File_ == IntPtr.Zero)
				id_file_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "file", "(Ljava/io/File;)Lcom/yanzhenjie/permission/install/InstallRequest;");
			JValue* __args = stackalloc JValue [1];
			// A null File is sent as a zero handle, which Java reads as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// CallObjectMethod returns a local reference; TransferLocalRef makes the wrapper that
			// GetObject returns take it over, so no explicit DeleteLocalRef follows.
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (JNIEnv.CallObjectMethod  (Handle, id_file_Ljava_io_File_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onDenied_Lcom_yanzhenjie_permission_Action_;
#pragma warning disable 0169
		static Delegate GetOnDenied_Lcom_yanzhenjie_permission_Action_Handler ()
		{
			if (cb_onDenied_Lcom_yanzhenjie_permission_Action_ == null)
				cb_onDenied_Lcom_yanzhenjie_permission_Action_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDenied_Lcom_yanzhenjie_permission_Action_);
			return cb_onDenied_Lcom_yanzhenjie_permission_Action_;
		}

		static IntPtr n_OnDenied_Lcom_yanzhenjie_permission_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Install.IInstallRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Action handle is resolved to its managed peer, or wrapped through IActionInvoker
			// when the Java object has none.
			global::Com.Yanzhenjie.Permission.IAction p0 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnDenied (p0));
		}
#pragma warning restore 0169

		IntPtr id_onDenied_Lcom_yanzhenjie_permission_Action_;
		public unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest OnDenied (global::Com.Yanzhenjie.Permission.IAction p0)
		{
			if (id_onDenied_Lcom_yanzhenjie_permission_Action_ == IntPtr.Zero)
				id_onDenied_Lcom_yanzhenjie_permission_Action_ = JNIEnv.GetMethodID (class_ref, "onDenied", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/install/InstallRequest;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// As in File, ownership of the returned local reference moves to the wrapper; whether
			// that wrapper is this same object depends on what the Java method returns.
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (JNIEnv.CallObjectMethod  (Handle, id_onDenied_Lcom_yanzhenjie_permission_Action_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onGranted_Lcom_yanzhenjie_permission_Action_;
#pragma warning disable 0169
		static Delegate GetOnGranted_Lcom_yanzhenjie_permission_Action_Handler ()
		{
			if (cb_onGranted_Lcom_yanzhenjie_permission_Action_ == null)
				cb_onGranted_Lcom_yanzhenjie_permission_Action_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnGranted_Lcom_yanzhenjie_permission_Action_);
			return cb_onGranted_Lcom_yanzhenjie_permission_Action_;
		}

		static IntPtr n_OnGranted_Lcom_yanzhenjie_permission_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Install.IInstallRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_OnDenied; only the method called differs.
			global::Com.Yanzhenjie.Permission.IAction p0 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnGranted (p0));
		}
#pragma warning restore 0169

		IntPtr id_onGranted_Lcom_yanzhenjie_permission_Action_;
		public unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest OnGranted (global::Com.Yanzhenjie.Permission.IAction p0)
		{
			if (id_onGranted_Lcom_yanzhenjie_permission_Action_ == IntPtr.Zero)
				id_onGranted_Lcom_yanzhenjie_permission_Action_ = JNIEnv.GetMethodID (class_ref, "onGranted", "(Lcom/yanzhenjie/permission/Action;)Lcom/yanzhenjie/permission/install/InstallRequest;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Returns the result of Java onGranted wrapped as an IInstallRequest, taking over the
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (JNIEnv.CallObjectMethod  (Handle, id_onGranted_Lcom_yanzhenjie_permission_Action_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_rationale_Lcom_yanzhenjie_permission_Rationale_;
#pragma warning disable 0169
		static Delegate GetRationale_Lcom_yanzhenjie_permission_Rationale_Handler ()
		{
			if (cb_rationale_Lcom_yanzhenjie_permission_Rationale_ == null)
				cb_rationale_Lcom_yanzhenjie_permission_Rationale_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Rationale_Lcom_yanzhenjie_permission_Rationale_);
			return cb_rationale_Lcom_yanzhenjie_permission_Rationale_;
		}

		static IntPtr n_Rationale_Lcom_yanzhenjie_permission_Rationale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Install.IInstallRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Rationale handle becomes a managed IRationale, through IRationaleInvoker when the
			// Java object has no managed peer.
			global::Com.Yanzhenjie.Permission.IRationale p0 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IRationale> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Rationale (p0));
		}
#pragma warning restore 0169

		IntPtr id_rationale_Lcom_yanzhenjie_permission_Rationale_;
		public unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest Rationale (global::Com.Yanzhenjie.Permission.IRationale p0)
		{
			if (id_rationale_Lcom_yanzhenjie_permission_Rationale_ == IntPtr.Zero)
				id_rationale_Lcom_yanzhenjie_permission_Rationale_ = JNIEnv.GetMethodID (class_ref, "rationale", "(Lcom/yanzhenjie/permission/Rationale;)Lcom/yanzhenjie/permission/install/InstallRequest;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (JNIEnv.CallObjectMethod  (Handle, id_rationale_Lcom_yanzhenjie_permission_Rationale_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Yanzhenjie.Permission.Install.IInstallRequest __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Start has no return value, so unlike the other handlers nothing is handed back to
			// Java.
			__this.Start ();
		}
#pragma warning restore 0169

		IntPtr id_start;
		public unsafe void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			// Takes no arguments and returns nothing, so only the object handle and the cached
			// method ID cross JNI.
			JNIEnv.CallVoidMethod  (Handle, id_start);
		}

	}

	/// <summary>
	/// Binds a concrete Java class implementing the factory interface; this wrapper can both
	/// construct new Java instances and wrap existing ones.
	/// </summary>
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/install/NRequestFactory", DoNotGenerateAcw=true)]
	public class NRequestFactory : global::Java.Lang.Object, global::Com.Yanzhenjie.Permission.Options.IInstallRequestFactory {

		/// <summary>
		/// Reads _members, which is declared at the end of the class; static field initializers run
		/// before any static member is used, so the order of declaration does not matter.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the invokers, this uses the fixed Java class from _members, since this type names
		/// one concrete class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java NRequestFactory; ownership of javaReference follows
		/// transfer.
		/// </summary>
		protected NRequestFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "()V", "")]
		public unsafe NRequestFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means this object is already bound to a Java instance, so no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance makes the Java object for the runtime type, which may be a
				// managed subclass, and returns a local reference; SetHandle takes it over, and
				// FinishCreateInstance then runs the ()V constructor on it.
				var __llo = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__llo.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_create_Lcom_yanzhenjie_permission_source_Source_;
#pragma warning disable 0169
		static Delegate GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler ()
		{
			// Created once and shared; the attribute on Create names this method as its connector,
			// which lets Java calls reach a managed override of Create.
			if (cb_create_Lcom_yanzhenjie_permission_source_Source_ == null)
				cb_create_Lcom_yanzhenjie_permission_source_Source_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Create_Lcom_yanzhenjie_permission_source_Source_);
			return cb_create_Lcom_yanzhenjie_permission_source_Source_;
		}

		static IntPtr n_Create_Lcom_yanzhenjie_permission_source_Source_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
		{
			// Resolves the managed peer, so an override of the virtual Create in a managed
			// subclass is what runs.
			global::Com.Yanzhenjie.Permission.Install.NRequestFactory __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.NRequestFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Yanzhenjie.Permission.Source.Source source = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (native_source, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Create (source));
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so managed subclasses can override it; the default forwards to the Java create
		/// method.
		/// </summary>
		[Register ("create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/install/InstallRequest;", "GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler")]
		public virtual unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest Create (global::Com.Yanzhenjie.Permission.Source.Source source)
		{
			const string __id = "create.(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/install/InstallRequest;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null source becomes Java null.
				__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				// InvokeVirtualObjectMethod dispatches on the Java object, so a Java-side override
				// of create is honoured; the key string names the method and signature for the
				// cached ID.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is taken over by the IInstallRequest wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Names the Java class for every lookup in NRequestFactory; ThresholdClass and class_ref
		/// both read its handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/install/NRequestFactory", typeof (NRequestFactory));
	}

	/// <summary>
	/// Same structure as NRequestFactory, bound to the Java class ORequestFactory; every member
	/// works the same way against that class.
	/// </summary>
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/install/ORequestFactory", DoNotGenerateAcw=true)]
	public class ORequestFactory : global::Java.Lang.Object, global::Com.Yanzhenjie.Permission.Options.IInstallRequestFactory {

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ORequestFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "()V", "")]
		public unsafe ORequestFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this object already wraps a Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __llo = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// SetHandle must run between the two create calls, so that FinishCreateInstance
				// can find the Java object through this wrapper.
				SetHandle (__llo.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_create_Lcom_yanzhenjie_permission_source_Source_;
#pragma warning disable 0169
		static Delegate GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler ()
		{
			// The static field keeps this delegate alive for Java calls, separate from
			// NRequestFactory's own.
			if (cb_create_Lcom_yanzhenjie_permission_source_Source_ == null)
				cb_create_Lcom_yanzhenjie_permission_source_Source_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Create_Lcom_yanzhenjie_permission_source_Source_);
			return cb_create_Lcom_yanzhenjie_permission_source_Source_;
		}

		static IntPtr n_Create_Lcom_yanzhenjie_permission_source_Source_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
		{
			global::Com.Yanzhenjie.Permission.Install.ORequestFactory __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.ORequestFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Yanzhenjie.Permission.Source.Source source = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (native_source, JniHandleOwnership.DoNotTransfer);
			// The Create result goes back to Java as a new local reference owned by the caller.
			return JNIEnv.ToLocalJniHandle (__this.Create (source));
		}
#pragma warning restore 0169

		[Register ("create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/install/InstallRequest;", "GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler")]
		public virtual unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest Create (global::Com.Yanzhenjie.Permission.Source.Source source)
		{
			const string __id = "create.(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/install/InstallRequest;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				// Dispatches virtually on the Java object, passing the source argument prepared
				// above.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Placed last but initialized before any static member of ORequestFactory is used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/install/ORequestFactory", typeof (ORequestFactory));
	}

}
