/*
 * Exposes the Java AndPermission class to managed code as static methods that each forward one
 * call over JNI. Every method builds a small stack buffer of JNI arguments, with null references
 * passed as a zero handle, and invokes the Java static method named by its __id through the shared
 * _members table. Object results are wrapped with GetObject, which takes over the returned local
 * reference, and boolean results are returned directly. Array and list arguments are first turned
 * into Java objects whose local references are released in finally, and arrays are copied back
 * into the caller's managed array before release.
 */
namespace Com.Yanzhenjie.Permission
{
    /// <summary>
    /// Binds this managed class to the named Java class; DoNotGenerateAcw means no Java callable
    /// wrapper is produced for it, so the existing Java class is used as is.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/yanzhenjie/permission/AndPermission", DoNotGenerateAcw = true)]
    public class AndPermission : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI class handle of the Java class, taken from _members; new hides the class_ref of the
        /// base type.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base class the member table it uses to look up and call Java members for this
        /// type.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base class which Java class and managed type
        /// this wrapper binds, both read from _members.
        /// </summary>
        protected override nint ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Single static member table for the whole class: it holds the Java class reference and
        /// caches method lookups keyed by the __id strings used below.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/yanzhenjie/permission/AndPermission", typeof (global::Com.Yanzhenjie.Permission.AndPermission));

