/*
 * Exposes the Android resource identifiers of the Java class com.yanzhenjie.permission.R to C#,
 * with one sealed wrapper class nested in R for each resource kind: attr, bool, color, dimen,
 * drawable, id, integer, layout, string, style, styleable and xml. Each property getter reads the
 * matching static field of the Java class through JNI when it is called, using its type's static
 * _members table, so no value is kept in managed code. Int fields are read with GetInt32Value, and
 * styleable int-array fields are read with GetObjectValue and a JavaArray wrapper. Every class
 * also carries the same peer plumbing: a class handle, the overrides Java.Lang.Object needs, and
 * two constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Yanzhenjie.Permission
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']"
	[global::Android.Runtime.Register ("com/yanzhenjie/permission/R", DoNotGenerateAcw=true)]
	public sealed class R : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$attr", DoNotGenerateAcw=true)]
		public sealed class Attr : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='coordinatorLayoutStyle']"
			[Register ("coordinatorLayoutStyle")]
			public static int CoordinatorLayoutStyle {
				// Reads the Java static field coordinatorLayoutStyle of R$attr. The lookup key is
				// the Java field name and its JNI type signature joined by a dot, so
				// "coordinatorLayoutStyle.I" means an int field named coordinatorLayoutStyle.
				// Nothing is cached on the managed side, so every call goes into the VM and
				// returns whatever the loaded Java class holds at that moment.
				get {
					return _members.StaticFields.GetInt32Value ("coordinatorLayoutStyle.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='font']"
			[Register ("font")]
			public static int Font {
				// The key string decides which Java field is read, not the C# property name.
				// Renaming Font does not change the lookup. Changing "font", or dropping the ".I"
				// suffix, makes the lookup fail when the getter runs, not when the code is built.
				get {
					return _members.StaticFields.GetInt32Value ("font.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontProviderAuthority']"
			[Register ("fontProviderAuthority")]
			public static int FontProviderAuthority {
				// Java spells this field fontProviderAuthority in camel case, while the property
				// uses Pascal case. The key must keep the Java spelling exactly, because JNI field
				// lookups are case sensitive.
				get {
					return _members.StaticFields.GetInt32Value ("fontProviderAuthority.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontProviderCerts']"
			[Register ("fontProviderCerts")]
			public static int FontProviderCerts {
				get {
					return _members.StaticFields.GetInt32Value ("fontProviderCerts.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontProviderFetchStrategy']"
			[Register ("fontProviderFetchStrategy")]
			public static int FontProviderFetchStrategy {
				get {
					// The getters in Attr do not depend on one another. Each one resolves only its
					// own field when it runs, so a field that cannot be found breaks only the
					// getter that names it, and the order of access does not matter.
					return _members.StaticFields.GetInt32Value ("fontProviderFetchStrategy.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontProviderFetchTimeout']"
			[Register ("fontProviderFetchTimeout")]
			public static int FontProviderFetchTimeout {
				get {
					return _members.StaticFields.GetInt32Value ("fontProviderFetchTimeout.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontProviderPackage']"
			[Register ("fontProviderPackage")]
			public static int FontProviderPackage {
				get {
					return _members.StaticFields.GetInt32Value ("fontProviderPackage.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontProviderQuery']"
			[Register ("fontProviderQuery")]
			public static int FontProviderQuery {
				get {
					return _members.StaticFields.GetInt32Value ("fontProviderQuery.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontStyle']"
			[Register ("fontStyle")]
			public static int FontStyle {
				get {
					return _members.StaticFields.GetInt32Value ("fontStyle.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='fontWeight']"
			[Register ("fontWeight")]
			public static int FontWeight {
				get {
					return _members.StaticFields.GetInt32Value ("fontWeight.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='keylines']"
			[Register ("keylines")]
			public static int Keylines {
				get {
					// The value returned is the id of the keylines attribute, not the attribute's
					// value in some theme. Resolving it against a theme or style is done through
					// Android's resources API elsewhere.
					return _members.StaticFields.GetInt32Value ("keylines.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='layout_anchor']"
			[Register ("layout_anchor")]
			public static int LayoutAnchor {
				get {
					// The Java name layout_anchor keeps its underscore, and the C# name
					// LayoutAnchor drops it. The same split between property name and lookup key
					// applies to every layout_ field in this class.
					return _members.StaticFields.GetInt32Value ("layout_anchor.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='layout_anchorGravity']"
			[Register ("layout_anchorGravity")]
			public static int LayoutAnchorGravity {
				get {
					return _members.StaticFields.GetInt32Value ("layout_anchorGravity.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='layout_behavior']"
			[Register ("layout_behavior")]
			public static int LayoutBehavior {
				get {
					return _members.StaticFields.GetInt32Value ("layout_behavior.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='layout_dodgeInsetEdges']"
			[Register ("layout_dodgeInsetEdges")]
			public static int LayoutDodgeInsetEdges {
				get {
					return _members.StaticFields.GetInt32Value ("layout_dodgeInsetEdges.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='layout_insetEdge']"
			[Register ("layout_insetEdge")]
			public static int LayoutInsetEdge {
				get {
					return _members.StaticFields.GetInt32Value ("layout_insetEdge.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='layout_keyline']"
			[Register ("layout_keyline")]
			public static int LayoutKeyline {
				get {
					return _members.StaticFields.GetInt32Value ("layout_keyline.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/field[@name='statusBarBackground']"
			[Register ("statusBarBackground")]
			public static int StatusBarBackground {
				get {
					// Like every int getter here, this returns the value stored in the Java field
					// when it is read. Because it is not a compile-time constant, it cannot be
					// used where C# requires one, such as a switch case label.
					return _members.StaticFields.GetInt32Value ("statusBarBackground.I");
				}
			}

			/// <summary>
			/// Returns the JNI handle of the Java class R$attr, taken from the class reference held
			/// by _members. The new modifier hides the class_ref inherited from Java.Lang.Object,
			/// so code in this type gets R$attr and not java/lang/Object.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the Java.Lang.Object base this type's member table. Instance-level JNI lookups
			/// made through the base then resolve against R$attr and not against java/lang/Object.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			/// which managed type this wrapper binds. The base compares them with an instance's
			/// runtime type to tell an exact R.Attr apart from a derived type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the managed type recorded in _members, which is typeof(R.Attr) as passed
			/// when the table is built below.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object instead of creating one. transfer says whether the
			/// wrapper takes over the given reference, as with TransferLocalRef, or leaves its
			/// release to the caller, as with DoNotTransfer. Because it is internal, only this
			/// assembly can call it directly.
			/// </summary>
			internal Attr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// JNI member table for this type, built from the JNI class name
			/// "com/yanzhenjie/permission/R$attr", where $ marks a nested Java class, and from the
			/// managed type. Every getter and constructor of Attr goes through it, so a wrong name
			/// here breaks all of them on first use. As a static field initializer, it runs before
			/// any getter above first reads it, whatever the declaration order.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$attr", typeof (global::Com.Yanzhenjie.Permission.R.Attr));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='attr']/constructor[@name='R.attr' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Attr () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor received IntPtr.Zero, so Handle is normally still zero
				// here. If a Java peer was already attached during base construction, the
				// constructor returns without creating a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Holds the reference to the new Java object between the start and finish calls
				// below.
				global::Java.Interop.JniObjectReference o;
				// Starts construction for the signature "()V", a Java constructor that takes no
				// arguments and returns void. GetType() is passed so the runtime type of the
				// object being built selects the Java class to allocate. The null means no
				// arguments are passed.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before FinishCreateInstance so that this managed object
				// already owns its Java peer when the Java constructor runs. TransferLocalRef
				// gives the local reference from StartCreateInstance to this wrapper, which then
				// takes over its release.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the no-argument Java constructor on the object
				// allocated above, with this as the managed peer. It must follow SetHandle and use
				// the same "()V" signature as the start call.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='bool']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$bool", DoNotGenerateAcw=true)]
		public sealed class Bool : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='bool']/field[@name='abc_action_bar_embed_tabs']"
			[Register ("abc_action_bar_embed_tabs")]
			public static int AbcActionBarEmbedTabs {
				get {
					// Reads the only field bound in R$bool. Android identifies bool resources by
					// int ids, like every other kind, so the property is typed int and returns the
					// id of abc_action_bar_embed_tabs, not a true or false value.
					return _members.StaticFields.GetInt32Value ("abc_action_bar_embed_tabs.I");
				}
			}

			/// <summary>
			/// The same class-handle accessor as in Attr, but backed by the R$bool member table, so
			/// each nested type reports its own Java class and not its outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the R$bool table, so instance lookups made through the base class resolve
			/// against R$bool.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Java class of R$bool for the base class's exact-type check.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports typeof(R.Bool), the managed type stored in _members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$bool object. The ownership rule for transfer is the same as for
			/// the other handle-wrapping constructors in this file.
			/// </summary>
			internal Bool (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The JNI name in this table matches the one in the Register attribute on Bool. Both
			/// name the nested Java class R$bool.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$bool", typeof (global::Com.Yanzhenjie.Permission.R.Bool));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='bool']/constructor[@name='R.bool' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Bool () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a peer is already attached, the constructor stops here and does not allocate
				// a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Allocates a Java object for the runtime type with the no-argument signature. The
				// reference is not yet owned by anything until the next step.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes over the local reference before the Java constructor runs, so the managed
				// object is linked to its peer first.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor last, after the handle is in place.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='color']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$color", DoNotGenerateAcw=true)]
		public sealed class Color : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='color']/field[@name='notification_action_color_filter']"
			[Register ("notification_action_color_filter")]
			public static int NotificationActionColorFilter {
				get {
					// Android identifies color resources by int ids, so this returns the id of
					// notification_action_color_filter and not an ARGB color value. Turning the id
					// into a color needs a lookup through Android's resources API with a context.
					return _members.StaticFields.GetInt32Value ("notification_action_color_filter.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='color']/field[@name='notification_icon_bg_color']"
			[Register ("notification_icon_bg_color")]
			public static int NotificationIconBgColor {
				get {
					// Each access re-reads notification_icon_bg_color from the Java class. A
					// caller that reads the id in a tight loop pays one JNI field access per read.
					return _members.StaticFields.GetInt32Value ("notification_icon_bg_color.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='color']/field[@name='ripple_material_light']"
			[Register ("ripple_material_light")]
			public static int RippleMaterialLight {
				get {
					return _members.StaticFields.GetInt32Value ("ripple_material_light.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='color']/field[@name='secondary_text_default_material_light']"
			[Register ("secondary_text_default_material_light")]
			public static int SecondaryTextDefaultMaterialLight {
				get {
					// The key repeats the full Java name secondary_text_default_material_light
					// with the int signature. Only that string, not the shortened property name,
					// has to match the Java side.
					return _members.StaticFields.GetInt32Value ("secondary_text_default_material_light.I");
				}
			}

			/// <summary>
			/// Class handle of R$color, resolved through this type's own member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes instance-level lookups made by the base class to R$color.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class that the base compares against when it checks whether an instance is
			/// exactly R.Color.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type typeof(R.Color), as stored in _members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$color reference, with ownership decided by transfer.
			/// </summary>
			internal Color (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The table is keyed by the nested Java class R$color. Within R, the name Color means
			/// this class, so any other Color type has to be written with a full name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$color", typeof (global::Com.Yanzhenjie.Permission.R.Color));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='color']/constructor[@name='R.color' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Color () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops if a Java peer is already attached, so an instance is never given two Java
				// objects.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Starts a "()V" construction for the runtime type, with no arguments.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Attaches the new Java object and gives its local reference to this wrapper
				// before the constructor runs.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction by running the Java constructor. This must come after
				// SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$dimen", DoNotGenerateAcw=true)]
		public sealed class Dimen : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='compat_button_inset_horizontal_material']"
			[Register ("compat_button_inset_horizontal_material")]
			public static int CompatButtonInsetHorizontalMaterial {
				get {
					// Returns the resource id of a dimension, not a size in pixels. Converting it
					// into a measurement is done by Android's resources API using the current
					// display metrics.
					return _members.StaticFields.GetInt32Value ("compat_button_inset_horizontal_material.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='compat_button_inset_vertical_material']"
			[Register ("compat_button_inset_vertical_material")]
			public static int CompatButtonInsetVerticalMaterial {
				get {
					return _members.StaticFields.GetInt32Value ("compat_button_inset_vertical_material.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='compat_button_padding_horizontal_material']"
			[Register ("compat_button_padding_horizontal_material")]
			public static int CompatButtonPaddingHorizontalMaterial {
				get {
					return _members.StaticFields.GetInt32Value ("compat_button_padding_horizontal_material.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='compat_button_padding_vertical_material']"
			[Register ("compat_button_padding_vertical_material")]
			public static int CompatButtonPaddingVerticalMaterial {
				get {
					return _members.StaticFields.GetInt32Value ("compat_button_padding_vertical_material.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='compat_control_corner_material']"
			[Register ("compat_control_corner_material")]
			public static int CompatControlCornerMaterial {
				get {
					return _members.StaticFields.GetInt32Value ("compat_control_corner_material.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_action_icon_size']"
			[Register ("notification_action_icon_size")]
			public static int NotificationActionIconSize {
				get {
					// notification_action_icon_size is read the same way as every dimen field. The
					// int is the id of the dimension resource, and the value is re-read from the
					// Java class on each call.
					return _members.StaticFields.GetInt32Value ("notification_action_icon_size.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_action_text_size']"
			[Register ("notification_action_text_size")]
			public static int NotificationActionTextSize {
				get {
					return _members.StaticFields.GetInt32Value ("notification_action_text_size.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_big_circle_margin']"
			[Register ("notification_big_circle_margin")]
			public static int NotificationBigCircleMargin {
				get {
					return _members.StaticFields.GetInt32Value ("notification_big_circle_margin.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_content_margin_start']"
			[Register ("notification_content_margin_start")]
			public static int NotificationContentMarginStart {
				get {
					return _members.StaticFields.GetInt32Value ("notification_content_margin_start.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_large_icon_height']"
			[Register ("notification_large_icon_height")]
			public static int NotificationLargeIconHeight {
				get {
					return _members.StaticFields.GetInt32Value ("notification_large_icon_height.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_large_icon_width']"
			[Register ("notification_large_icon_width")]
			public static int NotificationLargeIconWidth {
				get {
					return _members.StaticFields.GetInt32Value ("notification_large_icon_width.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_main_column_padding_top']"
			[Register ("notification_main_column_padding_top")]
			public static int NotificationMainColumnPaddingTop {
				get {
					// The key keeps the Java field's underscores,
					// notification_main_column_padding_top, while the property name drops them.
					return _members.StaticFields.GetInt32Value ("notification_main_column_padding_top.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_media_narrow_margin']"
			[Register ("notification_media_narrow_margin")]
			public static int NotificationMediaNarrowMargin {
				get {
					return _members.StaticFields.GetInt32Value ("notification_media_narrow_margin.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_right_icon_size']"
			[Register ("notification_right_icon_size")]
			public static int NotificationRightIconSize {
				get {
					return _members.StaticFields.GetInt32Value ("notification_right_icon_size.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_right_side_padding_top']"
			[Register ("notification_right_side_padding_top")]
			public static int NotificationRightSidePaddingTop {
				get {
					return _members.StaticFields.GetInt32Value ("notification_right_side_padding_top.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_small_icon_background_padding']"
			[Register ("notification_small_icon_background_padding")]
			public static int NotificationSmallIconBackgroundPadding {
				get {
					return _members.StaticFields.GetInt32Value ("notification_small_icon_background_padding.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_small_icon_size_as_large']"
			[Register ("notification_small_icon_size_as_large")]
			public static int NotificationSmallIconSizeAsLarge {
				get {
					return _members.StaticFields.GetInt32Value ("notification_small_icon_size_as_large.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_subtext_size']"
			[Register ("notification_subtext_size")]
			public static int NotificationSubtextSize {
				get {
					return _members.StaticFields.GetInt32Value ("notification_subtext_size.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_top_pad']"
			[Register ("notification_top_pad")]
			public static int NotificationTopPad {
				get {
					return _members.StaticFields.GetInt32Value ("notification_top_pad.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/field[@name='notification_top_pad_large_text']"
			[Register ("notification_top_pad_large_text")]
			public static int NotificationTopPadLargeText {
				get {
					// This getter, like the others in Dimen, only resolves its field when called.
					// A field missing from the loaded Java class fails here and not when R.Dimen
					// is first touched.
					return _members.StaticFields.GetInt32Value ("notification_top_pad_large_text.I");
				}
			}

			/// <summary>
			/// Class handle of R$dimen, taken from the member table declared below.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the R$dimen table for instance lookups.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class used by the base's exact-type check for R.Dimen.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded in the R$dimen table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$dimen object.
			/// </summary>
			internal Dimen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class R$dimen. It serves every getter in Dimen and
			/// its parameterless constructor.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$dimen", typeof (global::Com.Yanzhenjie.Permission.R.Dimen));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='dimen']/constructor[@name='R.dimen' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Dimen () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Allocates the Java object for the runtime type with no constructor arguments.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the local reference and links the peer before construction
				// completes.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the attached object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$drawable", DoNotGenerateAcw=true)]
		public sealed class Drawable : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_action_background']"
			[Register ("notification_action_background")]
			public static int NotificationActionBackground {
				get {
					// Returns the id of the drawable resource notification_action_background, not
					// a drawable object. Loading the drawable itself goes through Android's
					// resources API.
					return _members.StaticFields.GetInt32Value ("notification_action_background.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_bg']"
			[Register ("notification_bg")]
			public static int NotificationBg {
				get {
					return _members.StaticFields.GetInt32Value ("notification_bg.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_bg_low']"
			[Register ("notification_bg_low")]
			public static int NotificationBgLow {
				get {
					return _members.StaticFields.GetInt32Value ("notification_bg_low.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_bg_low_normal']"
			[Register ("notification_bg_low_normal")]
			public static int NotificationBgLowNormal {
				get {
					return _members.StaticFields.GetInt32Value ("notification_bg_low_normal.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_bg_low_pressed']"
			[Register ("notification_bg_low_pressed")]
			public static int NotificationBgLowPressed {
				get {
					return _members.StaticFields.GetInt32Value ("notification_bg_low_pressed.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_bg_normal']"
			[Register ("notification_bg_normal")]
			public static int NotificationBgNormal {
				get {
					// notification_bg_normal and its pressed and low variants are separate Java
					// fields, so each has its own getter and its own lookup key.
					return _members.StaticFields.GetInt32Value ("notification_bg_normal.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_bg_normal_pressed']"
			[Register ("notification_bg_normal_pressed")]
			public static int NotificationBgNormalPressed {
				get {
					return _members.StaticFields.GetInt32Value ("notification_bg_normal_pressed.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_icon_background']"
			[Register ("notification_icon_background")]
			public static int NotificationIconBackground {
				get {
					return _members.StaticFields.GetInt32Value ("notification_icon_background.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_template_icon_bg']"
			[Register ("notification_template_icon_bg")]
			public static int NotificationTemplateIconBg {
				get {
					return _members.StaticFields.GetInt32Value ("notification_template_icon_bg.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_template_icon_low_bg']"
			[Register ("notification_template_icon_low_bg")]
			public static int NotificationTemplateIconLowBg {
				get {
					return _members.StaticFields.GetInt32Value ("notification_template_icon_low_bg.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notification_tile_bg']"
			[Register ("notification_tile_bg")]
			public static int NotificationTileBg {
				get {
					return _members.StaticFields.GetInt32Value ("notification_tile_bg.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/field[@name='notify_panel_notification_icon_bg']"
			[Register ("notify_panel_notification_icon_bg")]
			public static int NotifyPanelNotificationIconBg {
				get {
					// The Java field name notify_panel_notification_icon_bg is spelled out in full
					// in the key. Only that string has to match the Java side.
					return _members.StaticFields.GetInt32Value ("notify_panel_notification_icon_bg.I");
				}
			}

			/// <summary>
			/// Class handle of R$drawable from this type's member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the R$drawable table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class for the base's exact-type check on R.Drawable.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.Drawable) from the table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$drawable reference.
			/// </summary>
			internal Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table keyed by the Java class R$drawable and the managed R.Drawable type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$drawable", typeof (global::Com.Yanzhenjie.Permission.R.Drawable));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='drawable']/constructor[@name='R.drawable' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Drawable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a peer has already been attached.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Starts a no-argument Java construction for the runtime type.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Attaches the handle, with ownership of the local reference passed to the
				// wrapper.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes Java construction after the handle is set.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$id", DoNotGenerateAcw=true)]
		public sealed class Id : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='action_container']"
			[Register ("action_container")]
			public static int ActionContainer {
				get {
					// Returns the view id action_container, an int that Android uses to find
					// views. The value is read from the Java class on each call, like every getter
					// in Id.
					return _members.StaticFields.GetInt32Value ("action_container.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='action_divider']"
			[Register ("action_divider")]
			public static int ActionDivider {
				get {
					return _members.StaticFields.GetInt32Value ("action_divider.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='action_image']"
			[Register ("action_image")]
			public static int ActionImage {
				get {
					return _members.StaticFields.GetInt32Value ("action_image.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='action_text']"
			[Register ("action_text")]
			public static int ActionText {
				get {
					return _members.StaticFields.GetInt32Value ("action_text.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='actions']"
			[Register ("actions")]
			public static int Actions {
				get {
					return _members.StaticFields.GetInt32Value ("actions.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='async']"
			[Register ("async")]
			public static int Async {
				get {
					// Async here is an ordinary static property reading the Java field async.
					// Using the C# contextual keyword async as a name has no effect on the lookup,
					// which only uses the key string.
					return _members.StaticFields.GetInt32Value ("async.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='blocking']"
			[Register ("blocking")]
			public static int Blocking {
				get {
					return _members.StaticFields.GetInt32Value ("blocking.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='bottom']"
			[Register ("bottom")]
			public static int Bottom {
				get {
					// Bottom, Left, Right, Top, Start and End are separate id fields in the Java
					// class, each read by its own key. They are view ids, not coordinates or
					// directions.
					return _members.StaticFields.GetInt32Value ("bottom.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='chronometer']"
			[Register ("chronometer")]
			public static int Chronometer {
				get {
					return _members.StaticFields.GetInt32Value ("chronometer.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='end']"
			[Register ("end")]
			public static int End {
				get {
					return _members.StaticFields.GetInt32Value ("end.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='forever']"
			[Register ("forever")]
			public static int Forever {
				get {
					return _members.StaticFields.GetInt32Value ("forever.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='icon']"
			[Register ("icon")]
			public static int Icon {
				get {
					return _members.StaticFields.GetInt32Value ("icon.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='icon_group']"
			[Register ("icon_group")]
			public static int IconGroup {
				get {
					return _members.StaticFields.GetInt32Value ("icon_group.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='info']"
			[Register ("info")]
			public static int Info {
				get {
					return _members.StaticFields.GetInt32Value ("info.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='italic']"
			[Register ("italic")]
			public static int Italic {
				get {
					return _members.StaticFields.GetInt32Value ("italic.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='left']"
			[Register ("left")]
			public static int Left {
				get {
					return _members.StaticFields.GetInt32Value ("left.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='line1']"
			[Register ("line1")]
			public static int Line1 {
				get {
					// Line1 and Line3 read the fields line1 and line3. The digits are part of the
					// Java field names and must stay in the keys.
					return _members.StaticFields.GetInt32Value ("line1.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='line3']"
			[Register ("line3")]
			public static int Line3 {
				get {
					return _members.StaticFields.GetInt32Value ("line3.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='none']"
			[Register ("none")]
			public static int None {
				get {
					// None and Normal read the int fields none and normal. Both are resource ids
					// like the rest of this class, not special or default values.
					return _members.StaticFields.GetInt32Value ("none.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='normal']"
			[Register ("normal")]
			public static int Normal {
				get {
					return _members.StaticFields.GetInt32Value ("normal.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='notification_background']"
			[Register ("notification_background")]
			public static int NotificationBackground {
				get {
					return _members.StaticFields.GetInt32Value ("notification_background.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='notification_main_column']"
			[Register ("notification_main_column")]
			public static int NotificationMainColumn {
				get {
					return _members.StaticFields.GetInt32Value ("notification_main_column.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='notification_main_column_container']"
			[Register ("notification_main_column_container")]
			public static int NotificationMainColumnContainer {
				get {
					return _members.StaticFields.GetInt32Value ("notification_main_column_container.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='right']"
			[Register ("right")]
			public static int Right {
				get {
					return _members.StaticFields.GetInt32Value ("right.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='right_icon']"
			[Register ("right_icon")]
			public static int RightIcon {
				get {
					return _members.StaticFields.GetInt32Value ("right_icon.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='right_side']"
			[Register ("right_side")]
			public static int RightSide {
				get {
					return _members.StaticFields.GetInt32Value ("right_side.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='start']"
			[Register ("start")]
			public static int Start {
				get {
					return _members.StaticFields.GetInt32Value ("start.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='tag_transition_group']"
			[Register ("tag_transition_group")]
			public static int TagTransitionGroup {
				get {
					// The key tag_transition_group keeps the Java spelling with underscores, while
					// the property name TagTransitionGroup drops them.
					return _members.StaticFields.GetInt32Value ("tag_transition_group.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='text']"
			[Register ("text")]
			public static int Text {
				get {
					return _members.StaticFields.GetInt32Value ("text.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='text2']"
			[Register ("text2")]
			public static int Text2 {
				get {
					return _members.StaticFields.GetInt32Value ("text2.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='time']"
			[Register ("time")]
			public static int Time {
				get {
					return _members.StaticFields.GetInt32Value ("time.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='title']"
			[Register ("title")]
			public static int Title {
				get {
					return _members.StaticFields.GetInt32Value ("title.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/field[@name='top']"
			[Register ("top")]
			public static int Top {
				get {
					// Each Id getter resolves its field only when called. A name that the loaded
					// Java class does not contain fails on that getter alone, not on the others.
					return _members.StaticFields.GetInt32Value ("top.I");
				}
			}

			/// <summary>
			/// Class handle of R$id, resolved through the member table below.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the R$id table, so instance lookups resolve against R$id.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class used when the base checks whether an instance is exactly R.Id.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.Id) as stored in _members.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$id object, with ownership set by transfer.
			/// </summary>
			internal Id (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class R$id, shared by every getter in Id and by its
			/// constructor.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$id", typeof (global::Com.Yanzhenjie.Permission.R.Id));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='id']/constructor[@name='R.id' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Id () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Leaves the constructor early if a peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Starts construction of the Java object for the runtime type with the "()V"
				// signature.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Links the new Java object to this wrapper and passes ownership of the local
				// reference before the constructor runs.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor once the handle is in place.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='integer']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$integer", DoNotGenerateAcw=true)]
		public sealed class Integer : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='integer']/field[@name='status_bar_notification_info_maxnum']"
			[Register ("status_bar_notification_info_maxnum")]
			public static int StatusBarNotificationInfoMaxnum {
				get {
					// Returns the id of the integer resource status_bar_notification_info_maxnum,
					// not the integer it stands for. The stored number has to be fetched through
					// Android's resources API.
					return _members.StaticFields.GetInt32Value ("status_bar_notification_info_maxnum.I");
				}
			}

			/// <summary>
			/// Class handle of R$integer from this type's member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the R$integer table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class for the base's exact-type check on R.Integer.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.Integer).
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$integer reference.
			/// </summary>
			internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for R$integer. Within R, Integer means this nested class, so other
			/// Integer types need qualified names.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$integer", typeof (global::Com.Yanzhenjie.Permission.R.Integer));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='integer']/constructor[@name='R.integer' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Integer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Allocates the Java object with no arguments.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes the local reference and attaches it before construction completes.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the Java no-argument constructor.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$layout", DoNotGenerateAcw=true)]
		public sealed class Layout : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']/field[@name='notification_action']"
			[Register ("notification_action")]
			public static int NotificationAction {
				get {
					// Returns the id of the layout resource notification_action. Inflating the
					// layout from that id is done elsewhere through Android's layout inflation
					// API.
					return _members.StaticFields.GetInt32Value ("notification_action.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']/field[@name='notification_action_tombstone']"
			[Register ("notification_action_tombstone")]
			public static int NotificationActionTombstone {
				get {
					return _members.StaticFields.GetInt32Value ("notification_action_tombstone.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']/field[@name='notification_template_custom_big']"
			[Register ("notification_template_custom_big")]
			public static int NotificationTemplateCustomBig {
				get {
					return _members.StaticFields.GetInt32Value ("notification_template_custom_big.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']/field[@name='notification_template_icon_group']"
			[Register ("notification_template_icon_group")]
			public static int NotificationTemplateIconGroup {
				get {
					return _members.StaticFields.GetInt32Value ("notification_template_icon_group.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']/field[@name='notification_template_part_chronometer']"
			[Register ("notification_template_part_chronometer")]
			public static int NotificationTemplatePartChronometer {
				get {
					// notification_template_part_chronometer and notification_template_part_time
					// are separate layout fields, each read by its own key.
					return _members.StaticFields.GetInt32Value ("notification_template_part_chronometer.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']/field[@name='notification_template_part_time']"
			[Register ("notification_template_part_time")]
			public static int NotificationTemplatePartTime {
				get {
					return _members.StaticFields.GetInt32Value ("notification_template_part_time.I");
				}
			}

			/// <summary>
			/// Class handle of R$layout from the member table below.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the R$layout table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class used by the base's exact-type check on R.Layout.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.Layout).
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$layout object.
			/// </summary>
			internal Layout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class R$layout.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$layout", typeof (global::Com.Yanzhenjie.Permission.R.Layout));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='layout']/constructor[@name='R.layout' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Layout () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a peer is already set.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Begins a no-argument Java construction for the runtime type.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Attaches the handle and gives the local reference to the wrapper.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor after the handle is attached.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$string", DoNotGenerateAcw=true)]
		public sealed class String : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_calendar']"
			[Register ("permission_name_calendar")]
			public static int PermissionNameCalendar {
				get {
					// Returns the id of the string resource permission_name_calendar, not its
					// text. Fetching the localized text goes through Android's resources API.
					// Inside R, the nested class name String means R.String, so System.String has
					// to be written in full there.
					return _members.StaticFields.GetInt32Value ("permission_name_calendar.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_camera']"
			[Register ("permission_name_camera")]
			public static int PermissionNameCamera {
				get {
					return _members.StaticFields.GetInt32Value ("permission_name_camera.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_contacts']"
			[Register ("permission_name_contacts")]
			public static int PermissionNameContacts {
				get {
					return _members.StaticFields.GetInt32Value ("permission_name_contacts.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_location']"
			[Register ("permission_name_location")]
			public static int PermissionNameLocation {
				get {
					return _members.StaticFields.GetInt32Value ("permission_name_location.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_microphone']"
			[Register ("permission_name_microphone")]
			public static int PermissionNameMicrophone {
				get {
					return _members.StaticFields.GetInt32Value ("permission_name_microphone.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_phone']"
			[Register ("permission_name_phone")]
			public static int PermissionNamePhone {
				get {
					return _members.StaticFields.GetInt32Value ("permission_name_phone.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_sensors']"
			[Register ("permission_name_sensors")]
			public static int PermissionNameSensors {
				get {
					return _members.StaticFields.GetInt32Value ("permission_name_sensors.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_sms']"
			[Register ("permission_name_sms")]
			public static int PermissionNameSms {
				get {
					return _members.StaticFields.GetInt32Value ("permission_name_sms.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='permission_name_storage']"
			[Register ("permission_name_storage")]
			public static int PermissionNameStorage {
				get {
					// permission_name_storage is read like the other permission_name_ fields. Each
					// name has its own Java field and its own key.
					return _members.StaticFields.GetInt32Value ("permission_name_storage.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/field[@name='status_bar_notification_info_overflow']"
			[Register ("status_bar_notification_info_overflow")]
			public static int StatusBarNotificationInfoOverflow {
				get {
					// status_bar_notification_info_overflow is a string id in this class, separate
					// from the integer resource with a similar name in R.Integer. Each is read
					// from its own Java class.
					return _members.StaticFields.GetInt32Value ("status_bar_notification_info_overflow.I");
				}
			}

			/// <summary>
			/// Class handle of R$string from this type's member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the R$string table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class for the base's exact-type check on R.String.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.String), here written with its full name.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$string reference. In this scope, String names this constructor's
			/// class and not System.String.
			/// </summary>
			internal String (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class R$string.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$string", typeof (global::Com.Yanzhenjie.Permission.R.String));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='string']/constructor[@name='R.string' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe String () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops if a peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Allocates the Java object for the runtime type with no arguments.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the local reference and links the peer first.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction after SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$style", DoNotGenerateAcw=true)]
		public sealed class Style : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='Permission']"
			[Register ("Permission")]
			public static int Permission {
				get {
					// Reads the style field Permission. Inside Style, an unqualified Permission
					// means this property and not the namespace segment of the same name. The
					// value is a style resource id.
					return _members.StaticFields.GetInt32Value ("Permission.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='Permission_Theme']"
			[Register ("Permission_Theme")]
			public static int PermissionTheme {
				get {
					// Android writes dots in style names as underscores in R field names, so the
					// Java field is Permission_Theme. The key keeps the underscores, and the C#
					// name PermissionTheme drops them.
					return _members.StaticFields.GetInt32Value ("Permission_Theme.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='Permission_Theme_Activity']"
			[Register ("Permission_Theme_Activity")]
			public static int PermissionThemeActivity {
				get {
					return _members.StaticFields.GetInt32Value ("Permission_Theme_Activity.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='Permission_Theme_Dialog']"
			[Register ("Permission_Theme_Dialog")]
			public static int PermissionThemeDialog {
				get {
					// Permission_Theme_Activity and Permission_Theme_Dialog are separate style ids
					// with separate keys. Applying either one as a theme is done through Android
					// APIs elsewhere.
					return _members.StaticFields.GetInt32Value ("Permission_Theme_Dialog.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='TextAppearance_Compat_Notification']"
			[Register ("TextAppearance_Compat_Notification")]
			public static int TextAppearanceCompatNotification {
				get {
					return _members.StaticFields.GetInt32Value ("TextAppearance_Compat_Notification.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='TextAppearance_Compat_Notification_Info']"
			[Register ("TextAppearance_Compat_Notification_Info")]
			public static int TextAppearanceCompatNotificationInfo {
				get {
					return _members.StaticFields.GetInt32Value ("TextAppearance_Compat_Notification_Info.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='TextAppearance_Compat_Notification_Line2']"
			[Register ("TextAppearance_Compat_Notification_Line2")]
			public static int TextAppearanceCompatNotificationLine2 {
				get {
					return _members.StaticFields.GetInt32Value ("TextAppearance_Compat_Notification_Line2.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='TextAppearance_Compat_Notification_Time']"
			[Register ("TextAppearance_Compat_Notification_Time")]
			public static int TextAppearanceCompatNotificationTime {
				get {
					return _members.StaticFields.GetInt32Value ("TextAppearance_Compat_Notification_Time.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='TextAppearance_Compat_Notification_Title']"
			[Register ("TextAppearance_Compat_Notification_Title")]
			public static int TextAppearanceCompatNotificationTitle {
				get {
					return _members.StaticFields.GetInt32Value ("TextAppearance_Compat_Notification_Title.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='Widget_Compat_NotificationActionContainer']"
			[Register ("Widget_Compat_NotificationActionContainer")]
			public static int WidgetCompatNotificationActionContainer {
				get {
					return _members.StaticFields.GetInt32Value ("Widget_Compat_NotificationActionContainer.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='Widget_Compat_NotificationActionText']"
			[Register ("Widget_Compat_NotificationActionText")]
			public static int WidgetCompatNotificationActionText {
				get {
					return _members.StaticFields.GetInt32Value ("Widget_Compat_NotificationActionText.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/field[@name='Widget_Support_CoordinatorLayout']"
			[Register ("Widget_Support_CoordinatorLayout")]
			public static int WidgetSupportCoordinatorLayout {
				get {
					// Widget_Support_CoordinatorLayout follows the same underscore spelling in its
					// key as the other style fields.
					return _members.StaticFields.GetInt32Value ("Widget_Support_CoordinatorLayout.I");
				}
			}

			/// <summary>
			/// Class handle of R$style from the member table below.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the R$style table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class used by the base's exact-type check on R.Style.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.Style).
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$style object.
			/// </summary>
			internal Style (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for R$style. The fully qualified typeof path starts at the global
			/// namespace, so the Permission property above does not affect it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$style", typeof (global::Com.Yanzhenjie.Permission.R.Style));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='style']/constructor[@name='R.style' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Style () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Starts a "()V" construction for the runtime type.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Attaches the handle and transfers the local reference before the constructor
				// runs.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor last.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$styleable", DoNotGenerateAcw=true)]
		public sealed class Styleable : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout']"
			[Register ("CoordinatorLayout")]
			public static global::System.Collections.Generic.IList<int> CoordinatorLayout {
				get {
					// Reads an int array field, which the JNI signature "[I" marks. GetObjectValue
					// returns a local reference, and its Handle goes to
					// JavaArray<int>.FromJniHandle with TransferLocalRef, which takes ownership of
					// that reference, so none is left to release here. Each call repeats the field
					// read.
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("CoordinatorLayout.[I").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout']"
			[Register ("CoordinatorLayout_Layout")]
			public static global::System.Collections.Generic.IList<int> CoordinatorLayoutLayout {
				get {
					// The CoordinatorLayout_Layout array is read the same way as
					// CoordinatorLayout. Its entries are attribute ids, and the int fields named
					// CoordinatorLayout_Layout_* below index into it.
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("CoordinatorLayout_Layout.[I").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout_android_layout_gravity']"
			[Register ("CoordinatorLayout_Layout_android_layout_gravity")]
			public static int CoordinatorLayoutLayoutAndroidLayoutGravity {
				get {
					// Under Android's styleable naming rule, a field named Array_attr holds the
					// index of attr within the int array Array. This one is the position of
					// android_layout_gravity in CoordinatorLayoutLayout, used with TypedArray
					// lookups, not a resource id.
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_Layout_android_layout_gravity.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout_layout_anchor']"
			[Register ("CoordinatorLayout_Layout_layout_anchor")]
			public static int CoordinatorLayoutLayoutLayoutAnchor {
				get {
					// The index of layout_anchor within the CoordinatorLayout_Layout array. It
					// differs from R.Attr.LayoutAnchor, which is the attribute id itself.
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_Layout_layout_anchor.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout_layout_anchorGravity']"
			[Register ("CoordinatorLayout_Layout_layout_anchorGravity")]
			public static int CoordinatorLayoutLayoutLayoutAnchorGravity {
				get {
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_Layout_layout_anchorGravity.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout_layout_behavior']"
			[Register ("CoordinatorLayout_Layout_layout_behavior")]
			public static int CoordinatorLayoutLayoutLayoutBehavior {
				get {
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_Layout_layout_behavior.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout_layout_dodgeInsetEdges']"
			[Register ("CoordinatorLayout_Layout_layout_dodgeInsetEdges")]
			public static int CoordinatorLayoutLayoutLayoutDodgeInsetEdges {
				get {
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_Layout_layout_dodgeInsetEdges.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout_layout_insetEdge']"
			[Register ("CoordinatorLayout_Layout_layout_insetEdge")]
			public static int CoordinatorLayoutLayoutLayoutInsetEdge {
				get {
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_Layout_layout_insetEdge.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_Layout_layout_keyline']"
			[Register ("CoordinatorLayout_Layout_layout_keyline")]
			public static int CoordinatorLayoutLayoutLayoutKeyline {
				get {
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_Layout_layout_keyline.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_keylines']"
			[Register ("CoordinatorLayout_keylines")]
			public static int CoordinatorLayoutKeylines {
				get {
					// The position of keylines within the CoordinatorLayout array, not the
					// keylines attribute id held by R.Attr.Keylines.
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_keylines.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='CoordinatorLayout_statusBarBackground']"
			[Register ("CoordinatorLayout_statusBarBackground")]
			public static int CoordinatorLayoutStatusBarBackground {
				get {
					// The index of statusBarBackground within the CoordinatorLayout array.
					return _members.StaticFields.GetInt32Value ("CoordinatorLayout_statusBarBackground.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamily']"
			[Register ("FontFamily")]
			public static global::System.Collections.Generic.IList<int> FontFamily {
				get {
					// The FontFamily int array, read through a local reference that FromJniHandle
					// takes over. The FontFamily_* int fields below are indexes into it.
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("FontFamily.[I").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamilyFont']"
			[Register ("FontFamilyFont")]
			public static global::System.Collections.Generic.IList<int> FontFamilyFont {
				get {
					// The FontFamilyFont int array. Its indexes are the FontFamilyFont_* fields
					// that follow.
					return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("FontFamilyFont.[I").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamilyFont_android_font']"
			[Register ("FontFamilyFont_android_font")]
			public static int FontFamilyFontAndroidFont {
				get {
					// The android_ prefix marks the attribute from the android namespace.
					// FontFamilyFont_android_font and FontFamilyFont_font are therefore two
					// different indexes into the same FontFamilyFont array.
					return _members.StaticFields.GetInt32Value ("FontFamilyFont_android_font.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamilyFont_android_fontStyle']"
			[Register ("FontFamilyFont_android_fontStyle")]
			public static int FontFamilyFontAndroidFontStyle {
				get {
					return _members.StaticFields.GetInt32Value ("FontFamilyFont_android_fontStyle.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamilyFont_android_fontWeight']"
			[Register ("FontFamilyFont_android_fontWeight")]
			public static int FontFamilyFontAndroidFontWeight {
				get {
					// The index of android:fontWeight within FontFamilyFont, distinct from the
					// plain fontWeight index further down.
					return _members.StaticFields.GetInt32Value ("FontFamilyFont_android_fontWeight.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamilyFont_font']"
			[Register ("FontFamilyFont_font")]
			public static int FontFamilyFontFont {
				get {
					return _members.StaticFields.GetInt32Value ("FontFamilyFont_font.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamilyFont_fontStyle']"
			[Register ("FontFamilyFont_fontStyle")]
			public static int FontFamilyFontFontStyle {
				get {
					return _members.StaticFields.GetInt32Value ("FontFamilyFont_fontStyle.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamilyFont_fontWeight']"
			[Register ("FontFamilyFont_fontWeight")]
			public static int FontFamilyFontFontWeight {
				get {
					// The index of the non-android fontWeight attribute within FontFamilyFont.
					return _members.StaticFields.GetInt32Value ("FontFamilyFont_fontWeight.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamily_fontProviderAuthority']"
			[Register ("FontFamily_fontProviderAuthority")]
			public static int FontFamilyFontProviderAuthority {
				get {
					// The index of fontProviderAuthority within the FontFamily array, not the
					// attribute id in R.Attr.FontProviderAuthority.
					return _members.StaticFields.GetInt32Value ("FontFamily_fontProviderAuthority.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamily_fontProviderCerts']"
			[Register ("FontFamily_fontProviderCerts")]
			public static int FontFamilyFontProviderCerts {
				get {
					return _members.StaticFields.GetInt32Value ("FontFamily_fontProviderCerts.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamily_fontProviderFetchStrategy']"
			[Register ("FontFamily_fontProviderFetchStrategy")]
			public static int FontFamilyFontProviderFetchStrategy {
				get {
					return _members.StaticFields.GetInt32Value ("FontFamily_fontProviderFetchStrategy.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamily_fontProviderFetchTimeout']"
			[Register ("FontFamily_fontProviderFetchTimeout")]
			public static int FontFamilyFontProviderFetchTimeout {
				get {
					return _members.StaticFields.GetInt32Value ("FontFamily_fontProviderFetchTimeout.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamily_fontProviderPackage']"
			[Register ("FontFamily_fontProviderPackage")]
			public static int FontFamilyFontProviderPackage {
				get {
					return _members.StaticFields.GetInt32Value ("FontFamily_fontProviderPackage.I");
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/field[@name='FontFamily_fontProviderQuery']"
			[Register ("FontFamily_fontProviderQuery")]
			public static int FontFamilyFontProviderQuery {
				get {
					// The index of fontProviderQuery within the FontFamily array, read as a plain
					// int like the other index fields.
					return _members.StaticFields.GetInt32Value ("FontFamily_fontProviderQuery.I");
				}
			}

			/// <summary>
			/// Class handle of R$styleable from the member table below.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base class the R$styleable table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class for the base's exact-type check on R.Styleable.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.Styleable).
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$styleable reference.
			/// </summary>
			internal Styleable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for R$styleable. It serves both the int getters and the int-array
			/// getters of this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$styleable", typeof (global::Com.Yanzhenjie.Permission.R.Styleable));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='styleable']/constructor[@name='R.styleable' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Styleable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops if a peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Starts a no-argument Java construction for the runtime type.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Attaches the handle and transfers the local reference first.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction after the handle is set.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='xml']"
		[global::Android.Runtime.Register ("com/yanzhenjie/permission/R$xml", DoNotGenerateAcw=true)]
		public sealed class Xml : global::Java.Lang.Object {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='xml']/field[@name='permission_file_paths']"
			[Register ("permission_file_paths")]
			public static int PermissionFilePaths {
				get {
					// Returns the id of the XML resource permission_file_paths, not its parsed
					// contents. Parsing it goes through Android's resources API.
					return _members.StaticFields.GetInt32Value ("permission_file_paths.I");
				}
			}

			/// <summary>
			/// Class handle of R$xml from this type's member table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the R$xml table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class used by the base's exact-type check on R.Xml.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type typeof(R.Xml).
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing R$xml object.
			/// </summary>
			internal Xml (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the nested Java class R$xml.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R$xml", typeof (global::Com.Yanzhenjie.Permission.R.Xml));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/class[@name='xml']/constructor[@name='R.xml' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Xml () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				global::Java.Interop.JniObjectReference o;
				// Allocates the Java object with no arguments.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Links the peer and takes over the local reference before construction completes.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the attached object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		}

		/// <summary>
		/// Member table for the outer Java class com/yanzhenjie/permission/R. R declares no
		/// resource fields of its own, only the nested classes, so this table serves just R's class
		/// handle, overrides and constructor. Each nested class keeps a separate table for its own
		/// Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/yanzhenjie/permission/R", typeof (global::Com.Yanzhenjie.Permission.R));

		/// <summary>
		/// Class handle of the outer Java class R, hiding the class_ref inherited from
		/// Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class R's own member table, separate from those of the nested classes.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class of R, used by the base's exact-type check.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type typeof(R), as stored in the outer table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yanzhenjie.permission']/class[@name='R']/constructor[@name='R' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe R () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor received IntPtr.Zero, so a non-zero Handle means a peer is
			// already attached, and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Starts construction of a Java R object through the "()V" signature, for the runtime
			// type.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches the new object and gives its local reference to this wrapper before the
			// Java constructor runs.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction by running the no-argument Java constructor. It must come
			// after SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Wraps an existing Java R object. transfer decides whether this wrapper takes over the
		/// reference or leaves it to the caller.
		/// </summary>
		internal R (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
