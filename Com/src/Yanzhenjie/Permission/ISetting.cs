/*
 * Binds the Java Setting interface, whose start method takes one int. ISettingInvoker calls start
 * on a wrapped Java object through a method ID resolved on first use from that object's class. The
 * cached handler delegate with n_Start_I passes Java calls through to a managed ISetting
 * implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='Setting']"
	[Register ("com/yanzhenjie/permission/Setting", "", "Com.Yanzhenjie.Permission.ISettingInvoker")]
	public partial interface ISetting : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission']/interface[@name='Setting']/method[@name='start' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("start", "(I)V", "GetStart_IHandler:Com.Yanzhenjie.Permission.ISettingInvoker, solvelin")]
		void Start (int p0);

	}

	[global::Android.Runtime.Register ("com/yanzhenjie/permission/Setting", DoNotGenerateAcw=true)]
	internal partial class ISettingInvoker : global::Java.Lang.Object, ISetting {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/Setting", typeof (ISettingInvoker));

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
		/// Global reference owned by this invoker; it lives from the constructor until Dispose
		/// deletes it.
		/// </summary>
		IntPtr class_ref;

		public static ISetting GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISetting> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object is not a Java Setting throws InvalidCastException here, before
			// any base state is set.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.Setting"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISettingInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_start_I;
#pragma warning disable 0169
		static Delegate GetStart_IHandler ()
		{
			// The delegate type Action<IntPtr, IntPtr, int> matches the native call shape:
			// environment, target object, then the int argument.
			if (cb_start_I == null)
				cb_start_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Start_I);
			return cb_start_I;
		}

		static void n_Start_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The int arrives by value, so unlike reference arguments it needs no wrapping and no
			// ownership choice.
			global::Com.Yanzhenjie.Permission.ISetting __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.ISetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0);
		}
#pragma warning restore 0169

		IntPtr id_start_I;
		public unsafe void Start (int p0)
		{
			if (id_start_I == IntPtr.Zero)
				id_start_I = JNIEnv.GetMethodID (class_ref, "start", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is copied straight into the JValue; for example Start(3) sends 3 to Java
			// start(I)V with no conversion and no reference to free.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_start_I, __args);
		}

	}
}
