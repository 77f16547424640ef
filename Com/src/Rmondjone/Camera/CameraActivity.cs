/*
 * Managed peer for the Java activity com/rmondjone/camera/CameraActivity, which derives from
 * Android.App.Activity. It binds only a public no-argument constructor and the protected handle
 * constructor, and adds no methods of its own. The no-argument constructor creates the Java object
 * through _members unless a Java instance is already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Rmondjone.Camera {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.rmondjone.camera']/class[@name='CameraActivity']"
	[global::Android.Runtime.Register ("com/rmondjone/camera/CameraActivity", DoNotGenerateAcw=true)]
	public partial class CameraActivity : global::Android.App.Activity {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/rmondjone/camera/CameraActivity", typeof (CameraActivity));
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
		/// Wraps an existing Java activity reference. The transfer argument sets who releases that
		/// reference.
		/// </summary>
		protected CameraActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.rmondjone.camera']/class[@name='CameraActivity']/constructor[@name='CameraActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CameraActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a handle is already present, the Java activity exists already, so no second one
			// is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The runtime type is used so that a managed subclass is created as its own Java
				// class. The handle is attached before FinishCreateInstance runs the Java
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}
}
