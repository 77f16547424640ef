// Stand-in for the Java VM behind JNI, in process. Java objects are the C# classes named as the Java
// classes (the Java-side replacements, `$` as a nested type), the host's own Android classes (by
// their [Register] name), strings, arrays, lists and maps. It keeps the handle table, finds classes
// by JNI name, dispatches calls and field access by name and JNI signature, and reaches a managed
// object passed where Java expects a Java interface through the [Register] connector of its
// binding, the way Java calls a managed override.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace StandIn
{
	/// <summary>
	/// Keeps each object in a locked table under handle numbers that only grow, maps JNI class
	/// names to loaded C# types by reflection, and on a miss loads the referenced and neighbouring
	/// assemblies before trying once more. Calls and field reads go by name and by matching each
	/// JNI descriptor against a parameter's type; object and array results return as new handles. A
	/// managed object passed where a Java-side interface is expected is wrapped in a JavaProxy,
	/// whose calls come back through CallManaged to the handler delegate that the [Register]
	/// connector names.
	/// </summary>
	public static unsafe class Jvm
	{
		public sealed class JavaClass
		{
			internal JavaClass (string name, Type type)
			{
				Name = name;
				Type = type;
			}

			public string Name { get; }

			// The Java-side C# class, or null for a class that has none (such as R$id).
			public Type Type { get; }

			public override string ToString () => Name;
		}

		static readonly object gate = new object ();
		static readonly Dictionary<long, object> refs = new Dictionary<long, object> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<string, IntPtr> classRefs = new Dictionary<string, IntPtr> ();
		static readonly List<(string name, string signature)> methodIds = new List<(string, string)> ();
		static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object> ();
		static readonly HashSet<Assembly> registered = new HashSet<Assembly> ();
		static long lastRef;

		static Jvm ()
		{
			AppDomain.CurrentDomain.AssemblyLoad += (s, e) => Register (e.LoadedAssembly);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				Register (assembly);
		}

		// The host calls each assembly's Java.Interop.__TypeRegistrations.RegisterPackages when it
		// loads it.
		static void Register (Assembly assembly)
		{
			lock (registered)
				if (assembly.IsDynamic || !registered.Add (assembly))
					return;
			assembly.GetType ("Java.Interop.__TypeRegistrations")
				?.GetMethod ("RegisterPackages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
				?.Invoke (null, null);
		}

		// The class path: the loaded assemblies and, once, all that they reference, and the app's
		// assemblies beside it (the compiler drops a reference that no code uses, such as the
		// binding's to the Java libraries).
		public static void LoadAssemblies ()
		{
			// Nothing loaded since the last walk: nothing new is referenced.
			if (AppDomain.CurrentDomain.GetAssemblies ().Length == walked)
				return;
			var seen = new HashSet<string> (AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetName ().Name));
			var queue = new Queue<Assembly> (AppDomain.CurrentDomain.GetAssemblies ());
			beside ??= System.IO.Directory.GetFiles (AppContext.BaseDirectory, "*.dll").Select (f => new AssemblyName (System.IO.Path.GetFileNameWithoutExtension (f))).ToArray ();
			while (queue.Count > 0) {
				foreach (var name in queue.Dequeue ().GetReferencedAssemblies ().Concat (beside)) {
					if (!seen.Add (name.Name) || name.Name.StartsWith ("System", StringComparison.Ordinal) || name.Name.StartsWith ("Microsoft", StringComparison.Ordinal))
						continue;
					try {
						queue.Enqueue (Assembly.Load (name));
					} catch (Exception) {
					}
				}
			}
			walked = AppDomain.CurrentDomain.GetAssemblies ().Length;
		}

		static AssemblyName[] beside;
		static int walked;

		public static IEnumerable<Type> TypesOf (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		// Handles

		public static IntPtr NewRef (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			if (value is JavaProxy proxy)
				value = proxy.Target;
			lock (gate) {
				refs [++lastRef] = value;
				return (IntPtr) lastRef;
			}
		}

		public static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (refs.TryGetValue ((long) handle, out var value))
					return value;
			}
			throw new ArgumentException ($"JNI: invalid reference 0x{(long) handle:x}");
		}

		public static void DeleteRef (IntPtr handle)
		{
			lock (gate)
				refs.Remove ((long) handle);
		}

		internal static void SetPeer (object target, Java.Lang.Object peer)
		{
			lock (gate) {
				peers.Remove (target);
				if (peer != null)
					peers.Add (target, peer);
			}
		}

		// Arrays: a copy, nested arrays copied too.
		public static object CopyOf (object value)
		{
			if (!(value is Array array))
				return value;
			var copy = Array.CreateInstance (array.GetType ().GetElementType (), array.Length);
			for (int i = 0; i < array.Length; i++)
				copy.SetValue (CopyOf (array.GetValue (i)), i);
			return copy;
		}

		// Peers

		public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var target = Deref (handle);
			object result = null;
			if (type.IsInstanceOfType (target))
				result = target;
			else {
				lock (gate)
					if (peers.TryGetValue (target, out var peer) && type.IsInstanceOfType (peer))
						result = peer;
			}
			if (result != null) {
				JNIEnv.DeleteRef (handle, transfer);
				return result;
			}
			var peerType = PeerType (target, type);
			var ctor = peerType.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new MissingMethodException ($"No (IntPtr, JniHandleOwnership) constructor on {peerType}");
			return Invoke (ctor, null, new object [] { handle, transfer });
		}

		// The most derived bound type of the object's Java class that fits, else the invoker of the
		// interface or abstract class asked for.
		static Type PeerType (object target, Type type)
		{
			for (var t = Unwrap (target).GetType (); t != null && t != typeof (object); t = t.BaseType) {
				var bound = TypeManager.GetJavaToManagedType (JniName (t));
				if (bound != null && type.IsAssignableFrom (bound) && !bound.IsAbstract && !bound.IsInterface)
					return bound;
			}
			if (type.IsInterface) {
				var connector = type.GetCustomAttribute<RegisterAttribute> (false)?.Connector;
				var invoker = string.IsNullOrEmpty (connector) ? null : type.Assembly.GetType (connector.Replace ('/', '+'));
				return invoker ?? type.Assembly.GetType (type.FullName + "Invoker") ?? throw new InvalidCastException ($"No invoker for {type}");
			}
			if (type.IsAbstract)
				return type.Assembly.GetType (type.FullName + "Invoker") ?? throw new InvalidCastException ($"No invoker for {type}");
			return type;
		}

		// Classes

		public static IntPtr FindClass (string name)
		{
			lock (gate)
				if (classRefs.TryGetValue (name, out var handle))
					return handle;
			var cls = GetClass (name);
			lock (gate) {
				// Every FindClass call for a name gets the same cached handle, whereas JNI's
				// FindClass returns a new local reference each time.
				if (!classRefs.TryGetValue (name, out var handle))
					classRefs [name] = handle = NewRef (cls);
				return handle;
			}
		}

		public static JavaClass GetClass (string name)
		{
			lock (gate)
				if (classes.TryGetValue (name, out var known))
					return known;
			var cls = new JavaClass (name, ResolveJavaType (name));
			lock (gate) {
				if (!classes.TryGetValue (name, out var known))
					classes [name] = known = cls;
				return known;
			}
		}

		static Type ResolveJavaType (string name)
		{
			if (name.StartsWith ("[", StringComparison.Ordinal))
				return null;
			var clrName = name.Replace ('/', '.').Replace ('$', '+');
			for (int pass = 0; pass < 2; pass++) {
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
					if (assembly.IsDynamic)
						continue;
					var type = assembly.GetType (clrName);
					if (type != null)
						return type;
				}
				if (pass == 0)
					LoadAssemblies ();
			}
			// The host's own Android classes are Java classes of their own.
			return TypesOf (typeof (Jvm).Assembly).FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
		}

		static object Unwrap (object value) => value is JavaProxy proxy ? proxy.Target : value;

		public static JavaClass ClassOf (object value)
		{
			value = Unwrap (value);
			if (value is JavaClass)
				return GetClass ("java/lang/Class");
			if (value is Array)
				return GetClass (Descriptor (value.GetType ()));
			return GetClass (JniName (value.GetType ()));
		}

		public static bool IsInstanceOf (object value, JavaClass cls)
		{
			if (value == null)
				return true;
			value = Unwrap (value);
			if (cls.Name == "java/lang/Object")
				return true;
			if (cls.Type != null && cls.Type.IsInstanceOfType (value))
				return true;
			for (var t = value.GetType (); t != null; t = t.BaseType)
				if (JniName (t) == cls.Name)
					return true;
			return value.GetType ().GetInterfaces ().Any (i => JniName (i) == cls.Name);
		}

		// Names and signatures

		public static string JniName (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				return register.Name;
			if (type == typeof (string))
				return "java/lang/String";
			if (type == typeof (object))
				return "java/lang/Object";
			if (typeof (IDictionary).IsAssignableFrom (type))
				return "java/util/Map";
			if (typeof (IList).IsAssignableFrom (type) || type.GetInterfaces ().Any (i => i.IsGenericType && i.GetGenericTypeDefinition () == typeof (IList<>)))
				return "java/util/List";
			return type.FullName.Replace ('.', '/').Replace ('+', '$');
		}

		public static string Descriptor (Type type)
		{
			if (type == typeof (void)) return "V";
			if (type == typeof (bool)) return "Z";
			if (type == typeof (sbyte) || type == typeof (byte)) return "B";
			if (type == typeof (char)) return "C";
			if (type == typeof (short)) return "S";
			if (type == typeof (int)) return "I";
			if (type == typeof (long)) return "J";
			if (type == typeof (float)) return "F";
			if (type == typeof (double)) return "D";
			if (type.IsArray)
				return "[" + Descriptor (type.GetElementType ());
			if (type.IsGenericType && (type.GetGenericTypeDefinition () == typeof (IList<>) || type.GetGenericTypeDefinition () == typeof (List<>)))
				return "Ljava/util/List;";
			if (type.IsGenericType && (type.GetGenericTypeDefinition () == typeof (IDictionary<,>) || type.GetGenericTypeDefinition () == typeof (Dictionary<,>)))
				return "Ljava/util/Map;";
			return "L" + JniName (type) + ";";
		}

		// "(Ljava/lang/String;[I)V" -> ["Ljava/lang/String;", "[I"], "V"
		public static string[] ParseSignature (string signature, out string returns)
		{
			var list = new List<string> ();
			int i = 1;
			while (signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				list.Add (signature.Substring (start, ++i - start));
			}
			returns = signature.Substring (i + 1);
			return list.ToArray ();
		}

		static (string name, string signature) SplitMember (string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return (encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		// Calls from managed code into Java

		public static IntPtr GetMethodID (JavaClass cls, string name, string signature)
		{
			// This records the pair and returns a new id on every call without looking the method
			// up. JNI's GetMethodID fails at once with NoSuchMethodError for an unknown method,
			// but here that error comes only when CallMethod runs the id.
			lock (gate) {
				methodIds.Add ((name, signature));
				return (IntPtr) methodIds.Count;
			}
		}

		public static object CallMethod (IntPtr self, IntPtr methodId, long* args)
		{
			(string name, string signature) method;
			lock (gate)
				method = methodIds [(int) methodId - 1];
			return Call (Deref (self), null, method.name, method.signature, args);
		}

		public static object CallMethod (IntPtr self, string encodedMember, long* args)
		{
			var (name, signature) = SplitMember (encodedMember);
			return Call (Deref (self), null, name, signature, args);
		}

		public static object CallStaticMethod (string className, string encodedMember, long* args)
		{
			var (name, signature) = SplitMember (encodedMember);
			return Call (null, RequireType (className), name, signature, args);
		}

		public static IntPtr NewObject (string className, string signature, long* args)
		{
			var type = RequireType (className);
			var parameters = ParseSignature (signature, out _);
			var ctor = type.GetConstructors ().FirstOrDefault (c => Matches (c, parameters))
				?? throw new MissingMethodException ($"java.lang.NoSuchMethodError: {className}.<init>{signature}");
			return NewRef (Invoke (ctor, null, ReadArgs (parameters, ctor.GetParameters (), args)));
		}

		static Type RequireType (string className)
		{
			return GetClass (className).Type ?? throw new TypeLoadException ($"java.lang.NoClassDefFoundError: {className}");
		}

		static readonly Dictionary<(Type, string, string), MethodInfo> methodCache = new Dictionary<(Type, string, string), MethodInfo> ();

		static object Call (object self, Type type, string name, string signature, long* args)
		{
			if (self == null && type == null)
				throw new NullReferenceException ($"java.lang.NullPointerException: {name}{signature} on a null object");
			type ??= self.GetType ();
			var parameters = ParseSignature (signature, out var returns);
			MethodInfo method;
			lock (gate)
				methodCache.TryGetValue ((type, name, signature), out method);
			if (method == null) {
				// Only public methods are searched, while JNI's GetMethodID and GetStaticMethodID
				// also find private ones.
				var flags = BindingFlags.Public | BindingFlags.FlattenHierarchy | (self == null ? BindingFlags.Static : BindingFlags.Instance);
				method = type.GetMethods (flags).FirstOrDefault (m => m.Name == name && Matches (m, parameters))
					?? throw new MissingMethodException ($"java.lang.NoSuchMethodError: {JniName (type)}.{name}{signature}");
				lock (gate)
					methodCache [(type, name, signature)] = method;
			}
			return Return (Invoke (method, self, ReadArgs (parameters, method.GetParameters (), args)), returns);
		}

		static bool Matches (MethodBase method, string[] parameters)
		{
			var ps = method.GetParameters ();
			if (ps.Length != parameters.Length)
				return false;
			for (int i = 0; i < ps.Length; i++)
				if (Descriptor (ps [i].ParameterType) != parameters [i])
					return false;
			return true;
		}

		static object Invoke (MethodBase method, object self, object[] args)
		{
			try {
				return method is ConstructorInfo ctor ? ctor.Invoke (args) : method.Invoke (self, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static object[] ReadArgs (string[] descriptors, ParameterInfo[] parameters, long* args)
		{
			var values = new object [descriptors.Length];
			for (int i = 0; i < descriptors.Length; i++)
				values [i] = Adapt (Read (descriptors [i], args + i), parameters [i].ParameterType);
			return values;
		}

		static object Read (string descriptor, long* slot)
		{
			switch (descriptor [0]) {
			case 'Z': return *(byte*) slot != 0;
			case 'B': return *(sbyte*) slot;
			case 'C': return *(char*) slot;
			case 'S': return *(short*) slot;
			case 'I': return *(int*) slot;
			case 'J': return *slot;
			case 'F': return *(float*) slot;
			case 'D': return *(double*) slot;
			default: return Deref (*(IntPtr*) slot);
			}
		}

		static object Return (object value, string descriptor)
		{
			switch (descriptor [0]) {
			case 'V': return null;
			case 'L':
			case '[': return NewRef (value);
			default: return value;
			}
		}

		// A value as the Java-side parameter type takes it.
		static object Adapt (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value))
				return value;
			if (value is byte[] bytes && type == typeof (sbyte[]))
				return (sbyte[]) (Array) bytes;
			if (type.IsInterface && value is Java.Lang.Object)
				return JavaProxy.Create (type, value);
			throw new InvalidCastException ($"java.lang.ClassCastException: {ClassOf (value).Name} cannot be cast to {JniName (type)}");
		}

		// Calls from Java into managed code: through the handler that the binding's [Register]
		// connector names, as Java calls a managed override.
		internal static object CallManaged (object target, MethodInfo javaMethod, object[] args)
		{
			var parameters = javaMethod.GetParameters ().Select (p => Descriptor (p.ParameterType)).ToArray ();
			var (member, register) = FindRegistered (target.GetType (), javaMethod.Name, parameters);
			if (register == null)
				throw new MissingMethodException ($"java.lang.AbstractMethodError: {target.GetType ()}.{javaMethod.Name}");
			var connector = register.Connector.Split (new [] { ':' }, 2);
			var handlerType = connector.Length > 1 ? Type.GetType (connector [1].Replace ('/', '+'), true) : member.DeclaringType;
			var handler = (Delegate) handlerType.GetMethod (connector [0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke (null, null);
			var temporary = new List<IntPtr> ();
			IntPtr Ref (object value)
			{
				var handle = NewRef (value);
				temporary.Add (handle);
				return handle;
			}
			var callArgs = new object [args.Length + 2];
			// The first argument, which carries the JNIEnv pointer when Java calls a native
			// method, is always zero here.
			callArgs [0] = IntPtr.Zero;
			callArgs [1] = Ref (target);
			for (int i = 0; i < args.Length; i++)
				callArgs [i + 2] = parameters [i].Length == 1 ? args [i] : Ref (args [i]);
			try {
				var result = Invoke (handler.Method, handler.Target, callArgs);
				if (result is IntPtr handle && javaMethod.ReturnType != typeof (IntPtr)) {
					var value = Deref (handle);
					DeleteRef (handle);
					return value;
				}
				return result;
			} finally {
				foreach (var handle in temporary)
					DeleteRef (handle);
			}
		}

		static (MemberInfo, RegisterAttribute) FindRegistered (Type type, string name, string[] parameters)
		{
			var types = new List<Type> ();
			for (var t = type; t != null; t = t.BaseType)
				types.Add (t);
			types.AddRange (type.GetInterfaces ());
			foreach (var t in types) {
				var members = t.GetMembers (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.SelectMany (m => m is PropertyInfo p ? p.GetAccessors (true).Cast<MemberInfo> () : new [] { m });
				foreach (var m in members) {
					var register = m.GetCustomAttribute<RegisterAttribute> (false);
					if (register?.Signature != null && register.Name == name && register.Connector != "" &&
							ParseSignature (register.Signature, out _).SequenceEqual (parameters))
						return (m, register);
				}
			}
			return (null, null);
		}

		// Fields

		public static object GetStaticField (JniPeerMembers members, string encodedMember)
		{
			var (name, signature) = SplitMember (encodedMember);
			var cls = GetClass (members.JniPeerTypeName);
			if (cls.Type == null && cls.Name.Contains ("/R$"))
				return Return (Resources.LibraryValue (members, name, signature), signature);
			return Return (FieldValue (RequireType (cls.Name), null, name), signature);
		}

		public static object GetField (IntPtr self, string encodedMember)
		{
			var target = Deref (self);
			return FieldValue (target.GetType (), target, SplitMember (encodedMember).name);
		}

		public static void SetField (IntPtr self, string encodedMember, object value)
		{
			var target = Deref (self);
			var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			var name = SplitMember (encodedMember).name;
			var field = target.GetType ().GetField (name, flags);
			if (field != null)
				field.SetValue (target, value);
			else
				(target.GetType ().GetProperty (name, flags) ?? throw new MissingFieldException ($"java.lang.NoSuchFieldError: {name}")).SetValue (target, value);
		}

		static object FieldValue (Type type, object target, string name)
		{
			var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			var field = type.GetField (name, flags);
			if (field != null)
				return field.GetValue (target);
			// When no field has the name, a property of that name is read instead, which JNI field
			// access never does.
			return (type.GetProperty (name, flags) ?? throw new MissingFieldException ($"java.lang.NoSuchFieldError: {name}")).GetValue (target);
		}
	}

	// A managed object seen from Java through a Java-side interface.
	public class JavaProxy : DispatchProxy
	{
		public object Target { get; private set; }

		internal static object Create (Type javaInterface, object target)
		{
			var proxy = (JavaProxy) DispatchProxy.Create (javaInterface, typeof (JavaProxy));
			proxy.Target = target;
			return proxy;
		}

		protected override object Invoke (MethodInfo targetMethod, object[] args)
		{
			return Jvm.CallManaged (Target, targetMethod, args ?? new object [0]);
		}
	}
}
