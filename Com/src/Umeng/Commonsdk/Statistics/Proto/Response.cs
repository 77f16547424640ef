/*
 * Lets managed code create, read and change a Java response record over JNI. The record has a
 * result code, a message and an imprint part, with isSet, setIsSet and unset members for each,
 * plus a direct field accessor for the code and a static metadata map. Every call resolves its
 * Java method or field by a "name.signature" key in the shared _members table. The message and
 * code setters return whatever Java object the Java method returns, wrapped as Response. Cached
 * delegates to n_… callbacks carry Java calls to each virtual member back into managed overrides.
 * Each public constructor creates its Java peer in three ordered steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Commonsdk.Statistics.Proto {

/// <summary>
/// The ISerializable and ICloneable interfaces mirror the interfaces of the Java class;
/// DoNotGenerateAcw means no Java class is emitted for this type.
/// </summary>
[Android.Runtime.Register ("com/umeng/commonsdk/statistics/proto/Response", DoNotGenerateAcw=true)]
public class Response : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {

	/// <summary>
	/// The key strings passed to _members must match the Java member names and JNI signatures
	/// exactly; a mismatch fails only when that call runs.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/commonsdk/statistics/proto/Response", typeof (Response));

	static Delegate cb_isSetImprint;
#pragma warning disable 0169
	/// <summary>
	/// This method is found by the name string in IsSetImprint's Register attribute, so renaming it
	/// without updating that string breaks the Java-to-managed path.
	/// </summary>
	static Delegate GetIsSetImprintHandler ()
	{
		if (cb_isSetImprint == null)
			cb_isSetImprint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSetImprint);
		return cb_isSetImprint;
	}

	static bool n_IsSetImprint (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because the handle belongs to the calling JNI frame; the callback
		// forwards to the virtual property, so a subclass override is what runs.
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsSetImprint;
	}
#pragma warning restore 0169

	/// <summary>
	/// Virtual so a managed subclass can override it; Java reaches such an override through
	/// n_IsSetImprint.
	/// </summary>
	public virtual unsafe bool IsSetImprint {
		[Register ("isSetImprint", "()Z", "GetIsSetImprintHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSetImprint.()Z", this, null);
		}
	}

	static Delegate cb_isSetMsg;
#pragma warning disable 0169
	static Delegate GetIsSetMsgHandler ()
	{
		if (cb_isSetMsg == null)
			cb_isSetMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSetMsg);
		return cb_isSetMsg;
	}

	static bool n_IsSetMsg (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsSetMsg;
	}
#pragma warning restore 0169

	/// <summary>
	/// Reports the Java-side flag for the message; it is changed by SetMsgIsSet and UnsetMsg.
	/// </summary>
	public virtual unsafe bool IsSetMsg {
		[Register ("isSetMsg", "()Z", "GetIsSetMsgHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSetMsg.()Z", this, null);
		}
	}

	static Delegate cb_isSetResp_code;
#pragma warning disable 0169
	static Delegate GetIsSetResp_codeHandler ()
	{
		if (cb_isSetResp_code == null)
			cb_isSetResp_code = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSetResp_code);
		return cb_isSetResp_code;
	}

	static bool n_IsSetResp_code (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsSetResp_code;
	}
#pragma warning restore 0169

	/// <summary>
	/// Reports the Java-side flag for the code; it is changed by SetResp_codeIsSet and
	/// UnsetResp_code.
	/// </summary>
	public virtual unsafe bool IsSetResp_code {
		[Register ("isSetResp_code", "()Z", "GetIsSetResp_codeHandler")]
		get {
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSetResp_code.()Z", this, null);
		}
	}

	[Register ("metaDataMap")]
	public static global::System.Collections.IDictionary MetaDataMap {
		get {
			// The static Java field is read again on every access and a new dictionary wrapper is
			// built around it; nothing is cached on the managed side.
			return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("metaDataMap.Ljava/util/Map;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_getMsg;
#pragma warning disable 0169
	static Delegate GetGetMsgHandler ()
	{
		if (cb_getMsg == null)
			cb_getMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMsg);
		return cb_getMsg;
	}

	static IntPtr n_GetMsg (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The managed string is copied into a new local Java string that is returned to the Java
		// caller.
		return JNIEnv.NewString (__this.Msg);
	}
#pragma warning restore 0169

	public virtual unsafe string Msg {
		[Register ("getMsg", "()Ljava/lang/String;", "GetGetMsgHandler")]
		get {
			// TransferLocalRef lets GetString release the returned reference once the characters
			// have been copied.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMsg.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_getResp_code;
#pragma warning disable 0169
	static Delegate GetGetResp_codeHandler ()
	{
		if (cb_getResp_code == null)
			cb_getResp_code = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetResp_code);
		return cb_getResp_code;
	}

	static int n_GetResp_code (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Resp_code;
	}
#pragma warning restore 0169

	public virtual unsafe int Resp_code {
		[Register ("getResp_code", "()I", "GetGetResp_codeHandler")]
		get {
			// This goes through the Java getter, which a subclass can override; RespCode below
			// reads the same field without calling any method.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getResp_code.()I", this, null);
		}
	}

	[Register ("resp_code")]
	public int RespCode {
		// Reads and writes the Java field directly. The setter does not call setResp_code or
		// setResp_codeIsSet, so anything those methods do besides storing the value is skipped.
		get { return _members.InstanceFields.GetInt32Value ("resp_code.I", this); }
		set { _members.InstanceFields.SetValue ("resp_code.I", this, value); }
	}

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

	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime to wrap an existing Java object; transfer decides whether this wrapper
	/// owns the reference.
	/// </summary>
	protected Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.commonsdk.statistics.proto']/class[@name='Response']/constructor[@name='Response' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe Response () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means a Java object is already bound to this instance, so no second
		// Java object is created.
		if (Handle != IntPtr.Zero)
			return;

		// GetType() is passed so that, for a managed subclass, the Java class created matches that
		// subclass rather than the base.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// The handle is bound before FinishCreateInstance runs the Java constructor, so callbacks
		// made during construction can resolve this wrapper.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	static Delegate cb_clear;
#pragma warning disable 0169
	static Delegate GetClearHandler ()
	{
		if (cb_clear == null)
			cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
		return cb_clear;
	}

	static void n_Clear (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Clear ();
	}
#pragma warning restore 0169

	[Register ("clear", "()V", "GetClearHandler")]
	public virtual unsafe void Clear ()
	{
		// No arguments, so null is passed; the Java method runs on the object this wrapper holds.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.commonsdk.statistics.proto']/class[@name='Response']/constructor[@name='Response' and count(parameter)=1 and parameter[1][@type='com.umeng.commonsdk.statistics.proto.Response']]"
	[Register (".ctor", "(Lcom/umeng/commonsdk/statistics/proto/Response;)V", "")]
	public unsafe Response (global::Com.Umeng.Commonsdk.Statistics.Proto.Response p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// A null source is passed to the Java copy constructor as a zero handle, meaning Java
		// null; what that constructor does with it depends on the Java side.
		__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/umeng/commonsdk/statistics/proto/Response;)V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// The same argument array is passed to both steps, because the constructor signature and
		// arguments must match the allocation.
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/umeng/commonsdk/statistics/proto/Response;)V", this, __args);
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.commonsdk.statistics.proto']/class[@name='Response']/constructor[@name='Response' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register (".ctor", "(I)V", "")]
	public unsafe Response (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// The int goes to Java unchanged; no range check is made on the managed side.
		__args [0] = new JniArgumentValue (p0);
		var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
	}

	static Delegate cb_deepCopy;
#pragma warning disable 0169
	static Delegate GetDeepCopyHandler ()
	{
		if (cb_deepCopy == null)
			cb_deepCopy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DeepCopy);
		return cb_deepCopy;
	}

	static IntPtr n_DeepCopy (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle gives Java a new local reference to the copy's Java object.
		return JNIEnv.ToLocalJniHandle (__this.DeepCopy ());
	}
#pragma warning restore 0169

	[Register ("deepCopy", "()Lcom/umeng/commonsdk/statistics/proto/Response;", "GetDeepCopyHandler")]
	public virtual unsafe global::Com.Umeng.Commonsdk.Statistics.Proto.Response DeepCopy ()
	{
		// The wrapper takes over the returned local reference.
		return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (_members.InstanceMethods.InvokeVirtualObjectMethod ("deepCopy.()Lcom/umeng/commonsdk/statistics/proto/Response;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate cb_setImprintIsSet_Z;
#pragma warning disable 0169
	static Delegate GetSetImprintIsSet_ZHandler ()
	{
		if (cb_setImprintIsSet_Z == null)
			cb_setImprintIsSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetImprintIsSet_Z);
		return cb_setImprintIsSet_Z;
	}

	static void n_SetImprintIsSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetImprintIsSet (p0);
	}
#pragma warning restore 0169

	[Register ("setImprintIsSet", "(Z)V", "GetSetImprintIsSet_ZHandler")]
	public virtual unsafe void SetImprintIsSet (bool p0)
	{
		// The bool is packed into a single JNI argument slot and passed to the Java flag setter.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod ("setImprintIsSet.(Z)V", this, __args);
	}

	static Delegate cb_setMsg_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetMsg_Ljava_lang_String_Handler ()
	{
		if (cb_setMsg_Ljava_lang_String_ == null)
			cb_setMsg_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMsg_Ljava_lang_String_);
		return cb_setMsg_Ljava_lang_String_;
	}

	static IntPtr n_SetMsg_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// The Response that SetMsg returns is handed back to Java as a fresh local reference.
		return JNIEnv.ToLocalJniHandle (__this.SetMsg (p0));
	}
#pragma warning restore 0169

	[Register ("setMsg", "(Ljava/lang/String;)Lcom/umeng/commonsdk/statistics/proto/Response;", "GetSetMsg_Ljava_lang_String_Handler")]
	public virtual unsafe global::Com.Umeng.Commonsdk.Statistics.Proto.Response SetMsg (string p0)
	{
		// The Java string is created before the try block so the finally block can delete it even
		// if the Java call throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMsg.(Ljava/lang/String;)Lcom/umeng/commonsdk/statistics/proto/Response;", this, __args);
			// The result is wrapped inside the try block, before the finally block deletes the
			// argument string; only the argument reference is released.
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate cb_setMsgIsSet_Z;
#pragma warning disable 0169
	static Delegate GetSetMsgIsSet_ZHandler ()
	{
		if (cb_setMsgIsSet_Z == null)
			cb_setMsgIsSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMsgIsSet_Z);
		return cb_setMsgIsSet_Z;
	}

	static void n_SetMsgIsSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetMsgIsSet (p0);
	}
#pragma warning restore 0169

	[Register ("setMsgIsSet", "(Z)V", "GetSetMsgIsSet_ZHandler")]
	public virtual unsafe void SetMsgIsSet (bool p0)
	{
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		_members.InstanceMethods.InvokeVirtualVoidMethod ("setMsgIsSet.(Z)V", this, __args);
	}

	static Delegate cb_setResp_code_I;
#pragma warning disable 0169
	static Delegate GetSetResp_code_IHandler ()
	{
		if (cb_setResp_code_I == null)
			cb_setResp_code_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetResp_code_I);
		return cb_setResp_code_I;
	}

	static IntPtr n_SetResp_code_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Response returned by SetResp_code is passed back to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.SetResp_code (p0));
	}
#pragma warning restore 0169

	[Register ("setResp_code", "(I)Lcom/umeng/commonsdk/statistics/proto/Response;", "GetSetResp_code_IHandler")]
	public virtual unsafe global::Com.Umeng.Commonsdk.Statistics.Proto.Response SetResp_code (int p0)
	{
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		// The code is passed to the Java setter by value, and the Java result is wrapped with
		// ownership of its local reference transferred.
		return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setResp_code.(I)Lcom/umeng/commonsdk/statistics/proto/Response;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate cb_setResp_codeIsSet_Z;
#pragma warning disable 0169
	static Delegate GetSetResp_codeIsSet_ZHandler ()
	{
		if (cb_setResp_codeIsSet_Z == null)
			cb_setResp_codeIsSet_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetResp_codeIsSet_Z);
		return cb_setResp_codeIsSet_Z;
	}

	static void n_SetResp_codeIsSet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.SetResp_codeIsSet (p0);
	}
#pragma warning restore 0169

	[Register ("setResp_codeIsSet", "(Z)V", "GetSetResp_codeIsSet_ZHandler")]
	public virtual unsafe void SetResp_codeIsSet (bool p0)
	{
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		// Sets only the Java-side flag; the stored code is not touched by this call.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("setResp_codeIsSet.(Z)V", this, __args);
	}

	static Delegate cb_unsetImprint;
#pragma warning disable 0169
	static Delegate GetUnsetImprintHandler ()
	{
		if (cb_unsetImprint == null)
			cb_unsetImprint = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnsetImprint);
		return cb_unsetImprint;
	}

	static void n_UnsetImprint (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.UnsetImprint ();
	}
#pragma warning restore 0169

	[Register ("unsetImprint", "()V", "GetUnsetImprintHandler")]
	public virtual unsafe void UnsetImprint ()
	{
		// Clears the imprint on the Java side; afterwards IsSetImprint reports whatever the Java
		// object now holds.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("unsetImprint.()V", this, null);
	}

	static Delegate cb_unsetMsg;
#pragma warning disable 0169
	static Delegate GetUnsetMsgHandler ()
	{
		if (cb_unsetMsg == null)
			cb_unsetMsg = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnsetMsg);
		return cb_unsetMsg;
	}

	static void n_UnsetMsg (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.UnsetMsg ();
	}
#pragma warning restore 0169

	[Register ("unsetMsg", "()V", "GetUnsetMsgHandler")]
	public virtual unsafe void UnsetMsg ()
	{
		// Java's unsetMsg is invoked virtually on this object with no arguments, so a Java
		// subclass's version is the one that runs.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("unsetMsg.()V", this, null);
	}

	static Delegate cb_unsetResp_code;
#pragma warning disable 0169
	static Delegate GetUnsetResp_codeHandler ()
	{
		if (cb_unsetResp_code == null)
			cb_unsetResp_code = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnsetResp_code);
		return cb_unsetResp_code;
	}

	static void n_UnsetResp_code (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.UnsetResp_code ();
	}
#pragma warning restore 0169

	[Register ("unsetResp_code", "()V", "GetUnsetResp_codeHandler")]
	public virtual unsafe void UnsetResp_code ()
	{
		// The same pattern is used for the code: a virtual call with no arguments whose effect is
		// decided entirely on the Java side.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("unsetResp_code.()V", this, null);
	}

	/// <summary>
	/// Unlike ABTest's static Validate, this instance validate has a connector, so a managed
	/// override can be called from Java.
	/// </summary>
	static Delegate cb_validate;
#pragma warning disable 0169
	static Delegate GetValidateHandler ()
	{
		if (cb_validate == null)
			cb_validate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Validate);
		return cb_validate;
	}

	static void n_Validate (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Umeng.Commonsdk.Statistics.Proto.Response __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Proto.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Validate ();
	}
#pragma warning restore 0169

	[Register ("validate", "()V", "GetValidateHandler")]
	public virtual unsafe void Validate ()
	{
		// A Java exception thrown by validate reaches the managed caller as an exception from this
		// call.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("validate.()V", this, null);
	}

}
}
