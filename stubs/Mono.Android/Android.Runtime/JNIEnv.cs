// Stand-in for Mono.Android's JNI layer (Android.Runtime): JNIEnv and the helpers the binding
// generator's code calls. Handles, classes and calls are served by the in-process stand-in JVM
// (StandIn.Jvm).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;
using StandIn;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue
	{
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal IntPtr l;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal short s;
		[FieldOffset (0)] internal char c;
		[FieldOffset (0)] internal sbyte b;
		[FieldOffset (0)] internal byte z;

		public JValue (bool value) : this () { z = (byte) (value ? 1 : 0); }
		public JValue (sbyte value) : this () { b = value; }
		public JValue (char value) : this () { c = value; }
		public JValue (short value) : this () { s = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The delegate is returned unchanged; Xamarin.Android wraps it so that an unhandled
		/// managed exception in a Java callback is passed on to Java, which this stub does not do.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		/// <summary>
		/// Local and global references are not told apart: both calls make a new handle through
		/// Jvm.NewRef and either delete call frees any handle. JNI keeps the two kinds separate,
		/// and its DeleteLocalRef must not be given a global reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => Jvm.NewRef (Jvm.Deref (jobject));
		public static IntPtr NewLocalRef (IntPtr jobject) => Jvm.NewRef (Jvm.Deref (jobject));
		public static void DeleteGlobalRef (IntPtr jobject) => Jvm.DeleteRef (jobject);
		public static void DeleteLocalRef (IntPtr jobject) => Jvm.DeleteRef (jobject);
		public static void DeleteRef (IntPtr jobject, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Jvm.DeleteRef (jobject);
		}

		public static IntPtr FindClass (string classname) => Jvm.FindClass (classname);
		public static IntPtr GetObjectClass (IntPtr jobject) => Jvm.NewRef (Jvm.ClassOf (Jvm.Deref (jobject)));
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => Jvm.IsInstanceOf (Jvm.Deref (obj), (Jvm.JavaClass) Jvm.Deref (clazz));
		public static bool IsSameObject (IntPtr ref1, IntPtr ref2) => ReferenceEquals (Jvm.Deref (ref1), Jvm.Deref (ref2));
		public static string GetClassNameFromInstance (IntPtr jobject) => Jvm.ClassOf (Jvm.Deref (jobject)).Name.Replace ('/', '.');

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Jvm.GetMethodID ((Jvm.JavaClass) Jvm.Deref (kls), name, signature);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Jvm.CallMethod (jobject, jmethod, (long*) parms);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => CallObjectMethod (jobject, jmethod, null);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Jvm.CallMethod (jobject, jmethod, (long*) parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => CallBooleanMethod (jobject, jmethod, null);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) Jvm.CallMethod (jobject, jmethod, (long*) parms);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => CallIntMethod (jobject, jmethod, null);
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (long) Jvm.CallMethod (jobject, jmethod, (long*) parms);
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => CallLongMethod (jobject, jmethod, null);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Jvm.CallMethod (jobject, jmethod, (long*) parms);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => CallVoidMethod (jobject, jmethod, null);

		public static IntPtr NewString (string text) => Jvm.NewRef (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string) Jvm.Deref (value);
			DeleteRef (value, transfer);
			return text;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewLocalRef (value.Handle);

		// Java arrays are arrays of their own: a new array copies the managed one, and the managed
		// side sees the Java side's changes only through CopyArray and GetArray.
		public static IntPtr NewArray<T> (T[] array) => array == null ? IntPtr.Zero : Jvm.NewRef (Jvm.CopyOf (array));

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var copy = (Array) Jvm.CopyOf (Jvm.Deref (array_ptr));
			DeleteRef (array_ptr, transfer);
			return copy;
		}

		public static T[] GetArray<T> (IntPtr array_ptr) => (T[]) GetArray (array_ptr, JniHandleOwnership.DoNotTransfer, typeof (T));

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			var source = (Array) Jvm.Deref (src);
			for (int i = 0; i < dest.Length; i++)
				dest [i] = (T) Jvm.CopyOf (source.GetValue (i));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			var target = (Array) Jvm.Deref (dest);
			for (int i = 0; i < src.Length; i++)
				target.SetValue (Jvm.CopyOf (src [i]), i);
		}
	}

	// java.util.List as seen from managed code: a copy goes in, the Java list comes out as a list.
	public class JavaList<T>
	{
		public static IntPtr ToLocalJniHandle (IList<T> items) => items == null ? IntPtr.Zero : Jvm.NewRef (new List<T> (items));

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var list = Jvm.Deref (handle) as IEnumerable;
			JNIEnv.DeleteRef (handle, transfer);
			return list as IList<T> ?? list.Cast<T> ().ToList ();
		}
	}

	public class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (T[]) JNIEnv.GetArray (handle, transfer, typeof (T));
		}
	}

	public class JavaDictionary
	{
		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var map = (IDictionary) Jvm.Deref (handle);
			JNIEnv.DeleteRef (handle, transfer);
			return map;
		}
	}
}
