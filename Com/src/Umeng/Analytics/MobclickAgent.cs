/*
 * Lets managed code call two static methods, onPause and onResume, on the Java MobclickAgent
 * class, each taking an Android Context. The shared _members table names the Java class once, then
 * resolves and caches method IDs from the "name.signature" keys the two methods pass. No instance
 * of this wrapper is needed for either call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Analytics {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.analytics']/class[@name='MobclickAgent']"
	[global::Android.Runtime.Register ("com/umeng/analytics/MobclickAgent", DoNotGenerateAcw=true)]
	public partial class MobclickAgent : global::Java.Lang.Object {

		/// <summary>
		/// Static, so the Java class is looked up once for the type and shared by the handle
		/// properties and both static calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/analytics/MobclickAgent", typeof (MobclickAgent));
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
		/// Used when the runtime wraps an existing Java MobclickAgent reference; transfer says
		/// whether this wrapper takes that reference over.
		/// </summary>
		protected MobclickAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics']/class[@name='MobclickAgent']/method[@name='onPause' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("onPause", "(Landroid/content/Context;)V", "")]
		public static unsafe void OnPause (global::Android.Content.Context p0)
		{
			const string __id = "onPause.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned, so its Java handle cannot
				// be released while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics']/class[@name='MobclickAgent']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("onResume", "(Landroid/content/Context;)V", "")]
		public static unsafe void OnResume (global::Android.Content.Context p0)
		{
			const string __id = "onResume.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
