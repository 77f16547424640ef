/*
 * Binds the Java Action callback, whose onAction method receives a list of strings, in both
 * directions. IActionInvoker wraps a Java object implementing the interface so managed code can
 * call OnAction on it. The cached handler delegate and n_OnAction_Ljava_util_List_ carry calls
 * from Java into a managed implementation. Each invoker keeps a global reference to its object's
 * runtime class for method lookup and frees it on Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='Action']"
	[Register ("com/yanzhenjie/permission/Action", "", "Com.Yanzhenjie.Permission.IActionInvoker")]
	public partial interface IAction : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='Action']/method[@name='onAction' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("onAction", "(Ljava/util/List;)V", "GetOnAction_Ljava_util_List_Handler:Com.Yanzhenjie.Permission.IActionInvoker, solvelin")]
		void OnAction (global::System.Collections.Generic.IList<string> p0);

	}

	[global::Android.Runtime.Register ("com/yanzhenjie/permission/Action", DoNotGenerateAcw=true)]
	internal partial class IActionInvoker : global::Java.Lang.Object, IAction {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/Action", typeof (IActionInvoker));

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

		/// <summary>
		/// Global reference to this instance's own Java class, set in the constructor and cleared
		/// in Dispose; ThresholdClass and the method ID lookup use it rather than the interface
		/// class.
		/// </summary>
		IntPtr class_ref;

		public static IAction GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAction> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so a handle whose object does not implement
			// the Java Action interface is rejected with InvalidCastException before the wrapper
			// is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.Action"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IActionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only for the current JNI frame, so
			// it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onAction_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnAction_Ljava_util_List_Handler ()
		{
			if (cb_onAction_Ljava_util_List_ == null)
				cb_onAction_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAction_Ljava_util_List_);
			return cb_onAction_Ljava_util_List_;
		}

		static void n_OnAction_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.IAction __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list for the managed callee without taking its reference,
			// which stays owned by the Java caller.
			var p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAction (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAction_Ljava_util_List_;
		public unsafe void OnAction (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_onAction_Ljava_util_List_ == IntPtr.Zero)
				id_onAction_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onAction", "(Ljava/util/List;)V");
			// The list is passed as a fresh local reference, which is deleted after the call so
			// repeated calls do not fill the JNI local reference table.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onAction_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
