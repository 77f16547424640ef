/*
 * Managed side of the abstract Java class Source, with four abstract members: a Context getter, a
 * rationale query taking a permission string, and two activity-starting methods. When Java calls
 * these on an object whose implementation is a managed subclass, the call arrives through a cached
 * static delegate from a Get*Handler. The matching n_* method then resolves the peer and calls the
 * managed override. SourceInvoker serves Java objects that have no managed subclass. It implements
 * each member by invoking the abstract Java method through its JniPeerMembers, which resolves the
 * method by a "name.signature" id rather than a per-instance class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Source {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']"
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/source/Source", DoNotGenerateAcw=true)]
	public abstract class Source : global::Java.Lang.Object {

		/// <summary>
		/// Both class_ref and ThresholdClass read their handle from this description of the Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/source/Source", typeof (Source));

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

		/// <summary>
		/// The only constructor adopts an existing Java reference; transfer decides whether
		/// ownership passes to this wrapper.
		/// </summary>
		protected Source (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getContext;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate to n_GetContext on first request and returns the same one
		/// afterwards.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// The Context returned by the override goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Yanzhenjie.Permission.Source.Source __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Subclasses must supply the Context; Java reaches this getter through the registered
		/// getContext handler.
		/// </summary>
		public abstract global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")] get;
		}

		static Delegate cb_isShowRationalePermission_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsShowRationalePermission_Ljava_lang_String_Handler ()
		{
			if (cb_isShowRationalePermission_Ljava_lang_String_ == null)
				cb_isShowRationalePermission_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsShowRationalePermission_Ljava_lang_String_);
			return cb_isShowRationalePermission_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is converted to a managed string without taking over the caller's
		/// reference, and the bool is returned directly.
		/// </summary>
		static bool n_IsShowRationalePermission_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Source.Source __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsShowRationalePermission (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='isShowRationalePermission' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isShowRationalePermission", "(Ljava/lang/String;)Z", "GetIsShowRationalePermission_Ljava_lang_String_Handler")]
		public abstract bool IsShowRationalePermission (string p0);

		static Delegate cb_startActivity_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetStartActivity_Landroid_content_Intent_Handler ()
		{
			if (cb_startActivity_Landroid_content_Intent_ == null)
				cb_startActivity_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartActivity_Landroid_content_Intent_);
			return cb_startActivity_Landroid_content_Intent_;
		}

		/// <summary>
		/// The Intent is wrapped without taking ownership, because the Java caller still holds its
		/// reference.
		/// </summary>
		static void n_StartActivity_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Yanzhenjie.Permission.Source.Source __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartActivity (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='startActivity' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("startActivity", "(Landroid/content/Intent;)V", "GetStartActivity_Landroid_content_Intent_Handler")]
		public abstract void StartActivity (global::Android.Content.Intent p0);

		static Delegate cb_startActivityForResult_Landroid_content_Intent_I;
#pragma warning disable 0169
		static Delegate GetStartActivityForResult_Landroid_content_Intent_IHandler ()
		{
			if (cb_startActivityForResult_Landroid_content_Intent_I == null)
				cb_startActivityForResult_Landroid_content_Intent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_StartActivityForResult_Landroid_content_Intent_I);
			return cb_startActivityForResult_Landroid_content_Intent_I;
		}

		/// <summary>
		/// The int argument needs no conversion and is forwarded unchanged alongside the wrapped
		/// Intent.
		/// </summary>
		static void n_StartActivityForResult_Landroid_content_Intent_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Yanzhenjie.Permission.Source.Source __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartActivityForResult (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='startActivityForResult' and count(parameter)=2 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='int']]"
		[Register ("startActivityForResult", "(Landroid/content/Intent;I)V", "GetStartActivityForResult_Landroid_content_Intent_IHandler")]
		public abstract void StartActivityForResult (global::Android.Content.Intent p0, int p1);

	}

	[global::Android.Runtime.Register ("com/yanzhenjie/permission/source/Source", DoNotGenerateAcw=true)]
	internal partial class SourceInvoker : Source {

		/// <summary>
		/// Built when a Java Source instance has no managed subclass, so its calls are forwarded
		/// back to the Java object.
		/// </summary>
		public SourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to SourceInvoker so ThresholdType reports the invoker type, while the Java class
		/// name stays the same as Source's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/source/Source", typeof (SourceInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				// The id joins the Java method name and its JNI signature, e.g. "getContext" plus
				// "()Landroid/content/Context;", which _members uses to find and cache the method.
				const string __id = "getContext.()Landroid/content/Context;";
				try {
					// No arguments are passed (null). The resulting local reference is handed to
					// the Context wrapper via TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='isShowRationalePermission' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isShowRationalePermission", "(Ljava/lang/String;)Z", "GetIsShowRationalePermission_Ljava_lang_String_Handler")]
		public override unsafe bool IsShowRationalePermission (string p0)
		{
			const string __id = "isShowRationalePermission.(Ljava/lang/String;)Z";
			// Creates a Java string local reference; the finally block deletes it even if the Java
			// call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='startActivity' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("startActivity", "(Landroid/content/Intent;)V", "GetStartActivity_Landroid_content_Intent_Handler")]
		public override unsafe void StartActivity (global::Android.Content.Intent p0)
		{
			const string __id = "startActivity.(Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Intent is sent as a null Java reference; the Intent's own reference is
				// not released here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.yanzhenjie.permission.source']/class[@name='Source']/method[@name='startActivityForResult' and count(parameter)=2 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='int']]"
		[Register ("startActivityForResult", "(Landroid/content/Intent;I)V", "GetStartActivityForResult_Landroid_content_Intent_IHandler")]
		public override unsafe void StartActivityForResult (global::Android.Content.Intent p0, int p1)
		{
			const string __id = "startActivityForResult.(Landroid/content/Intent;I)V";
			try {
				// Two-slot buffer: the Intent reference first, then the int value in the order of
				// the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
