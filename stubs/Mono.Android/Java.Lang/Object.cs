// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of a Java object. A peer made by a
// binding's (IntPtr, JniHandleOwnership) constructor refers to a Java-side object of the stand-in
// JVM; any other managed object (the host's own classes, the app's subclasses) is its own Java
// object.
using System;
using Android.Runtime;
using Java.Interop;
using StandIn;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		public Object ()
		{
			handle = Jvm.NewRef (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero) {
				handle = IntPtr.Zero;
				return;
			}
			var target = Jvm.Deref (value);
			handle = Jvm.NewRef (target);
			JNIEnv.DeleteRef (value, transfer);
			if (!ReferenceEquals (target, this))
				Jvm.SetPeer (target, this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) Jvm.GetObject (handle, transfer, typeof (T));
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			var target = Jvm.Deref (handle);
			if (!ReferenceEquals (target, this))
				Jvm.SetPeer (target, null);
			Jvm.DeleteRef (handle);
			handle = IntPtr.Zero;
		}

		// A managed array of Java objects as the Java array it stands for (JNIEnv.GetArray reads it).
		public static implicit operator Object (Object[] value) => value == null ? null : new Object (JNIEnv.NewArray (value), JniHandleOwnership.TransferLocalRef);

		public override string ToString ()
		{
			var target = handle == IntPtr.Zero ? null : Jvm.Deref (handle);
			return target == null || ReferenceEquals (target, this) ? base.ToString () : target.ToString ();
		}
	}

	public interface ICloneable : IJavaObject
	{
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}
}

namespace Java.IO
{
	public interface ISerializable : Android.Runtime.IJavaObject
	{
	}
}
