// Stand-in for Android's Intent: action, data, type, extras, flags and the component it names.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 0x1,
		GrantWriteUriPermission = 0x2,
		GrantPersistableUriPermission = 0x40,
		NewTask = 0x10000000,
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		/// <summary>
		/// The context is ignored and only the type is kept, while Android's Intent (Context,
		/// Class) also builds a component name from the context's package.
		/// </summary>
		public Intent (Context packageContext, Type type)
		{
			ComponentType = type;
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string Type { get; set; }

		public ActivityFlags Flags { get; set; }

		// The activity class that the intent names, if it names one.
		public Type ComponentType { get; set; }

		public Intent SetAction (string action)
		{
			Action = action;
			return this;
		}

		/// <summary>
		/// Unlike Android, where SetData clears a type set before and SetType clears data set
		/// before, neither setter here touches the other field; only SetDataAndType sets both.
		/// </summary>
		public Intent SetData (Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent SetType (string type)
		{
			Type = type;
			return this;
		}

		public Intent SetDataAndType (Android.Net.Uri data, string type)
		{
			Data = data;
			Type = type;
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		Intent Put (string name, object value)
		{
			extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, int value) => Put (name, value);
		public Intent PutExtra (string name, bool value) => Put (name, value);
		public Intent PutExtra (string name, string[] value) => Put (name, value);
		public Intent PutExtra (string name, Android.OS.IParcelable value) => Put (name, value);

		public bool HasExtra (string name) => extras.ContainsKey (name);

		public string GetStringExtra (string name) => extras.TryGetValue (name, out var value) ? value as string : null;

		public int GetIntExtra (string name, int defaultValue) => extras.TryGetValue (name, out var value) && value is int i ? i : defaultValue;

		public bool GetBooleanExtra (string name, bool defaultValue) => extras.TryGetValue (name, out var value) && value is bool b ? b : defaultValue;

		public string[] GetStringArrayExtra (string name) => extras.TryGetValue (name, out var value) ? value as string[] : null;

		public Java.Lang.Object GetParcelableExtra (string name) => extras.TryGetValue (name, out var value) ? value as Java.Lang.Object : null;

		public override string ToString ()
		{
			var parts = new List<string> ();
			if (Action != null) parts.Add (Action);
			if (ComponentType != null) parts.Add (ComponentType.Name);
			if (Data != null) parts.Add (Data.ToString ());
			if (Type != null) parts.Add (Type);
			parts.AddRange (extras.Select (e => e.Key + "=" + e.Value));
			return string.Join (" ", parts);
		}
	}
}
