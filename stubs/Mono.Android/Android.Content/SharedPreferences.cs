// Stand-in for Android's shared preferences: one XML file per name in the app's shared_prefs
// folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
	}

	public interface ISharedPreferences : IJavaObject
	{
		string GetString (string key, string defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		float GetFloat (string key, float defValue);
		bool GetBoolean (string key, bool defValue);
		bool Contains (string key);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	public abstract partial class Context
	{
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			return new SharedPreferences (Path.Combine (AppDir ("shared_prefs"), name + ".xml"));
		}
	}

	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly object gate = new object ();
		readonly string file;

		internal SharedPreferences (string file)
		{
			this.file = file;
		}

		internal Dictionary<string, (string type, string value)> Read ()
		{
			lock (gate) {
				if (!File.Exists (file))
					return new Dictionary<string, (string, string)> ();
				return XDocument.Load (file).Root.Elements ().ToDictionary (e => (string) e.Attribute ("name"), e => (e.Name.LocalName, (string) e.Attribute ("value") ?? e.Value));
			}
		}

		internal void Write (Dictionary<string, (string type, string value)> values)
		{
			lock (gate)
				new XDocument (new XElement ("map", values.Select (v => v.Value.type == "string"
					? new XElement ("string", new XAttribute ("name", v.Key), v.Value.value)
					: new XElement (v.Value.type, new XAttribute ("name", v.Key), new XAttribute ("value", v.Value.value))))).Save (file);
		}

		/// <summary>
		/// A key stored under another type is parsed from its text, so GetString on an int entry
		/// gives its digits, where Android throws ClassCastException.
		/// </summary>
		T Get<T> (string key, T defValue, Func<string, T> parse) => Read ().TryGetValue (key, out var entry) ? parse (entry.value) : defValue;

		public string GetString (string key, string defValue) => Get (key, defValue, v => v);
		public int GetInt (string key, int defValue) => Get (key, defValue, v => int.Parse (v, CultureInfo.InvariantCulture));
		public long GetLong (string key, long defValue) => Get (key, defValue, v => long.Parse (v, CultureInfo.InvariantCulture));
		public float GetFloat (string key, float defValue) => Get (key, defValue, v => float.Parse (v, CultureInfo.InvariantCulture));
		public bool GetBoolean (string key, bool defValue) => Get (key, defValue, bool.Parse);
		public bool Contains (string key) => Read ().ContainsKey (key);
		public ISharedPreferencesEditor Edit () => new Editor (this);

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences preferences;
			readonly Dictionary<string, (string type, string value)> changes = new Dictionary<string, (string, string)> ();
			readonly List<string> removed = new List<string> ();
			bool clear;

			public Editor (SharedPreferences preferences)
			{
				this.preferences = preferences;
			}

			ISharedPreferencesEditor Put (string key, string type, string value)
			{
				changes [key] = (type, value);
				return this;
			}

			/// <summary>
			/// A null value is kept as an entry that reads back as an empty string, while Android
			/// treats PutString with null as Remove.
			/// </summary>
			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, "string", value);
			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, "int", value.ToString (CultureInfo.InvariantCulture));
			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, "long", value.ToString (CultureInfo.InvariantCulture));
			public ISharedPreferencesEditor PutFloat (string key, float value) => Put (key, "float", value.ToString ("R", CultureInfo.InvariantCulture));
			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, "boolean", value ? "true" : "false");

			public ISharedPreferencesEditor Remove (string key)
			{
				removed.Add (key);
				return this;
			}

			public ISharedPreferencesEditor Clear ()
			{
				clear = true;
				return this;
			}

			public bool Commit ()
			{
				lock (gate) {
					var values = clear ? new Dictionary<string, (string, string)> () : preferences.Read ();
					// Removals run before puts, so a key that is both removed and put keeps the
					// put whatever the call order; in Android the later call wins.
					foreach (var key in removed)
						values.Remove (key);
					foreach (var change in changes)
						values [change.Key] = change.Value;
					preferences.Write (values);
				}
				return true;
			}

			public void Apply () => Commit ();
		}
	}
}
