/*
 * Exposes a Java permission-request class and its nested factory interface to managed code through
 * JNI. Calls from C# turn managed arguments into Java references, invoke the Java method by name
 * and signature through the shared _members cache, and wrap the returned reference as a managed
 * object. Calls from Java reach the static n_ callbacks, which are registered lazily through the
 * Get…Handler methods. These look up the managed peer, convert the arguments and call the virtual
 * managed method, so C# subclasses can override behaviour seen by Java. The nested invoker lets a
 * Java object that implements the factory interface be used from C#.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Yanzhenjie.Permission.Runtime {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/class[@name='Runtime']"
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/runtime/Runtime", DoNotGenerateAcw=true)]
	public class Runtime : global::Java.Lang.Object {


		/// <summary>
		/// Resolves the Java class and caches the method lookups for it, keyed by the Java class
		/// name and this managed type. Every property and every call in the outer class goes
		/// through this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/runtime/Runtime", typeof (global::Com.Yanzhenjie.Permission.Runtime.Runtime));

		/// <summary>
		/// Raw JNI handle of the Java class. It is internal so other managed code can reach it; the
		/// nested invoker declares its own field of the same name, which hides this one inside it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// which managed type this binding corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
		/// of that handle.
		/// </summary>
		protected Runtime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/yanzhenjie/permission/source/Source;)V", "")]
		public unsafe Runtime (global::Com.Yanzhenjie.Permission.Source.Source source) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This JNI signature picks the Java constructor that takes a single Source.
			const string __id = "(Lcom/yanzhenjie/permission/source/Source;)V";

			// A non-zero handle means a Java object is already attached to this peer, so creating
			// a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null source is passed to Java as a null reference, not rejected.
			__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : source.Handle);
			// Steps must run in order: create the Java instance, adopt its local reference as this
			// peer's handle, then run the Java constructor with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate, built once by the handler method below and then reused.
		/// </summary>
		static Delegate cb_permission_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Permission(string[]). It supplies the delegate Java
		/// uses when it calls permission on a managed subclass.
		/// </summary>
		static Delegate GetPermission_arrayLjava_lang_String_Handler ()
		{
			if (cb_permission_arrayLjava_lang_String_ == null)
				cb_permission_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Permission_arrayLjava_lang_String_);
			return cb_permission_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls from Java. The peer and the array are borrowed (DoNotTransfer), so
		/// neither reference is freed here.
		/// </summary>
		static IntPtr n_Permission_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions)
		{
			global::Com.Yanzhenjie.Permission.Runtime.Runtime __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.Runtime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] permissions = (string[]) JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Permission (permissions));
			// Elements changed by a managed override are written back into the caller's Java
			// array.
			if (permissions != null)
				JNIEnv.CopyArray (permissions, native_permissions);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overloads on the Java side are told apart only by the signature string; this one takes a
		/// flat String[].
		/// </summary>
		[Register ("permission", "([Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetPermission_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Permission (params string[] permissions)
		{
			// Builds a fresh Java String[] from the managed array. For example, Permission("a",
			// "b") gives a Java array of length 2.
			IntPtr native_permissions = JNIEnv.NewArray (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_permissions);
				// Dispatch key is "name.signature"; the call is virtual, so a Java subclass
				// override runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("permission.([Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", this, __args);
				// The returned local reference is handed to the wrapper (TransferLocalRef), which
				// then owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws. It mirrors Java-side edits back into the
				// managed array and frees the temporary local reference, but only when a managed
				// array was given.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
			}
		}

		static Delegate cb_permission_arrayarrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPermission_arrayarrayLjava_lang_String_Handler ()
		{
			if (cb_permission_arrayarrayLjava_lang_String_ == null)
				cb_permission_arrayarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Permission_arrayarrayLjava_lang_String_);
			return cb_permission_arrayarrayLjava_lang_String_;
		}

		/// <summary>
		/// Same as the flat overload, but the array is converted as string[][], so each inner Java
		/// String[] becomes one managed group.
		/// </summary>
		static IntPtr n_Permission_arrayarrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groups)
		{
			global::Com.Yanzhenjie.Permission.Runtime.Runtime __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.Runtime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[][] groups = (string[][]) JNIEnv.GetArray (native_groups, JniHandleOwnership.DoNotTransfer, typeof (string[]));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Permission (groups));
			if (groups != null)
				JNIEnv.CopyArray<string[]> (groups, native_groups);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("permission", "([[Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetPermission_arrayarrayLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Permission (params string[][] groups)
		{
			// Each inner managed array becomes a nested Java String[] inside an outer array. For
			// example, two groups give an outer array of length 2.
			IntPtr native_groups = JNIEnv.NewArray<string[]> (groups);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_groups);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("permission.([[Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (groups != null) {
					// Copies element changes back into groups and then releases the outer local
					// reference, as in the flat overload.
					JNIEnv.CopyArray<string[]> (native_groups, groups);
					JNIEnv.DeleteLocalRef (native_groups);
				}
			}
		}

		static Delegate cb_setting;
#pragma warning disable 0169
		static Delegate GetSettingHandler ()
		{
			if (cb_setting == null)
				cb_setting = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Setting);
			return cb_setting;
		}

		/// <summary>
		/// Java-side entry for setting(); the result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_Setting (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Yanzhenjie.Permission.Runtime.Runtime __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.Runtime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Setting ());
		}
#pragma warning restore 0169

		[Register ("setting", "()Lcom/yanzhenjie/permission/Setting;", "GetSettingHandler")]
		public virtual unsafe global::Com.Yanzhenjie.Permission.ISetting Setting ()
		{
			// The Java method takes no parameters, so no argument buffer is passed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setting.()Lcom/yanzhenjie/permission/Setting;", this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.ISetting> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.yanzhenjie.permission.runtime']/interface[@name='Runtime.PermissionRequestFactory']"
		[Register ("com/yanzhenjie/permission/runtime/Runtime$PermissionRequestFactory", "", "Com.Yanzhenjie.Permission.Runtime.Runtime/IPermissionRequestFactoryInvoker")]
		public interface IPermissionRequestFactory : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			
			/// <summary>
			/// The handler string names the invoker type and its assembly, so the callback for
			/// create is found on IPermissionRequestFactoryInvoker.
			/// </summary>
			[Register ("create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler:Com.Yanzhenjie.Permission.Runtime.Runtime/IPermissionRequestFactoryInvoker, solvelin")]
			global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Create (global::Com.Yanzhenjie.Permission.Source.Source p0);

		}

		/// <summary>
		/// Wraps a Java object that implements the factory interface, so managed code can call
		/// create on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/runtime/Runtime$PermissionRequestFactory", DoNotGenerateAcw=true)]
		internal class IPermissionRequestFactoryInvoker : global::Java.Lang.Object, IPermissionRequestFactory {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/runtime/Runtime$PermissionRequestFactory", typeof (IPermissionRequestFactoryInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Uses the runtime class of the wrapped object, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class. It is created in the constructor and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IPermissionRequestFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IPermissionRequestFactory> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor sees the handle. A handle that is not an instance
			/// of the interface raises InvalidCastException, which gives the actual Java class
			/// name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.yanzhenjie.permission.runtime.Runtime.PermissionRequestFactory"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing after the delete keeps a second Dispose from freeing the same global
				// reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPermissionRequestFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to a global one so it stays valid after
				// this call, then the local reference is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_create_Lcom_yanzhenjie_permission_source_Source_;
#pragma warning disable 0169
			static Delegate GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler ()
			{
				if (cb_create_Lcom_yanzhenjie_permission_source_Source_ == null)
					cb_create_Lcom_yanzhenjie_permission_source_Source_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Create_Lcom_yanzhenjie_permission_source_Source_);
				return cb_create_Lcom_yanzhenjie_permission_source_Source_;
			}

			/// <summary>
			/// Java-side entry for create. Both the factory and the Source argument are borrowed,
			/// not owned.
			/// </summary>
			static IntPtr n_Create_Lcom_yanzhenjie_permission_source_Source_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Yanzhenjie.Permission.Runtime.Runtime.IPermissionRequestFactory __this = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.Runtime.IPermissionRequestFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Yanzhenjie.Permission.Source.Source p0 = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Source.Source> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Create (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID is looked up once on first use, against the wrapped object's class, then
			/// reused.
			/// </summary>
			IntPtr id_create_Lcom_yanzhenjie_permission_source_Source_;
			public unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Create (global::Com.Yanzhenjie.Permission.Source.Source p0)
			{
				if (id_create_Lcom_yanzhenjie_permission_source_Source_ == IntPtr.Zero)
					id_create_Lcom_yanzhenjie_permission_source_Source_ = JNIEnv.GetMethodID (class_ref, "create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;");
				JValue* __args = stackalloc JValue [1];
				// A null p0 is passed as a null Java reference.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the method directly through JNI with the cached ID; the wrapper takes
				// ownership of the returned local reference.
				global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest __ret = global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_create_Lcom_yanzhenjie_permission_source_Source_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

		}
	}
}
