/*
 * Wraps a Java request-statistics object. The static GetInstance(Context) obtains the Java object,
 * and the properties and methods forward to Java getters and void methods through the shared
 * _members table. Virtual members carry a Register handler so that when Java calls the method, a
 * managed subclass's override is reached. Each handler builds its callback delegate once and
 * caches it in a static field. Three public properties read and write Java instance fields
 * directly by name and JNI type code instead of going through methods. The class keeps no managed
 * instance state; every value lives on the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Commonsdk.Statistics.Internal {
	/// <summary>
	/// Binds to the named Java class, and no Java callable wrapper is emitted because the Java
	/// class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/commonsdk/statistics/internal/StatTracer", DoNotGenerateAcw=true)]
	public class StatTracer : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI lookup table, cached per class. It resolves method IDs from the
		/// "name.signature" strings and field IDs from the "name.typecode" strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/commonsdk/statistics/internal/StatTracer", typeof (StatTracer));
		/// <summary>
		/// Raw JNI handle of the Java class, hiding the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an exact instance of this binding
		/// type from a managed subclass. That decides whether calls go straight to Java or dispatch
		/// virtually to managed overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether the wrapper owns the reference.
		/// With no public constructor, managed code obtains instances through GetInstance.
		/// </summary>
		protected StatTracer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate, created the first time the handler below is asked for it.
		/// </summary>
		static Delegate cb_getFirstActivateTime;
		static long n_GetFirstActivateTime (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java when getFirstActivateTime reaches a managed subclass. It finds the
			// peer without taking ownership of native__this and returns the virtual property's
			// value; a long needs no marshalling.
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirstActivateTime;
		}
		static Delegate GetGetFirstActivateTimeHandler () {
			if (cb_getFirstActivateTime == null)
				cb_getFirstActivateTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFirstActivateTime);
			return cb_getFirstActivateTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getFirstActivateTime' and count(parameter)=0]"
		public virtual unsafe long FirstActivateTime {
			[Register ("getFirstActivateTime", "()J", "GetGetFirstActivateTimeHandler")]
			get {
				// J is the JNI code for long. The primitive comes back directly, so there is no
				// reference to release.
				const string __id = "getFirstActivateTime.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_isFirstRequest;
		static bool n_IsFirstRequest (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path for isFirstRequest; the bool result goes back to Java as a JNI
			// boolean.
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsFirstRequest;
		}
		static Delegate GetIsFirstRequestHandler () {
			if (cb_isFirstRequest == null)
				cb_isFirstRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFirstRequest);
			return cb_isFirstRequest;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='isFirstRequest' and count(parameter)=0]"
		public virtual unsafe bool IsFirstRequest {
			[Register ("isFirstRequest", "()Z", "GetIsFirstRequestHandler")]
			get {
				// Z is the JNI code for boolean, and the value is returned as is.
				const string __id = "isFirstRequest.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getLastReqTime;
		static long n_GetLastReqTime (IntPtr jnienv, IntPtr native__this)
		{
			// Same callback pattern as FirstActivateTime, here for getLastReqTime.
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastReqTime;
		}
		static Delegate GetGetLastReqTimeHandler () {
			if (cb_getLastReqTime == null)
				cb_getLastReqTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastReqTime);
			return cb_getLastReqTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getLastReqTime' and count(parameter)=0]"
		public virtual unsafe long LastReqTime {
			[Register ("getLastReqTime", "()J", "GetGetLastReqTimeHandler")]
			get {
				const string __id = "getLastReqTime.()J";
				// Returns the Java long unchanged; no unit conversion happens in this binding.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_getLastRequestLatency;
		static int n_GetLastRequestLatency (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for getLastRequestLatency; the int passes straight through.
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastRequestLatency;
		}
		static Delegate GetGetLastRequestLatencyHandler () {
			if (cb_getLastRequestLatency == null)
				cb_getLastRequestLatency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLastRequestLatency);
			return cb_getLastRequestLatency;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getLastRequestLatency' and count(parameter)=0]"
		public virtual unsafe int LastRequestLatency {
			[Register ("getLastRequestLatency", "()I", "GetGetLastRequestLatencyHandler")]
			get {
				const string __id = "getLastRequestLatency.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/umeng/commonsdk/statistics/internal/StatTracer;", "")]
		public static unsafe global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer GetInstance (global::Android.Content.Context p0)
		{
			// Static factory whose Register attribute names no handler, so it cannot be
			// overridden. A null Context is passed on as a null reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/umeng/commonsdk/statistics/internal/StatTracer;", __args);
			// The wrapper takes ownership of the returned local reference. A null Java result
			// yields null, so callers should check before use.
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_logFailedRequest;
		static void n_LogFailedRequest (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path for logFailedRequest, letting a managed override run.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LogFailedRequest ();
		}
		static Delegate GetLogFailedRequestHandler ()
		{
			if (cb_logFailedRequest == null)
				cb_logFailedRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LogFailedRequest);
			return cb_logFailedRequest;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logFailedRequest' and count(parameter)=0]"
		[Register ("logFailedRequest", "()V", "GetLogFailedRequestHandler")]
		public virtual unsafe void LogFailedRequest ()
		{
			// Forwards with no arguments, passing null for the argument pointer.
			const string __id = "logFailedRequest.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_logRequestEnd;
		static void n_LogRequestEnd (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for logRequestEnd; the peer is looked up without taking ownership of
			// native__this.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LogRequestEnd ();
		}
		static Delegate GetLogRequestEndHandler ()
		{
			if (cb_logRequestEnd == null)
				cb_logRequestEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LogRequestEnd);
			return cb_logRequestEnd;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logRequestEnd' and count(parameter)=0]"
		[Register ("logRequestEnd", "()V", "GetLogRequestEndHandler")]
		public virtual unsafe void LogRequestEnd ()
		{
			// Called through InvokeVirtualVoidMethod, so dispatch follows the object's runtime
			// type.
			const string __id = "logRequestEnd.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_logRequestStart;
		static void n_LogRequestStart (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for logRequestStart, with the same lookup as the other callbacks.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LogRequestStart ();
		}
		static Delegate GetLogRequestStartHandler ()
		{
			if (cb_logRequestStart == null)
				cb_logRequestStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LogRequestStart);
			return cb_logRequestStart;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logRequestStart' and count(parameter)=0]"
		[Register ("logRequestStart", "()V", "GetLogRequestStartHandler")]
		public virtual unsafe void LogRequestStart ()
		{
			// Forwards to Java logRequestStart with no arguments.
			const string __id = "logRequestStart.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_logSuccessfulRequest_Z;
		static void n_LogSuccessfulRequest_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Callback for logSuccessfulRequest; the bool flag arrives already converted.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LogSuccessfulRequest (p0);
		}
		static Delegate GetLogSuccessfulRequest_ZHandler ()
		{
			if (cb_logSuccessfulRequest_Z == null)
				cb_logSuccessfulRequest_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_LogSuccessfulRequest_Z);
			return cb_logSuccessfulRequest_Z;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logSuccessfulRequest' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("logSuccessfulRequest", "(Z)V", "GetLogSuccessfulRequest_ZHandler")]
		public virtual unsafe void LogSuccessfulRequest (bool p0)
		{
			const string __id = "logSuccessfulRequest.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is passed as a JNI boolean in a one-slot stack buffer that lives only for
			// this call.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onRequestEnd;
		static void n_OnRequestEnd (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for onRequestEnd, which is a separate Java method from logRequestEnd.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnRequestEnd ();
		}
		static Delegate GetOnRequestEndHandler ()
		{
			if (cb_onRequestEnd == null)
				cb_onRequestEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRequestEnd);
			return cb_onRequestEnd;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestEnd' and count(parameter)=0]"
		[Register ("onRequestEnd", "()V", "GetOnRequestEndHandler")]
		public virtual unsafe void OnRequestEnd ()
		{
			// Nothing in this binding calls OnRequestEnd and LogRequestEnd from each other; each
			// forwards only to its own Java method.
			const string __id = "onRequestEnd.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onRequestFailed;
		static void n_OnRequestFailed (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for onRequestFailed.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnRequestFailed ();
		}
		static Delegate GetOnRequestFailedHandler ()
		{
			if (cb_onRequestFailed == null)
				cb_onRequestFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRequestFailed);
			return cb_onRequestFailed;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestFailed' and count(parameter)=0]"
		[Register ("onRequestFailed", "()V", "GetOnRequestFailedHandler")]
		public virtual unsafe void OnRequestFailed ()
		{
			// Forwards only to Java onRequestFailed; LogFailedRequest is a separate call.
			const string __id = "onRequestFailed.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onRequestStart;
		static void n_OnRequestStart (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for onRequestStart.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnRequestStart ();
		}
		static Delegate GetOnRequestStartHandler ()
		{
			if (cb_onRequestStart == null)
				cb_onRequestStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRequestStart);
			return cb_onRequestStart;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestStart' and count(parameter)=0]"
		[Register ("onRequestStart", "()V", "GetOnRequestStartHandler")]
		public virtual unsafe void OnRequestStart ()
		{
			// Forwards only to Java onRequestStart, independently of LogRequestStart.
			const string __id = "onRequestStart.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onRequestSucceed_Z;
		static void n_OnRequestSucceed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Callback for onRequestSucceed; the bool arrives already marshalled.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnRequestSucceed (p0);
		}
		static Delegate GetOnRequestSucceed_ZHandler ()
		{
			if (cb_onRequestSucceed_Z == null)
				cb_onRequestSucceed_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnRequestSucceed_Z);
			return cb_onRequestSucceed_Z;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestSucceed' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onRequestSucceed", "(Z)V", "GetOnRequestSucceed_ZHandler")]
		public virtual unsafe void OnRequestSucceed (bool p0)
		{
			const string __id = "onRequestSucceed.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag goes to Java as a JNI boolean in a one-slot stack buffer.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_saveSate;
		static void n_SaveSate (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for saveSate, letting a managed override run when Java calls it.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SaveSate ();
		}
		static Delegate GetSaveSateHandler ()
		{
			if (cb_saveSate == null)
				cb_saveSate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveSate);
			return cb_saveSate;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='saveSate' and count(parameter)=0]"
		[Register ("saveSate", "()V", "GetSaveSateHandler")]
		public virtual unsafe void SaveSate ()
		{
			// Forwards to Java saveSate with no arguments.
			const string __id = "saveSate.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/field[@name='mFailedRequest']"
		[Register ("mFailedRequest")]
		public int MFailedRequest {
			get {
				// Reads the Java int field mFailedRequest directly by field ID, without going
				// through any Java method; the ".I" suffix gives its int type.
				return _members.InstanceFields.GetInt32Value ("mFailedRequest.I", this);
			}
			set {
				// Writes the field directly, so Java code that reads mFailedRequest sees the new
				// value.
				_members.InstanceFields.SetValue ("mFailedRequest.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/field[@name='mLastSuccessfulRequestTime']"
		[Register ("mLastSuccessfulRequestTime")]
		public long MLastSuccessfulRequestTime {
			get {
				// The ".J" suffix marks a long field, which is read straight from the Java object.
				return _members.InstanceFields.GetInt64Value ("mLastSuccessfulRequestTime.J", this);
			}
			set {
				// Sets the Java long field in place, with no Java method involved.
				_members.InstanceFields.SetValue ("mLastSuccessfulRequestTime.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/field[@name='mSuccessfulRequest']"
		[Register ("mSuccessfulRequest")]
		public int MSuccessfulRequest {
			get {
				// Reads the Java int field mSuccessfulRequest directly.
				return _members.InstanceFields.GetInt32Value ("mSuccessfulRequest.I", this);
			}
			set {
				// Writes mSuccessfulRequest directly on the Java object.
				_members.InstanceFields.SetValue ("mSuccessfulRequest.I", this, value);
			}
		}
	}
}
