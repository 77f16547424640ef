/*
 * Binds the Java RequestExecutor interface, which has two argument-less void methods, cancel and
 * execute. IRequestExecutorInvoker lets managed code call them on a wrapped Java object, resolving
 * each method ID from the object's own class on first use. Each cached handler delegate with its
 * n_ method routes a Java call to the matching method of a managed implementation. Neither
 * direction passes arguments or returns a value, so only the target object handle crosses JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='RequestExecutor']"
	[Register ("com/yanzhenjie/permission/RequestExecutor", "", "Com.Yanzhenjie.Permission.IRequestExecutorInvoker")]
	public partial interface IRequestExecutor : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='RequestExecutor']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:Com.Yanzhenjie.Permission.IRequestExecutorInvoker, solvelin")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='RequestExecutor']/method[@name='execute' and count(parameter)=0]"
		[Register ("execute", "()V", "GetExecuteHandler:Com.Yanzhenjie.Permission.IRequestExecutorInvoker, solvelin")]
		void Execute ();

	}

	[global::Android.Runtime.Register ("com/yanzhenjie/permission/RequestExecutor", DoNotGenerateAcw=true)]
	internal partial class IRequestExecutorInvoker : global::Java.Lang.Object, IRequestExecutor {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/RequestExecutor", typeof (IRequestExecutorInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IRequestExecutor GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRequestExecutor> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException naming the Java class actually found, before the
			// base constructor stores the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.RequestExecutor"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRequestExecutorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Taken after the base constructor, which by then has stored the validated handle in
			// Handle.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			// Built on first request and reused; the static field keeps the delegate alive for as
			// long as Java may call it.
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed object already bound to this Java handle without taking
			// ownership of the caller's reference, then calls Cancel on it.
			global::Com.Yanzhenjie.Permission.IRequestExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IRequestExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}
#pragma warning restore 0169

		IntPtr id_cancel;
		public unsafe void Cancel ()
		{
			// The IDs for cancel and execute are cached separately, each on its own first call.
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
			// With no arguments, the overload without an argument array is used.
			JNIEnv.CallVoidMethod (Handle, id_cancel);
		}

		static Delegate cb_execute;
#pragma warning disable 0169
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Execute);
			return cb_execute;
		}

		static void n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Yanzhenjie.Permission.IRequestExecutor __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IRequestExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same path as n_Cancel, ending in Execute instead.
			__this.Execute ();
		}
#pragma warning restore 0169

		IntPtr id_execute;
		public unsafe void Execute ()
		{
			if (id_execute == IntPtr.Zero)
				id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()V");
			JNIEnv.CallVoidMethod (Handle, id_execute);
		}

	}
}
