// Stand-in for java.util.UUID: random identifiers.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed partial class UUID : Java.Lang.Object
	{
		readonly Guid value;

		UUID (Guid value)
		{
			this.value = value;
		}

		public static UUID RandomUUID () => new UUID (Guid.NewGuid ());

		public override string ToString () => value.ToString ();
	}
}
