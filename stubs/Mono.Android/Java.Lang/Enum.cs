// Stand-in for Mono.Android's Java.Lang.Enum: the managed peer that the binding generator derives a
// bound Java enum from (its constants are read as static fields of the Java-side class).
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract partial class Enum : Java.Lang.Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
