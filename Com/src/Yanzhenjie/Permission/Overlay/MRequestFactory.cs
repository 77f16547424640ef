/*
 * Managed peer of a second Java factory that builds overlay requests from a source, with the same
 * shape as LRequestFactory. Construction either attaches to an existing Java reference or creates
 * a Java instance through the no-argument constructor. Create forwards to the Java create method
 * and wraps the returned object as IOverlayRequest. The delegate handler gives Java calls a route
 * back into a managed Create override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Overlay {
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/overlay/MRequestFactory", DoNotGenerateAcw=true)]
	public class MRequestFactory : global::Java.Lang.Object, Options.IOverlayRequestFactory {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/overlay/MRequestFactory", typeof (MRequestFactory));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists; transfer sets who releases javaReference.
		/// </summary>
		protected MRequestFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe MRequestFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already present.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance and FinishCreateInstance must run in this order around
			// SetHandle, so the peer is tied to the new object before construction completes.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_create_Lcom_yanzhenjie_permission_source_Source_;

		static Delegate GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler ()
		{
			if (cb_create_Lcom_yanzhenjie_permission_source_Source_ == null)
				cb_create_Lcom_yanzhenjie_permission_source_Source_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Create_Lcom_yanzhenjie_permission_source_Source_));
			return cb_create_Lcom_yanzhenjie_permission_source_Source_;
		}

		/// <summary>
		/// Both handles are borrowed. The managed result is handed to Java as a newly created local
		/// reference.
		/// </summary>
		static IntPtr n_Create_Lcom_yanzhenjie_permission_source_Source_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
		{
			var factory = global::Java.Lang.Object.GetObject<MRequestFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var source = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (native_source, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (factory.Create (source));
		}

		[Register ("create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;", "GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler")]
		public virtual unsafe IOverlayRequest Create (global::Com.Yanzhenjie.Permission.Source.Source source)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : source.Handle);
			var reference = _members.InstanceMethods.InvokeVirtualObjectMethod ("create.(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;", this, args);
			return global::Java.Lang.Object.GetObject<IOverlayRequest> (reference.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
