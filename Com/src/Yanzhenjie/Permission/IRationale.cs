/*
 * Binds the Java Rationale interface, whose showRationale method receives a Context, an arbitrary
 * object and a RequestExecutor. IRationaleInvoker forwards managed ShowRationale calls to the
 * wrapped Java object. The cached handler delegate with its n_ method dispatches Java calls to a
 * managed implementation, converting each handle argument into its managed wrapper. The second
 * argument is typed as Java.Lang.Object because the Java parameter is the type variable T.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='Rationale']"
	[Register ("com/yanzhenjie/permission/Rationale", "", "Com.Yanzhenjie.Permission.IRationaleInvoker")]
	public partial interface IRationale : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='Rationale']/method[@name='showRationale' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='T'] and parameter[3][@type='com.yanzhenjie.permission.RequestExecutor']]"
		[Register ("showRationale", "(Landroid/content/Context;Ljava/lang/Object;Lcom/yanzhenjie/permission/RequestExecutor;)V", "GetShowRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_Handler:Com.Yanzhenjie.Permission.IRationaleInvoker, solvelin")]
		void ShowRationale (global::Android.Content.Context p0, global::Java.Lang.Object p1, global::Com.Yanzhenjie.Permission.IRequestExecutor p2);

	}

	[global::Android.Runtime.Register ("com/yanzhenjie/permission/Rationale", DoNotGenerateAcw=true)]
	internal partial class IRationaleInvoker : global::Java.Lang.Object, IRationale {

		/// <summary>
		/// Keyed to the interface class; java_class_ref reads from it for Validate, while
		/// ThresholdClass uses the per-instance class_ref instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/Rationale", typeof (IRationaleInvoker));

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

		public static IRationale GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRationale> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked against the interface class, so any Java class implementing Rationale is
			// accepted.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.Rationale"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference taken in the constructor before the base class
			// releases the object handle; zeroing the field makes a repeated Dispose skip the
			// delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRationaleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_;
#pragma warning disable 0169
		static Delegate GetShowRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_Handler ()
		{
			// Built once and kept in a static field, so every Java-to-managed call through this
			// method shares one delegate, which stays referenced and is not collected while Java
			// can still call it.
			if (cb_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_ == null)
				cb_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ShowRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_);
			return cb_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_;
		}

		static void n_ShowRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// The runtime resolves native__this to its existing managed peer; DoNotTransfer on
			// every handle leaves reference ownership with the Java caller.
			global::Com.Yanzhenjie.Permission.IRationale __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IRationale> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A null Java argument arrives as a zero handle and becomes null here.
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Yanzhenjie.Permission.IRequestExecutor p2 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.IRequestExecutor> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ShowRationale (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance because the ID comes from class_ref, this object's own runtime
		/// class, which can differ between wrapped objects.
		/// </summary>
		IntPtr id_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_;
		public unsafe void ShowRationale (global::Android.Content.Context p0, global::Java.Lang.Object p1, global::Com.Yanzhenjie.Permission.IRequestExecutor p2)
		{
			if (id_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_ == IntPtr.Zero)
				id_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_ = JNIEnv.GetMethodID (class_ref, "showRationale", "(Landroid/content/Context;Ljava/lang/Object;Lcom/yanzhenjie/permission/RequestExecutor;)V");
			JValue* __args = stackalloc JValue [3];
			// Null arguments are sent as zero handles, which Java sees as null; no local
			// references are created here, so none need deleting after the call.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_showRationale_Landroid_content_Context_Ljava_lang_Object_Lcom_yanzhenjie_permission_RequestExecutor_, __args);
		}

	}
}
