/*
 * Wraps the nested Java enum UMLogDataProtocol$UMBusinessType as a sealed managed Java.Lang.Enum;
 * it exposes only the class handle and peer-member plumbing, and declares no enum constants or
 * methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Commonsdk.Framework {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.commonsdk.framework']/class[@name='UMLogDataProtocol.UMBusinessType']"
	[global::Android.Runtime.Register ("com/umeng/commonsdk/framework/UMLogDataProtocol$UMBusinessType", DoNotGenerateAcw=true)]
	public sealed partial class UMLogDataProtocolUMBusinessType : global::Java.Lang.Enum {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/commonsdk/framework/UMLogDataProtocol$UMBusinessType", typeof (UMLogDataProtocolUMBusinessType));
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
		/// Internal, so code outside the assembly cannot create instances; wrappers come only from
		/// existing Java references.
		/// </summary>
		internal UMLogDataProtocolUMBusinessType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
