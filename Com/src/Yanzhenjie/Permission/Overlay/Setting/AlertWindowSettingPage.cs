/*
 * Managed peer of a Java page object that is built from a source and opened with a request code.
 * The constructor passes the source handle, or null, to the Java constructor that takes a Source.
 * Start forwards the integer request code to the Java start method. The static handler and entry
 * point let Java calls to start reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Overlay.Setting {
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/overlay/setting/AlertWindowSettingPage", DoNotGenerateAcw=true)]
	public class AlertWindowSettingPage : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/overlay/setting/AlertWindowSettingPage", typeof (AlertWindowSettingPage));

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
		/// Wraps an existing Java instance; transfer decides who frees javaReference.
		/// </summary>
		protected AlertWindowSettingPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/yanzhenjie/permission/source/Source;)V", "")]
		public unsafe AlertWindowSettingPage (global::Com.Yanzhenjie.Permission.Source.Source source) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The same one-slot argument buffer is given to both creation steps, so they see an
			// identical source handle.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : source.Handle);
			var reference = _members.InstanceMethods.StartCreateInstance ("(Lcom/yanzhenjie/permission/source/Source;)V", GetType (), args);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/yanzhenjie/permission/source/Source;)V", this, args);
		}

		static Delegate cb_start_I;

		static Delegate GetStart_IHandler ()
		{
			if (cb_start_I == null)
				cb_start_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_Start_I));
			return cb_start_I;
		}

		/// <summary>
		/// Called from Java; the page handle is borrowed, and the int arrives as a plain value.
		/// </summary>
		static void n_Start_I (IntPtr jnienv, IntPtr native__this, int requestCode)
		{
			var page = global::Java.Lang.Object.GetObject<AlertWindowSettingPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			page.Start (requestCode);
		}

		[Register ("start", "(I)V", "GetStart_IHandler")]
		public virtual unsafe void Start (int requestCode)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (requestCode);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(I)V", this, args);
		}
	}
}