        /// <summary>
        /// Wraps an existing Java reference; transfer tells whether this wrapper takes ownership of
        /// javaReference. The only constructor is protected, so other managed code does not create
        /// AndPermission instances directly.
        /// </summary>
        protected AndPermission(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute("getFileUri", "(Landroid/app/Fragment;Ljava/io/File;)Landroid/net/Uri;", "")]
        public static unsafe global::Android.Net.Uri GetFileUri(global::Android.App.Fragment fragment, global::Java.IO.File file)
        {
            // Method name plus JNI signature; it must name the same overload as the
            // RegisterAttribute above, because _members resolves the Java static method by this
            // string alone.
            const string __id = "getFileUri.(Landroid/app/Fragment;Ljava/io/File;)Landroid/net/Uri;";
            try
            {
                // Two JNI argument slots on the stack, one per Java parameter in signature order;
                // the buffer lives only for this call.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // A null fragment is sent as a zero handle, which Java receives as null; otherwise
                // the existing handle is passed and the caller's object keeps its own reference.
                __args[0] = new global::Java.Interop.JniArgumentValue((fragment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
                // Runs the Java static method and returns a JNI object reference to its result.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // TransferLocalRef hands the returned local reference to the new Uri wrapper, so
                // the wrapper owns it and no separate DeleteLocalRef is needed here.
                return global::Java.Lang.Object.GetObject<global::Android.Net.Uri>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same path as the Fragment overload above, with a Context as the first Java argument;
        /// each overload keeps its own __id so the matching Java method is chosen.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("getFileUri", "(Landroid/content/Context;Ljava/io/File;)Landroid/net/Uri;", "")]
        public static unsafe global::Android.Net.Uri GetFileUri(global::Android.Content.Context context, global::Java.IO.File file)
        {
            const string __id = "getFileUri.(Landroid/content/Context;Ljava/io/File;)Landroid/net/Uri;";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((file == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Net.Uri>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Passes the Fragment and the permission names to the Java hasAlwaysDeniedPermission and
        /// returns its boolean; params lets callers write names inline, e.g. (fragment, p1, p2)
        /// builds a two-element array.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasAlwaysDeniedPermission", "(Landroid/app/Fragment;[Ljava/lang/String;)Z", "")]
        public static unsafe bool HasAlwaysDeniedPermission(global::Android.App.Fragment fragment, params string[] deniedPermissions)
        {
            const string __id = "hasAlwaysDeniedPermission.(Landroid/app/Fragment;[Ljava/lang/String;)Z";
            // Builds a Java String[] from the managed array before the try, so the finally block
            // below has the handle to read back and release once the call starts.
            var native_deniedPermissions = global::Android.Runtime.JNIEnv.NewArray(deniedPermissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((fragment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_deniedPermissions);
                // The boolean comes back as a plain value, so no wrapper or ownership transfer is
                // involved, unlike the object-returning methods.
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                // CopyArray needs a managed destination, so both the copy-back and the release are
                // skipped when the caller passed null.
                if (deniedPermissions != null)
                {
                    // Copies the Java array's elements back into the caller's array, so a change
                    // the Java method made is visible to managed code; e.g. if Java replaced
                    // element 0, deniedPermissions[0] now holds the new string.
                    global::Android.Runtime.JNIEnv.CopyArray(native_deniedPermissions, deniedPermissions);
                    // Frees the local reference made by NewArray so repeated calls do not pile up
                    // local references in the current JNI frame.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_deniedPermissions);
                }
            }
        }

        /// <summary>
        /// List overload: the IList is passed as a Java list instead of an array, and nothing is
        /// copied back afterwards.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasAlwaysDeniedPermission", "(Landroid/app/Fragment;Ljava/util/List;)Z", "")]
        public static unsafe bool HasAlwaysDeniedPermission(global::Android.App.Fragment fragment, global::System.Collections.Generic.IList<string> deniedPermissions)
        {
            const string __id = "hasAlwaysDeniedPermission.(Landroid/app/Fragment;Ljava/util/List;)Z";
            // Yields a local JNI reference for the list, which this method owns and must release.
            var native_deniedPermissions = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(deniedPermissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((fragment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_deniedPermissions);
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                // Released unconditionally, unlike the array overloads, since there is no
                // copy-back step guarded by a null check.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_deniedPermissions);
            }
        }

        /// <summary>
        /// Context counterpart of the Fragment array overload: same argument conversion, copy-back
        /// into deniedPermissions and release in finally.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasAlwaysDeniedPermission", "(Landroid/content/Context;[Ljava/lang/String;)Z", "")]
        public static unsafe bool HasAlwaysDeniedPermission(global::Android.Content.Context context, params string[] deniedPermissions)
        {
            const string __id = "hasAlwaysDeniedPermission.(Landroid/content/Context;[Ljava/lang/String;)Z";
            var native_deniedPermissions = global::Android.Runtime.JNIEnv.NewArray(deniedPermissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_deniedPermissions);
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                if (deniedPermissions != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_deniedPermissions, deniedPermissions);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_deniedPermissions);
                }
            }
        }

        /// <summary>
        /// Context counterpart of the Fragment list overload; the list handle is always released in
        /// finally.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasAlwaysDeniedPermission", "(Landroid/content/Context;Ljava/util/List;)Z", "")]
        public static unsafe bool HasAlwaysDeniedPermission(global::Android.Content.Context context, global::System.Collections.Generic.IList<string> deniedPermissions)
        {
            const string __id = "hasAlwaysDeniedPermission.(Landroid/content/Context;Ljava/util/List;)Z";
            var native_deniedPermissions = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(deniedPermissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_deniedPermissions);
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_deniedPermissions);
            }
        }

        /// <summary>
        /// Sends the permission names to the Java hasPermissions and returns its boolean; the array
        /// is mirrored into Java, copied back, then released, as in HasAlwaysDeniedPermission.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasPermissions", "(Landroid/app/Fragment;[Ljava/lang/String;)Z", "")]
        public static unsafe bool HasPermissions(global::Android.App.Fragment fragment, params string[] permissions)
        {
            const string __id = "hasPermissions.(Landroid/app/Fragment;[Ljava/lang/String;)Z";
            var native_permissions = global::Android.Runtime.JNIEnv.NewArray(permissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((fragment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_permissions);
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                if (permissions != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_permissions, permissions);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_permissions);
                }
            }
        }

        /// <summary>
        /// Takes groups of permission names; each inner array becomes one row of a Java String[][],
        /// e.g. (fragment, new[]{a}, new[]{b, c}) sends two rows of one and two names.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasPermissions", "(Landroid/app/Fragment;[[Ljava/lang/String;)Z", "")]
        public static unsafe bool HasPermissions(global::Android.App.Fragment fragment, params string[][] permissions)
        {
            const string __id = "hasPermissions.(Landroid/app/Fragment;[[Ljava/lang/String;)Z";
            // NewArray<string[]> builds the nested Java array, converting each inner managed array
            // to a Java String[].
            var native_permissions = global::Android.Runtime.JNIEnv.NewArray<string[]> (permissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((fragment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_permissions);
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                if (permissions != null)
                {
                    // Reads the nested Java array back into permissions using the same string[]
                    // element type it was built with.
                    global::Android.Runtime.JNIEnv.CopyArray<string[]>(native_permissions, permissions);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_permissions);
                }
            }
        }

        /// <summary>
        /// Context counterpart of the single-array hasPermissions overload.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasPermissions", "(Landroid/content/Context;[Ljava/lang/String;)Z", "")]
        public static unsafe bool HasPermissions(global::Android.Content.Context context, params string[] permissions)
        {
            const string __id = "hasPermissions.(Landroid/content/Context;[Ljava/lang/String;)Z";
            var native_permissions = global::Android.Runtime.JNIEnv.NewArray(permissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_permissions);
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                if (permissions != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_permissions, permissions);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_permissions);
                }
            }
        }

