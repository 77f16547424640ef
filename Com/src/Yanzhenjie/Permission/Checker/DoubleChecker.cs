/*
 * Lets managed code and Java share a permission checker that answers whether a context holds a set
 * of permissions, given as an array or a list. DoubleChecker wraps one concrete Java class, and
 * IPermissionCheckerInvoker wraps any Java object of the checker type. Calls into Java turn the
 * Context into its handle and the permissions into a JNI local reference, call Java hasPermission,
 * then release the reference. The invoker also has static n_ callbacks that let Java call a
 * managed implementation, through delegates built on first use and then cached. Each invoker keeps
 * a global reference to its object's class, uses it to look up method IDs that it caches per
 * instance, and frees it in Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Com.Yanzhenjie.Permission.Checker {
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/checker/DoubleChecker", DoNotGenerateAcw=true)]
	public sealed class DoubleChecker : global::Java.Lang.Object, global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker {

		/// <summary>
		/// The JNI class handle comes from the shared _members lookup, so every instance reports
		/// the same class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These overrides tell the Java.Lang.Object base which Java class and managed type this
		/// peer is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference, and transfer says
		/// whether the wrapper takes ownership of that reference.
		/// </summary>
		internal DoubleChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "()V", "")]
		public unsafe DoubleChecker () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, and making another one
			// would replace it, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// This creates the Java object through its no-argument constructor, and
				// TransferLocalRef hands the new local reference to this wrapper before
				// FinishCreateInstance completes the setup.
				var __llo = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__llo.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register ("hasPermission", "(Landroid/content/Context;[Ljava/lang/String;)Z", "")]
		public unsafe bool HasPermission (global::Android.Content.Context context, params string[] permissions)
		{
			// The key is the Java method name followed by its JNI signature, which _members uses
			// to find and cache the Java method.
			const string __id = "hasPermission.(Landroid/content/Context;[Ljava/lang/String;)Z";

			// NewArray copies the managed strings into a new Java String[] held as a local
			// reference.
			var native_permissions = JNIEnv.NewArray (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_permissions);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				// The Java array is copied back so that any element changes made by Java reach the
				// caller's array, and then the local reference is freed. When permissions is null,
				// both steps are skipped.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
			}
		}

		[Register ("hasPermission", "(Landroid/content/Context;Ljava/util/List;)Z", "")]
		public unsafe bool HasPermission (global::Android.Content.Context context, global::System.Collections.Generic.IList<string> permissions)
		{
			const string __id = "hasPermission.(Landroid/content/Context;Ljava/util/List;)Z";

			// ToLocalJniHandle converts the managed list into a Java List local reference.
			IntPtr native_permissions = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_permissions);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				// This sits in finally, so the list reference is freed even when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_permissions);
			}
		}

		/// <summary>
		/// Class and method lookups for DoubleChecker are cached here once and shared by all
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/checker/DoubleChecker", typeof (DoubleChecker));
	}

	[global::Android.Runtime.Register ("com/yanzhenjie/permission/checker/PermissionChecker", DoNotGenerateAcw=true)]
	internal class IPermissionCheckerInvoker : global::Java.Lang.Object, global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/checker/PermissionChecker", typeof (IPermissionCheckerInvoker));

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
		/// This holds a global reference to the actual runtime class of the wrapped object, so
		/// method IDs are resolved against that class rather than the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// This either returns the managed peer already known for the handle or wraps the handle.
		/// </summary>
		public static global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker> (handle, transfer);
		}

		/// <summary>
		/// This runs before the base constructor, so a handle that is not an instance of the Java
		/// checker type throws InvalidCastException and is never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.checker.PermissionChecker"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after it is deleted keeps a second Dispose from deleting the same
		/// global reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPermissionCheckerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference would only live for the current JNI frame, so it is
			// promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_hasPermission_Landroid_content_Context_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on the first request and then returned unchanged on every later
		/// call.
		/// </summary>
		static Delegate GetHasPermission_Landroid_content_Context_arrayLjava_lang_String_Handler ()
		{
			if (cb_hasPermission_Landroid_content_Context_arrayLjava_lang_String_ == null)
				cb_hasPermission_Landroid_content_Context_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_HasPermission_Landroid_content_Context_arrayLjava_lang_String_);
			return cb_hasPermission_Landroid_content_Context_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java calls into managed code through this. It finds the managed object behind
		/// native__this, converts the arguments without taking ownership of their references, and
		/// passes them to the managed HasPermission.
		/// </summary>
		static bool n_HasPermission_Landroid_content_Context_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			bool __ret = __this.HasPermission (p0, p1);
			// Elements that the managed implementation changed are written back into the Java
			// array Java passed in.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is looked up once per invoker, on first use, against class_ref.
		/// </summary>
		IntPtr id_hasPermission_Landroid_content_Context_arrayLjava_lang_String_;
		public unsafe bool HasPermission (global::Android.Content.Context p0, params string[] p1)
		{
			if (id_hasPermission_Landroid_content_Context_arrayLjava_lang_String_ == IntPtr.Zero)
				id_hasPermission_Landroid_content_Context_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasPermission", "(Landroid/content/Context;[Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hasPermission_Landroid_content_Context_arrayLjava_lang_String_, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_hasPermission_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetHasPermission_Landroid_content_Context_Ljava_util_List_Handler ()
		{
			if (cb_hasPermission_Landroid_content_Context_Ljava_util_List_ == null)
				cb_hasPermission_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_HasPermission_Landroid_content_Context_Ljava_util_List_);
			return cb_hasPermission_Landroid_content_Context_Ljava_util_List_;
		}

		static bool n_HasPermission_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Checker.IPermissionChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java list so that the managed implementation receives it as
			// an IList.
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.HasPermission (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_hasPermission_Landroid_content_Context_Ljava_util_List_;
		public unsafe bool HasPermission (global::Android.Content.Context p0, global::System.Collections.Generic.IList<string> p1)
		{
			if (id_hasPermission_Landroid_content_Context_Ljava_util_List_ == IntPtr.Zero)
				id_hasPermission_Landroid_content_Context_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "hasPermission", "(Landroid/content/Context;Ljava/util/List;)Z");
			// This converts the managed list into a Java List local reference, and that reference
			// is freed after the call.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_hasPermission_Landroid_content_Context_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}

}
