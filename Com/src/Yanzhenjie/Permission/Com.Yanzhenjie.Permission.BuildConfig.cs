/*
 * Mirrors the Java BuildConfig class: its constants appear as managed const values, each tied by
 * RegisterAttribute to the Java static field named there, and the class can also wrap or create a
 * Java BuildConfig instance through the _members table.
 */
namespace Com.Yanzhenjie.Permission
{
    [global::Android.Runtime.RegisterAttribute("com/yanzhenjie/permission/BuildConfig", DoNotGenerateAcw = true)]
    public sealed class BuildConfig : global::Java.Lang.Object
    {
        /// <summary>
        /// Compile-time constants are baked into any assembly that reads them, so reading them
        /// makes no JNI call.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("APPLICATION_ID")]
        public const string ApplicationId = "com.yanzhenjie.permission";

        [global::Android.Runtime.RegisterAttribute("BUILD_TYPE")]
        public const string BuildType = "release";

        [global::Android.Runtime.RegisterAttribute("DEBUG")]
        public const bool Debug = false;

        [global::Android.Runtime.RegisterAttribute("FLAVOR")]
        public const string Flavor = "";

        [global::Android.Runtime.RegisterAttribute("VERSION_CODE")]
        public const int VersionCode = -1;

        [global::Android.Runtime.RegisterAttribute("VERSION_NAME")]
        public const string VersionName = "";

        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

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

        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/yanzhenjie/permission/BuildConfig", typeof (global::Com.Yanzhenjie.Permission.BuildConfig));

        internal BuildConfig(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe BuildConfig() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // If the base already holds a Java handle, the Java object exists, so no second one is
            // made.
            if (base.Handle != global::System.IntPtr.Zero)
                return;

            // Creates the Java object for the runtime type of this, SetHandle takes over its local
            // reference, and FinishCreateInstance completes construction with the ()V constructor;
            // the three calls must keep this order because the last one uses the handle set on
            // this.
            global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            SetHandle(o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
