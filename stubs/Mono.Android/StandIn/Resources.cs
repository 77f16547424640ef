// Stand-in for the Android resource table: the app's ids come from its Resource designer class
// (the assembly marked [ResourceDesigner(IsApplication = true)]), the libraries' R classes get ids
// from the same table, and the resource files are those the app embeds (Resources/..., Assets/...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;
using Java.Interop;

namespace StandIn
{
	public static class Resources
	{
		static readonly object gate = new object ();
		static Dictionary<int, (string type, string name)> byId;
		static Dictionary<(string type, string name), int> byName;
		static Dictionary<string, string> strings;
		static Assembly app;

		public static Assembly App {
			get {
				Load ();
				return app;
			}
		}

		static void Load ()
		{
			lock (gate) {
				if (byId != null)
					return;
				byId = new Dictionary<int, (string, string)> ();
				byName = new Dictionary<(string, string), int> ();
				Jvm.LoadAssemblies ();
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
					var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute> ();
					if (designer == null || !designer.IsApplication)
						continue;
					app = assembly;
					foreach (var nested in assembly.GetType (designer.FullName).GetNestedTypes ()) {
						var type = TypeName (nested.Name);
						foreach (var field in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int)))
							Add ((int) field.GetValue (null), type, field.Name);
					}
				}
			}
		}

		static string TypeName (string designerClass)
		{
			switch (designerClass) {
			case "Attribute": return "attr";
			case "Boolean": return "bool";
			case "Dimension": return "dimen";
			default: return designerClass.ToLowerInvariant ();
			}
		}

		static void Add (int id, string type, string name)
		{
			byId [id] = (type, name);
			byName [(type, name)] = id;
		}

		// The id of a resource: the app's, or a new one in the same package and type.
		public static int IdFor (string type, string name)
		{
			Load ();
			lock (gate) {
				if (byName.TryGetValue ((type, name), out var id))
					return id;
				var sameType = byId.Where (e => e.Value.type == type).Select (e => e.Key).ToList ();
				if (sameType.Count > 0)
					id = sameType.Max () + 1;
				else
					id = 0x7f000000 | (byId.Keys.Select (k => (k >> 16) & 0xff).DefaultIfEmpty (0).Max () + 1) << 16;
				Add (id, type, name);
				return id;
			}
		}

		public static (string type, string name) NameOf (int id)
		{
			Load ();
			lock (gate)
				return byId.TryGetValue (id, out var entry) ? entry : throw new KeyNotFoundException ($"android.content.res.Resources$NotFoundException: Resource ID #0x{id:x}");
		}

		// A file the app ships, such as "Resources/layout/activity_maintab.xml" or "Assets/cache.db".
		public static Stream Open (string path)
		{
			return App?.GetManifestResourceStream (path) ?? throw new FileNotFoundException (path);
		}

		public static bool Exists (string path) => App?.GetManifestResourceInfo (path) != null;

		public static string GetString (int id)
		{
			var (type, name) = NameOf (id);
			lock (gate) {
				if (strings == null) {
					using (var stream = Open ("Resources/values/strings.xml"))
						strings = XDocument.Load (stream).Root.Elements ("string").ToDictionary (e => (string) e.Attribute ("name"), e => e.Value);
				}
				return type == "string" && strings.TryGetValue (name, out var value) ? value : throw new KeyNotFoundException ($"android.content.res.Resources$NotFoundException: String resource ID #0x{id:x}");
			}
		}

		// A field of a library's R class. A styleable array holds the ids of the attributes that
		// its <array>_<attr> fields name, sorted; each such field is the index in its array.
		internal static object LibraryValue (JniPeerMembers members, string name, string signature)
		{
			var className = members.JniPeerTypeName;
			var type = className.Substring (className.IndexOf ("/R$", StringComparison.Ordinal) + 3);
			if (type != "styleable")
				return IdFor (type, name);
			var fields = members.ManagedPeerType.GetProperties (BindingFlags.Public | BindingFlags.Static)
				.Select (p => (name: p.GetCustomAttribute<RegisterAttribute> ()?.Name, isArray: p.PropertyType != typeof (int)))
				.Where (f => f.name != null).ToList ();
			var arrays = fields.Where (f => f.isArray).Select (f => f.name).ToList ();
			string Owner (string field) => arrays.Where (a => field.StartsWith (a + "_", StringComparison.Ordinal)).OrderByDescending (a => a.Length).FirstOrDefault ();
			int[] Attributes (string array) => fields.Where (f => !f.isArray && Owner (f.name) == array)
				.Select (f => IdFor ("attr", f.name.Substring (array.Length + 1))).OrderBy (id => id).ToArray ();
			if (signature == "[I")
				return Attributes (name);
			var owner = Owner (name);
			return owner == null ? -1 : Array.IndexOf (Attributes (owner), IdFor ("attr", name.Substring (owner.Length + 1)));
		}
	}
}
