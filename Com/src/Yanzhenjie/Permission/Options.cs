/*
 * Lets managed code reach a Java options object over JNI and start install, overlay, runtime and
 * older permission requests from it. Every bound Java method has a managed virtual wrapper that
 * calls Java through the shared peer-member table. It also has a static native callback and a
 * lazily built delegate, which Java uses when a managed subclass overrides the method. The
 * permission overloads turn managed string arrays into Java arrays, make the call, copy elements
 * back and release the local reference. Two nested invoker classes wrap Java objects that
 * implement the factory interfaces, caching a global class reference and a method ID so they can
 * call create directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission
{
    [Register("com/yanzhenjie/permission/Options", DoNotGenerateAcw = true)]
    public class Options : Java.Lang.Object
    {
        /// <summary>
        /// Peer-member table keyed by the Java class name; every instance call below goes through
        /// it, and class_ref, ThresholdClass and ThresholdType all read from it, so the class
        /// string must match the Register attribute above.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/yanzhenjie/permission/Options", typeof(Options));

        /// <summary>
        /// Delegate caches, one per overridable Java method; each is null until its Get...Handler
        /// method first runs, then reused for every later request.
        /// </summary>
        private static Delegate cb_install;
        private static Delegate cb_overlay;
        private static Delegate cb_permission_arrayLjava_lang_String_;
        private static Delegate cb_permission_arrayarrayLjava_lang_String_;
        private static Delegate cb_runtime;

        /// <summary>
        /// JNI handle of the bound Java class, taken from the peer-member table rather than stored,
        /// so it needs no cleanup here.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the bound Java class and managed type so the base object can tell an instance of
        /// this exact class from one of a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether the new wrapper takes over the
        /// handle or leaves it with the caller.
        /// </summary>
        protected Options(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Connector named in Install's Register attribute; builds the delegate over n_Install
        /// once, and CreateDelegate wraps it so managed exceptions are handled before control
        /// returns to Java.
        /// </summary>
        private static Delegate GetInstallHandler()
        {
            if (cb_install == null)
                cb_install = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Install));
            return cb_install;
        }

        /// <summary>
        /// Called from Java when install() runs on an object backed by a managed subclass; finds
        /// the managed peer without taking the incoming handle, runs the possibly overridden
        /// Install, and returns a fresh local reference for the result.
        /// </summary>
        private static IntPtr n_Install(IntPtr jnienv, IntPtr native__this)
        {
            Options self = GetObject<Options>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Install());
        }

        [Register("install", "()Lcom/yanzhenjie/permission/install/InstallRequest;", "GetInstallHandler")]
        public virtual unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest Install()
        {
            // Passes null for the argument block because install() takes no parameters; the
            // returned local reference is handed to GetObject with TransferLocalRef, so the
            // wrapper owns it from then on.
            JniObjectReference ret = _members.InstanceMethods.InvokeVirtualObjectMethod("install.()Lcom/yanzhenjie/permission/install/InstallRequest;", this, null);
            return GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest>(ret.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same lazy pattern as GetInstallHandler, but for overlay(), feeding n_Overlay.
        /// </summary>
        private static Delegate GetOverlayHandler()
        {
            if (cb_overlay == null)
                cb_overlay = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Overlay));
            return cb_overlay;
        }

        private static IntPtr n_Overlay(IntPtr jnienv, IntPtr native__this)
        {
            // Wraps the Java object without taking the handle, since the reference belongs to the
            // Java caller.
            Options self = GetObject<Options>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Overlay());
        }

        [Register("overlay", "()Lcom/yanzhenjie/permission/overlay/OverlayRequest;", "GetOverlayHandler")]
        public virtual unsafe global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest Overlay()
        {
            // Like Install, a parameterless virtual call whose result reference ownership passes
            // to the returned wrapper.
            JniObjectReference ret = _members.InstanceMethods.InvokeVirtualObjectMethod("overlay.()Lcom/yanzhenjie/permission/overlay/OverlayRequest;", this, null);
            return GetObject<global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest>(ret.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Marked obsolete alongside the deprecated Java overload it serves.
        /// </summary>
        [Obsolete]
        private static Delegate GetPermission_arrayLjava_lang_String_Handler()
        {
            if (cb_permission_arrayLjava_lang_String_ == null)
                cb_permission_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_Permission_arrayLjava_lang_String_));
            return cb_permission_arrayLjava_lang_String_;
        }

        [Obsolete]
        private static IntPtr n_Permission_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_permissions)
        {
            Options self = GetObject<Options>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java String array into a new managed array while leaving the Java handle
            // owned by the caller.
            string[] permissions = (string[])JNIEnv.GetArray(native_permissions, JniHandleOwnership.DoNotTransfer, typeof(string));
            IntPtr ret = JNIEnv.ToLocalJniHandle(self.Permission(permissions));
            // Writes the managed elements back into the Java array after the call, so any change
            // an override makes is seen by the Java caller; skipped when the array is null.
            if (permissions != null)
                JNIEnv.CopyArray(permissions, native_permissions);
            return ret;
        }

        [Obsolete("deprecated")]
        [Register("permission", "([Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetPermission_arrayLjava_lang_String_Handler")]
        public virtual unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Permission(params string[] permissions)
        {
            // Builds a new Java String array from the params array; calling Permission() with no
            // arguments gives a zero-length Java array.
            IntPtr native_permissions = JNIEnv.NewArray(permissions);
            try
            {
                // A single stack slot holds the array reference; the JNI call reads it before
                // returning, so no heap buffer is needed.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_permissions);
                JniObjectReference ret = _members.InstanceMethods.InvokeVirtualObjectMethod("permission.([Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", this, args);
                return GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest>(ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Copies the Java array back into the caller's array, so changes made on the Java
                // side become visible, then frees the local reference; both steps run only for a
                // non-null array, even when the call throws.
                if (permissions != null)
                {
                    JNIEnv.CopyArray(native_permissions, permissions);
                    JNIEnv.DeleteLocalRef(native_permissions);
                }
            }
        }

        /// <summary>
        /// Lazy delegate for the nested-array overload, same pattern as the single-array handler.
        /// </summary>
        [Obsolete]
        private static Delegate GetPermission_arrayarrayLjava_lang_String_Handler()
        {
            if (cb_permission_arrayarrayLjava_lang_String_ == null)
                cb_permission_arrayarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_Permission_arrayarrayLjava_lang_String_));
            return cb_permission_arrayarrayLjava_lang_String_;
        }

        [Obsolete]
        private static IntPtr n_Permission_arrayarrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_groups)
        {
            Options self = GetObject<Options>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the outer Java array as a managed jagged array; each element becomes its own
            // string array.
            string[][] groups = (string[][])JNIEnv.GetArray(native_groups, JniHandleOwnership.DoNotTransfer, typeof(string[]));
            IntPtr ret = JNIEnv.ToLocalJniHandle(self.Permission(groups));
            // Copies the jagged array back into the Java array after the call, as in the
            // single-array callback, when it is not null.
            if (groups != null)
                JNIEnv.CopyArray<string[]>(groups, native_groups);
            return ret;
        }

        [Obsolete("deprecated")]
        [Register("permission", "([[Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", "GetPermission_arrayarrayLjava_lang_String_Handler")]
        public virtual unsafe global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest Permission(params string[][] groups)
        {
            // Marshals each inner string array into a Java String array inside an outer array; for
            // example, two groups of two and one strings give an outer array of length 2 holding
            // arrays of length 2 and 1.
            IntPtr native_groups = JNIEnv.NewArray<string[]>(groups);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_groups);
                JniObjectReference ret = _members.InstanceMethods.InvokeVirtualObjectMethod("permission.([[Ljava/lang/String;)Lcom/yanzhenjie/permission/runtime/PermissionRequest;", this, args);
                return GetObject<global::Com.Yanzhenjie.Permission.Runtime.IPermissionRequest>(ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Copies the Java elements back into the groups array and frees the outer local
                // reference, again only when the groups array is not null.
                if (groups != null)
                {
                    JNIEnv.CopyArray<string[]>(native_groups, groups);
                    JNIEnv.DeleteLocalRef(native_groups);
                }
            }
        }

        private static Delegate GetRuntimeHandler()
        {
            if (cb_runtime == null)
                cb_runtime = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Runtime));
            return cb_runtime;
        }

        /// <summary>
        /// Entry point Java uses for runtime() on a managed subclass; returns a new local reference
        /// for the Runtime wrapper produced by the managed override.
        /// </summary>
        private static IntPtr n_Runtime(IntPtr jnienv, IntPtr native__this)
        {
            Options self = GetObject<Options>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Runtime());
        }

        [Register("runtime", "()Lcom/yanzhenjie/permission/runtime/Runtime;", "GetRuntimeHandler")]
        public virtual unsafe global::Com.Yanzhenjie.Permission.Runtime.Runtime Runtime()
        {
            // Parameterless virtual call; the result reference passes to the returned Runtime
            // wrapper.
            JniObjectReference ret = _members.InstanceMethods.InvokeVirtualObjectMethod("runtime.()Lcom/yanzhenjie/permission/runtime/Runtime;", this, null);
            return GetObject<global::Com.Yanzhenjie.Permission.Runtime.Runtime>(ret.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Java interface nested in the options class; the Register attribute points Java objects
        /// that have no managed class of their own at the invoker type below.
        /// </summary>
        [Register("com/yanzhenjie/permission/Options$InstallRequestFactory", "", "Com.Yanzhenjie.Permission.Options/IInstallRequestFactoryInvoker")]
        public interface IInstallRequestFactory : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// Its connector names the invoker's handler together with its type and assembly, so a
            /// managed implementation can be called back from Java.
            /// </summary>
            [Register("create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/install/InstallRequest;", "GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler:Com.Yanzhenjie.Permission.Options/IInstallRequestFactoryInvoker, solvelin")]
            global::Com.Yanzhenjie.Permission.Install.IInstallRequest Create(global::Com.Yanzhenjie.Permission.Source.Source p0);
        }

        /// <summary>
        /// Wraps any Java object that implements the install-request factory, calling create on it
        /// through a method ID looked up on the object's own class.
        /// </summary>
        [Register("com/yanzhenjie/permission/Options$InstallRequestFactory", DoNotGenerateAcw = true)]
        internal class IInstallRequestFactoryInvoker : Java.Lang.Object, IInstallRequestFactory
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/yanzhenjie/permission/Options$InstallRequestFactory", typeof(IInstallRequestFactoryInvoker));

            /// <summary>
            /// Global reference to the wrapped object's runtime class, taken in the constructor and
            /// released in Dispose; ThresholdClass and the method lookup in Create use it.
            /// </summary>
            private IntPtr class_ref;
            private static Delegate cb_create_Lcom_yanzhenjie_permission_source_Source_;
            /// <summary>
            /// Method ID for create, looked up once on first Create and reused afterwards.
            /// </summary>
            private IntPtr id_create_Lcom_yanzhenjie_permission_source_Source_;

            private static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the instance's own class rather than the interface, which differs from the
            /// outer class's ThresholdClass.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Turns a raw JNI handle into the interface, reusing an existing peer when there is
            /// one.
            /// </summary>
            public static IInstallRequestFactory GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IInstallRequestFactory>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle, so an object that does not
            /// implement the Java interface is rejected with an InvalidCastException naming its
            /// actual class and the expected type.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.yanzhenjie.permission.Options.InstallRequestFactory"));
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                // Clearing the field after deleting means a second Dispose finds zero and deletes
                // nothing.
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Takes the object's class as a local reference, promotes it to a global one so it
            /// stays valid beyond the current JNI call, then frees the local.
            /// </summary>
            public IInstallRequestFactoryInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            private static Delegate GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler()
            {
                if (cb_create_Lcom_yanzhenjie_permission_source_Source_ == null)
                    cb_create_Lcom_yanzhenjie_permission_source_Source_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_Create_Lcom_yanzhenjie_permission_source_Source_));
                return cb_create_Lcom_yanzhenjie_permission_source_Source_;
            }

            /// <summary>
            /// Called from Java for create on a managed implementation; wraps both the instance and
            /// the Source argument without taking their handles, then returns a new local reference
            /// to the request.
            /// </summary>
            private static IntPtr n_Create_Lcom_yanzhenjie_permission_source_Source_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                IInstallRequestFactory self = GetObject<IInstallRequestFactory>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Yanzhenjie.Permission.Source.Source p0 = GetObject<global::Com.Yanzhenjie.Permission.Source.Source>(native_p0, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.Create(p0));
            }

            /// <summary>
            /// Resolves the method ID on first use from the runtime class; a null Source is sent as
            /// a null Java reference, and the wrapper takes ownership of the returned local
            /// reference.
            /// </summary>
            public unsafe global::Com.Yanzhenjie.Permission.Install.IInstallRequest Create(global::Com.Yanzhenjie.Permission.Source.Source p0)
            {
                if (id_create_Lcom_yanzhenjie_permission_source_Source_ == IntPtr.Zero)
                    id_create_Lcom_yanzhenjie_permission_source_Source_ = JNIEnv.GetMethodID(class_ref, "create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/install/InstallRequest;");
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                return GetObject<global::Com.Yanzhenjie.Permission.Install.IInstallRequest>(JNIEnv.CallObjectMethod(Handle, id_create_Lcom_yanzhenjie_permission_source_Source_, args), JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("com/yanzhenjie/permission/Options$OverlayRequestFactory", "", "Com.Yanzhenjie.Permission.Options/IOverlayRequestFactoryInvoker")]
        public interface IOverlayRequestFactory : IJavaObject, IDisposable, IJavaPeerable
        {
            [Register("create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;", "GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler:Com.Yanzhenjie.Permission.Options/IOverlayRequestFactoryInvoker, solvelin")]
            global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest Create(global::Com.Yanzhenjie.Permission.Source.Source p0);
        }

        /// <summary>
        /// Overlay counterpart of the install invoker; the structure matches, but the Java class
        /// name, method signature and return type point at overlay requests.
        /// </summary>
        [Register("com/yanzhenjie/permission/Options$OverlayRequestFactory", DoNotGenerateAcw = true)]
        internal class IOverlayRequestFactoryInvoker : Java.Lang.Object, IOverlayRequestFactory
        {
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/yanzhenjie/permission/Options$OverlayRequestFactory", typeof(IOverlayRequestFactoryInvoker));

            /// <summary>
            /// Global class reference with the same lifetime as in the install invoker, created in
            /// the constructor and freed in Dispose.
            /// </summary>
            private IntPtr class_ref;
            private static Delegate cb_create_Lcom_yanzhenjie_permission_source_Source_;
            private IntPtr id_create_Lcom_yanzhenjie_permission_source_Source_;

            private static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            public static IOverlayRequestFactory GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IOverlayRequestFactory>(handle, transfer);
            }

            /// <summary>
            /// Rejects handles that do not implement the overlay factory interface before the
            /// wrapper stores them.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.yanzhenjie.permission.Options.OverlayRequestFactory"));
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                // Frees the global class reference once and zeroes it, so repeated disposal is
                // harmless.
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Promotes the object's class to a global reference as the install invoker does, then
            /// frees the temporary local reference.
            /// </summary>
            public IOverlayRequestFactoryInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            private static Delegate GetCreate_Lcom_yanzhenjie_permission_source_Source_Handler()
            {
                if (cb_create_Lcom_yanzhenjie_permission_source_Source_ == null)
                    cb_create_Lcom_yanzhenjie_permission_source_Source_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_Create_Lcom_yanzhenjie_permission_source_Source_));
                return cb_create_Lcom_yanzhenjie_permission_source_Source_;
            }

            /// <summary>
            /// Java callback for create on a managed overlay factory; it borrows the instance and
            /// Source handles and returns a new local reference.
            /// </summary>
            private static IntPtr n_Create_Lcom_yanzhenjie_permission_source_Source_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                IOverlayRequestFactory self = GetObject<IOverlayRequestFactory>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Yanzhenjie.Permission.Source.Source p0 = GetObject<global::Com.Yanzhenjie.Permission.Source.Source>(native_p0, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(self.Create(p0));
            }

            public unsafe global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest Create(global::Com.Yanzhenjie.Permission.Source.Source p0)
            {
                // Looks up the overlay create method ID lazily on the instance's class; a null
                // Source becomes a null Java argument, and the returned local reference passes to
                // the wrapper.
                if (id_create_Lcom_yanzhenjie_permission_source_Source_ == IntPtr.Zero)
                    id_create_Lcom_yanzhenjie_permission_source_Source_ = JNIEnv.GetMethodID(class_ref, "create", "(Lcom/yanzhenjie/permission/source/Source;)Lcom/yanzhenjie/permission/overlay/OverlayRequest;");
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                return GetObject<global::Com.Yanzhenjie.Permission.Overlay.IOverlayRequest>(JNIEnv.CallObjectMethod(Handle, id_create_Lcom_yanzhenjie_permission_source_Source_, args), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
