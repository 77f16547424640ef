/*
 * Exposes a Java class to managed code through JNI. Each member either forwards a call to the Java
 * method named in its Register attribute, or, for virtual members, lets Java call back into a
 * managed override. Instance and static calls both go through the shared _members table, which
 * resolves method IDs from "name.signature" strings. Strings and byte arrays become JNI local
 * references before a call and are released in finally blocks afterwards. Returned objects come
 * back as local references whose ownership passes to the managed wrapper. Callback delegates are
 * built lazily on first request and cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Commonsdk.Statistics.Idtracking {
	/// <summary>
	/// Maps this managed type to the named Java class. DoNotGenerateAcw stops the build from
	/// emitting a Java callable wrapper, because this type only binds to the existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/commonsdk/statistics/idtracking/Envelope", DoNotGenerateAcw=true)]
	public class Envelope : global::Java.Lang.Object {

		/// <summary>
		/// Per-class JNI lookup table shared by every instance and static member. It resolves and
		/// caches method IDs from the "name.signature" strings passed to InstanceMethods and
		/// StaticMethods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/commonsdk/statistics/idtracking/Envelope", typeof (Envelope));
		/// <summary>
		/// Raw JNI handle of the Java class. It hides the inherited member of the same name so
		/// callers get this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes base-class JNI helpers resolve members against this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime compare an instance's real type with
		/// this binding type. That comparison decides whether a call can target the Java method
		/// directly or must dispatch virtually so a managed subclass's override runs.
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
		/// The runtime uses this to wrap an existing Java object; transfer states whether the
		/// wrapper takes over the passed reference. There is no public constructor, so managed code
		/// gets instances from GenEnvelope or GenEncryptEnvelope.
		/// </summary>
		protected Envelope (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate, built on first request by the handler method below and reused
		/// after that.
		/// </summary>
		static Delegate cb_getSignature;
		/// <summary>
		/// Entry point when Java calls getSignature on an object backed by a managed subclass. It
		/// finds the managed peer without taking ownership of native__this, reads the virtual
		/// Signature property, and returns a new Java string as a local reference.
		/// </summary>
		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Signature);
		}
		/// <summary>
		/// Named in the getter's Register attribute, so the runtime calls this when it binds
		/// getSignature to a managed override.
		/// </summary>
		static Delegate GetGetSignatureHandler () {
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignature);
			return cb_getSignature;
		}

		static Delegate cb_setSignature_Ljava_lang_String_;
		static void n_SetSignature_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java-to-managed path for setSignature. The incoming Java string is copied into a
			// managed string without releasing Java's reference, then assigned through the virtual
			// setter.
			global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Signature = p0;
		}
		static Delegate GetSetSignature_Ljava_lang_String_Handler () {
			if (cb_setSignature_Ljava_lang_String_ == null)
				cb_setSignature_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSignature_Ljava_lang_String_);
			return cb_setSignature_Ljava_lang_String_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='getSignature' and count(parameter)=0]"
		public virtual unsafe string Signature {
			[Register ("getSignature", "()Ljava/lang/String;", "GetGetSignatureHandler")]
			get {
				// Calls Java getSignature virtually. TransferLocalRef makes GetString release the
				// returned local reference after copying it into a managed string.
				const string __id = "getSignature.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSignature", "(Ljava/lang/String;)V", "GetSetSignature_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSignature.(Ljava/lang/String;)V";
				// The new Java string is a local reference. The finally block frees it even if the
				// Java call throws, so repeated sets do not fill the local reference table.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_export_Landroid_content_Context_;
		static void n_Export_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java-to-managed path for export. Both the receiver and the Context are wrapped
			// without taking their references, then the virtual Export runs.
			global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Export (p0);
		}
		static Delegate GetExport_Landroid_content_Context_Handler ()
		{
			if (cb_export_Landroid_content_Context_ == null)
				cb_export_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Export_Landroid_content_Context_);
			return cb_export_Landroid_content_Context_;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='export' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("export", "(Landroid/content/Context;)V", "GetExport_Landroid_content_Context_Handler")]
		public virtual unsafe void Export (global::Android.Content.Context p0)
		{
			const string __id = "export.(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Context is passed to Java as a null reference rather than rejected here.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='genEncryptEnvelope' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
		[Register ("genEncryptEnvelope", "(Landroid/content/Context;Ljava/lang/String;[B)Lcom/umeng/commonsdk/statistics/idtracking/Envelope;", "")]
		public static unsafe global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope GenEncryptEnvelope (global::Android.Content.Context p0, string p1, byte[] p2)
		{
			// Both inputs become Java local references before the call, and the finally block
			// frees them whether or not the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("genEncryptEnvelope.(Landroid/content/Context;Ljava/lang/String;[B)Lcom/umeng/commonsdk/statistics/idtracking/Envelope;", __args);
				// The wrapper takes ownership of the returned local reference, and a null Java
				// result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Only a non-null p2 produced a Java array. CopyArray writes that array's contents
				// back into p2, so changes the Java method made are visible to the caller before
				// the reference is dropped.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='genEnvelope' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
		[Register ("genEnvelope", "(Landroid/content/Context;Ljava/lang/String;[B)Lcom/umeng/commonsdk/statistics/idtracking/Envelope;", "")]
		public static unsafe global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope GenEnvelope (global::Android.Content.Context p0, string p1, byte[] p2)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Same marshalling as GenEncryptEnvelope but calls the Java genEnvelope method,
				// and p2 is likewise copied back afterwards.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("genEnvelope.(Landroid/content/Context;Ljava/lang/String;[B)Lcom/umeng/commonsdk/statistics/idtracking/Envelope;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='getSignature' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSignature", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetSignature (global::Android.Content.Context p0)
		{
			// Static overload distinct from the Signature property: it takes a Context. Its
			// Register attribute names no handler, so managed code cannot override it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getSignature.(Landroid/content/Context;)Ljava/lang/String;", __args);
			// TransferLocalRef lets GetString release the result reference once it has been
			// converted.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_seal;
		static void n_Seal (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path for seal, so a managed override receives the call.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Seal ();
		}
		static Delegate GetSealHandler ()
		{
			if (cb_seal == null)
				cb_seal = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Seal);
			return cb_seal;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='seal' and count(parameter)=0]"
		[Register ("seal", "()V", "GetSealHandler")]
		public virtual unsafe void Seal ()
		{
			const string __id = "seal.()V";
			// The call takes no arguments, so null is passed for the argument pointer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setEncrypt_Z;
		static void n_SetEncrypt_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Java booleans arrive already marshalled as bool, so no conversion is needed before
			// calling the virtual SetEncrypt.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetEncrypt (p0);
		}
		static Delegate GetSetEncrypt_ZHandler ()
		{
			if (cb_setEncrypt_Z == null)
				cb_setEncrypt_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEncrypt_Z);
			return cb_setEncrypt_Z;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='setEncrypt' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEncrypt", "(Z)V", "GetSetEncrypt_ZHandler")]
		public virtual unsafe void SetEncrypt (bool p0)
		{
			const string __id = "setEncrypt.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is packed as a JNI boolean in a one-slot stack buffer that lives only for
			// this call.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setSerialNumber_I;
		static void n_SetSerialNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Same callback pattern for setSerialNumber; the int passes through unchanged.
			global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSerialNumber (p0);
		}
		static Delegate GetSetSerialNumber_IHandler ()
		{
			if (cb_setSerialNumber_I == null)
				cb_setSerialNumber_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSerialNumber_I);
			return cb_setSerialNumber_I;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='setSerialNumber' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSerialNumber", "(I)V", "GetSetSerialNumber_IHandler")]
		public virtual unsafe void SetSerialNumber (int p0)
		{
			const string __id = "setSerialNumber.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_toBinary;
		static IntPtr n_ToBinary (IntPtr jnienv, IntPtr native__this)
		{
			// Java-to-managed path for toBinary. The managed override's byte[] is copied into a
			// new Java byte array, which is returned as a local reference.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Idtracking.Envelope> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ToBinary ());
		}
		static Delegate GetToBinaryHandler ()
		{
			if (cb_toBinary == null)
				cb_toBinary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToBinary);
			return cb_toBinary;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.idtracking']/class[@name='Envelope']/method[@name='toBinary' and count(parameter)=0]"
		[Register ("toBinary", "()[B", "GetToBinaryHandler")]
		public virtual unsafe byte[] ToBinary ()
		{
			const string __id = "toBinary.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java byte array into a fresh managed byte[], and
			// TransferLocalRef makes it release the local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}
}