        /// <summary>
        /// Context counterpart of the nested-array overload; both copy-back and release are skipped
        /// when permissions is null.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("hasPermissions", "(Landroid/content/Context;[[Ljava/lang/String;)Z", "")]
        public static unsafe bool HasPermissions(global::Android.Content.Context context, params string[][] permissions)
        {
            const string __id = "hasPermissions.(Landroid/content/Context;[[Ljava/lang/String;)Z";
            var native_permissions = global::Android.Runtime.JNIEnv.NewArray<string[]> (permissions);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_permissions);
                var __rm = _members.StaticMethods.InvokeBooleanMethod(__id, __args);
                return __rm;
            }
            finally
            {
                if (permissions != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray<string[]>(native_permissions, permissions);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_permissions);
                }
            }
        }

        /// <summary>
        /// Returns the Java Setting result wrapped as the managed ISetting interface; callers get a
        /// compile-time obsolete warning.
        /// </summary>
        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.RegisterAttribute("permissionSetting", "(Landroid/app/Fragment;)Lcom/yanzhenjie/permission/Setting;", "")]
        public static unsafe global::Com.Yanzhenjie.Permission.ISetting PermissionSetting(global::Android.App.Fragment fragment)
        {
            const string __id = "permissionSetting.(Landroid/app/Fragment;)Lcom/yanzhenjie/permission/Setting;";
            try
            {
                // One argument slot, matching the single Fragment parameter.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((fragment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.ISetting>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Context counterpart of the Fragment overload above, also obsolete.
        /// </summary>
        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.RegisterAttribute("permissionSetting", "(Landroid/content/Context;)Lcom/yanzhenjie/permission/Setting;", "")]
        public static unsafe global::Com.Yanzhenjie.Permission.ISetting PermissionSetting(global::Android.Content.Context context)
        {
            const string __id = "permissionSetting.(Landroid/content/Context;)Lcom/yanzhenjie/permission/Setting;";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.ISetting>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the Java Options object for the Fragment, wrapped so that the wrapper owns the
        /// returned local reference.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("with", "(Landroid/app/Fragment;)Lcom/yanzhenjie/permission/Options;", "")]
        public static unsafe global::Com.Yanzhenjie.Permission.Options With(global::Android.App.Fragment fragment)
        {
            const string __id = "with.(Landroid/app/Fragment;)Lcom/yanzhenjie/permission/Options;";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((fragment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Options>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Context counterpart of With(Fragment); same single-slot argument buffer and
        /// TransferLocalRef wrapping.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("with", "(Landroid/content/Context;)Lcom/yanzhenjie/permission/Options;", "")]
        public static unsafe global::Com.Yanzhenjie.Permission.Options With(global::Android.Content.Context context)
        {
            const string __id = "with.(Landroid/content/Context;)Lcom/yanzhenjie/permission/Options;";
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Yanzhenjie.Permission.Options>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
    }
}
