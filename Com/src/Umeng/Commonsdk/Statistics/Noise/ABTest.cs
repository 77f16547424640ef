/*
 * Exposes a Java A/B-test object to managed code over JNI. Each property getter looks up a Java
 * method by its "name.signature" key in the shared _members table and invokes it on the wrapped
 * Java object, turning Java strings into managed strings. Calls also run the other way: the
 * Register attribute on each virtual member names a Get…Handler method, which builds and caches a
 * delegate to an n_… callback. That callback finds the managed wrapper for the raw Java handle and
 * forwards to the virtual member, so a managed override can be reached from Java. Instances come
 * from GetService or from the runtime through the handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Commonsdk.Statistics.Noise {

/// <summary>
/// DoNotGenerateAcw tells the build not to emit a Java class for this type, because the registered
/// Java class already exists.
/// </summary>
[global::Android.Runtime.Register ("com/umeng/commonsdk/statistics/noise/ABTest", DoNotGenerateAcw=true)]
public class ABTest : global::Java.Lang.Object {

	/// <summary>
	/// Every JNI call in this class resolves its method or field here by the "name.signature"
	/// string it passes, so a misspelled key fails only when that call runs.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/commonsdk/statistics/noise/ABTest", typeof (ABTest));

	/// <summary>
	/// The raw JNI handle of the Java class, hiding the base class's member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType report the Java class and managed type this binding
	/// declares, for the runtime to compare with an instance's actual type.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
	/// takes over the given reference.
	/// </summary>
	protected ABTest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='getGroup' and count(parameter)=0]"
	public virtual unsafe int Group {
		[Register ("getGroup", "()I", "GetGetGroupHandler")]
		get {
			// The method takes no arguments, so null is passed for the argument array and the Java
			// int is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getGroup.()I", this, null);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='getGroupInfo' and count(parameter)=0]"
	public virtual unsafe string GroupInfo {
		[Register ("getGroupInfo", "()Ljava/lang/String;", "GetGetGroupInfoHandler")]
		get {
			// TransferLocalRef lets GetString take over the returned local reference and release
			// it after copying the characters out.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGroupInfo.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_getGroup;
#pragma warning disable 0169
	static Delegate GetGetGroupHandler ()
	{
		// The delegate is built on first request and the cached one is returned afterwards.
		if (cb_getGroup == null)
			cb_getGroup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGroup);
		return cb_getGroup;
	}

	static int n_GetGroup (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because the handle belongs to the calling JNI frame, not to the
		// wrapper that is looked up.
		global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Group;
	}
#pragma warning restore 0169

	static Delegate cb_getGroupInfo;
#pragma warning disable 0169
	static Delegate GetGetGroupInfoHandler ()
	{
		if (cb_getGroupInfo == null)
			cb_getGroupInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupInfo);
		return cb_getGroupInfo;
	}

	static IntPtr n_GetGroupInfo (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewString hands Java a new local reference holding a copy of the managed string.
		return JNIEnv.NewString (__this.GroupInfo);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='isInTest' and count(parameter)=0]"
	public virtual unsafe bool IsInTest {
		[Register ("isInTest", "()Z", "GetIsInTestHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInTest.()Z", this, null);
		}
	}

	static Delegate cb_isInTest;
#pragma warning disable 0169
	static Delegate GetIsInTestHandler ()
	{
		if (cb_isInTest == null)
			cb_isInTest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInTest);
		return cb_isInTest;
	}

	static bool n_IsInTest (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsInTest;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='getTestInterval' and count(parameter)=0]"
	public virtual unsafe int TestInterval {
		[Register ("getTestInterval", "()I", "GetGetTestIntervalHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getTestInterval.()I", this, null);
		}
	}

	static Delegate cb_getTestInterval;
#pragma warning disable 0169
	static Delegate GetGetTestIntervalHandler ()
	{
		if (cb_getTestInterval == null)
			cb_getTestInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTestInterval);
		return cb_getTestInterval;
	}

	static int n_GetTestInterval (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.TestInterval;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='getTestName' and count(parameter)=0]"
	public virtual unsafe string TestName {
		[Register ("getTestName", "()Ljava/lang/String;", "GetGetTestNameHandler")]
		get {
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTestName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_getTestName;
#pragma warning disable 0169
	static Delegate GetGetTestNameHandler ()
	{
		if (cb_getTestName == null)
			cb_getTestName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTestName);
		return cb_getTestName;
	}

	static IntPtr n_GetTestName (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.NewString (__this.TestName);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='getTestPolicy' and count(parameter)=0]"
	public virtual unsafe int TestPolicy {
		[Register ("getTestPolicy", "()I", "GetGetTestPolicyHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getTestPolicy.()I", this, null);
		}
	}

	static Delegate cb_getTestPolicy;
#pragma warning disable 0169
	static Delegate GetGetTestPolicyHandler ()
	{
		if (cb_getTestPolicy == null)
			cb_getTestPolicy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTestPolicy);
		return cb_getTestPolicy;
	}

	static int n_GetTestPolicy (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.TestPolicy;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='getService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getService", "(Landroid/content/Context;)Lcom/umeng/commonsdk/statistics/noise/ABTest;", "")]
	public static unsafe global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest GetService (global::Android.Content.Context p0)
	{
		// One stack-allocated slot holds the single Context argument; a null context is sent as a
		// zero handle, which Java sees as null.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		// Ownership of the returned local reference passes to GetObject, which returns the wrapper
		// for that Java object.
		return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (_members.StaticMethods.InvokeObjectMethod ("getService.(Landroid/content/Context;)Lcom/umeng/commonsdk/statistics/noise/ABTest;", __args).Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate cb_onExperimentChanged_Ljava_lang_String_I;
#pragma warning disable 0169
	static Delegate GetOnExperimentChanged_Ljava_lang_String_IHandler ()
	{
		if (cb_onExperimentChanged_Ljava_lang_String_I == null)
			cb_onExperimentChanged_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnExperimentChanged_Ljava_lang_String_I);
		return cb_onExperimentChanged_Ljava_lang_String_I;
	}

	static void n_OnExperimentChanged_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Noise.ABTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Java string is copied without taking its reference, which still belongs to the
		// caller.
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OnExperimentChanged (p0, p1);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='onExperimentChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[Register ("onExperimentChanged", "(Ljava/lang/String;I)V", "GetOnExperimentChanged_Ljava_lang_String_IHandler")]
	public virtual unsafe void OnExperimentChanged (string p0, int p1)
	{
		// The Java string is created before the try block so the finally block can delete its
		// local reference even when the Java call throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onExperimentChanged.(Ljava/lang/String;I)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.noise']/class[@name='ABTest']/method[@name='validate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("validate", "(Ljava/lang/String;)Z", "")]
	public static unsafe bool Validate (string p0)
	{
		// The connector argument in Register is empty, so unlike OnExperimentChanged this static
		// method has no callback path from Java; the string reference is freed the same way as in
		// OnExperimentChanged.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			return _members.StaticMethods.InvokeBooleanMethod ("validate.(Ljava/lang/String;)Z", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

}
}
