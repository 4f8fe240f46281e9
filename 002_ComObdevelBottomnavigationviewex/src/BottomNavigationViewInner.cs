/*
 * Makes a Java bottom-navigation view and two of its nested listener classes callable from managed
 * code through JNI. Each managed member packs its arguments into a stack array and calls the Java
 * method through the shared _members cache, using a name-plus-signature key. Object results come
 * back as local references, which GetObject wraps and takes ownership of. In the other direction,
 * each Register attribute names a static connector that lazily builds a delegate around an n_
 * method. Java uses that method to reach a managed override: it finds the peer, unwraps the
 * arguments, calls the virtual member and returns a JNI handle.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Obdevel.Bottomnavigationviewex {
	/// <summary>
	/// Binds this managed type to the Java class named in the attribute. DoNotGenerateAcw=true
	/// means the build creates no Java wrapper class for this type itself, because the Java class
	/// already exists. Managed subclasses still get their own wrapper, and that wrapper routes
	/// overridden methods back through the connector names given in each member's Register
	/// attribute.
	/// </summary>
	[global::Android.Runtime.Register ("com/obdevel/bottomnavigationviewex/BottomNavigationViewInner", DoNotGenerateAcw=true)]
	public class BottomNavigationViewInner : global::Android.Support.Design.Widget.BottomNavigationView {

		/// <summary>
		/// Constructor registration carries an empty connector string because constructors cannot
		/// be overridden, so Java never needs a callback delegate for them. The signature string
		/// (Context, AttributeSet, int) returning void is the JNI form used to look up the Java
		/// constructor.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe BottomNavigationViewInner (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero here. It is
			// non-zero only when the runtime has already attached a Java object to this instance,
			// for example when Java itself constructed the object. In that case creating a second
			// Java object would orphan the first, so the body stops.
			if (Handle != IntPtr.Zero)
				return;

			// For constructors the cache key is the bare JNI signature with no method name in
			// front, unlike the "name.signature" keys used by the methods below.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			// stackalloc keeps the argument block on the stack for the duration of the JNI call.
			// This is why the constructor is marked unsafe; nothing has to be freed afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null context is sent to Java as a null reference (IntPtr.Zero). Otherwise the
			// argument must be backed by a Java.Lang.Object, because the cast needs it to read the
			// JNI handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// IAttributeSet is an interface, so this cast succeeds only when the supplied object
			// derives from Java.Lang.Object. Any other implementation makes the cast throw before
			// Java is called.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			// Passing this.GetType() rather than the declared class lets a managed subclass be
			// created as an instance of its own Java wrapper class instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			// TransferLocalRef hands the local reference from StartCreateInstance to this object.
			// From here on, this object's Handle identifies the new Java object, which lets
			// Java-to-managed lookups find this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes Java construction with the same key and arguments. It runs only after
			// SetHandle, so any callback raised while the Java constructor runs can already
			// resolve this managed instance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Two-argument Java constructor (Context, AttributeSet). It follows the same
		/// create-only-if-no-handle sequence as the three-argument form and has no int argument.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe BottomNavigationViewInner (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The key differs from the other constructors only in its signature, which is how the
			// cache keeps the three constructor IDs apart.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Context-only Java constructor. A null context is passed to Java as a null reference;
		/// what Java does with it is decided on the Java side.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BottomNavigationViewInner (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Only one argument slot is allocated, matching the single Context in the signature.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Read-only property backed by the Java getter. It is virtual so that a managed subclass
		/// can override it, and the connector named in the Register attribute then lets Java reach
		/// that override.
		/// </summary>
		public virtual unsafe global::Android.Support.Design.Internal.BottomNavigationMenuView BottomNavigationMenuView {
			[Register ("getBottomNavigationMenuView", "()Landroid/support/design/internal/BottomNavigationMenuView;", "GetGetBottomNavigationMenuViewHandler")]
			get {
				// Method keys join the Java method name and the JNI signature with a dot. Here,
				// "getBottomNavigationMenuView" plus "()L...;" describes a call with no arguments
				// that returns an object.
				const string __id = "getBottomNavigationMenuView.()Landroid/support/design/internal/BottomNavigationMenuView;";
				// The Java call returns a local reference. GetObject wraps it as the
				// support-library menu view type and, under TransferLocalRef, takes ownership of
				// the reference, so the caller has nothing to release.
				return global::Java.Lang.Object.GetObject<global::Android.Support.Design.Internal.BottomNavigationMenuView>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The current item is read from Java on every access; the property caches nothing in
		/// managed code.
		/// </summary>
		public virtual unsafe int CurrentItem {
			[Register ("getCurrentItem", "()I", "GetGetCurrentItemHandler")]
			get {
				const string __id = "getCurrentItem.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Item count is read from Java on each access, so it reflects whatever Java reports at the
		/// moment of the call.
		/// </summary>
		public virtual unsafe int ItemCount {
			[Register ("getItemCount", "()I", "GetGetItemCountHandler")]
			get {
				const string __id = "getItemCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Returns the Java int from getItemHeight. The value is read fresh on each get and is not
		/// stored on the managed side.
		/// </summary>
		public virtual unsafe int ItemHeight {
			[Register ("getItemHeight", "()I", "GetGetItemHeightHandler")]
			get {
				const string __id = "getItemHeight.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// This property is read-only here; the listener is set through SetOnNavigationItemSelectedListener, inherited from BottomNavigationView.
		/// </summary>
		public virtual unsafe global::Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener OnNavigationItemSelectedListener {
			// The getter returns the Java-side listener as the managed listener interface.
			// GetObject picks or creates a managed wrapper for the returned reference and takes
			// ownership of that local reference.
			[Register ("getOnNavigationItemSelectedListener", "()Landroid/support/design/widget/BottomNavigationView$OnNavigationItemSelectedListener;", "GetGetOnNavigationItemSelectedListenerHandler")]
			get {
				const string __id = "getOnNavigationItemSelectedListener.()Landroid/support/design/widget/BottomNavigationView$OnNavigationItemSelectedListener;";
				return global::Java.Lang.Object.GetObject<global::Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls Java clearIconTintColor and wraps whatever object it returns as this class. All of
		/// the setter-style methods below return BottomNavigationViewInner in the same way, so
		/// calls can be chained on the returned value.
		/// </summary>
		[Register ("clearIconTintColor", "()Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetClearIconTintColorHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner ClearIconTintColor ()
		{
			const string __id = "clearIconTintColor.()Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			// The return value comes from Java rather than from managed code: the wrapper
			// corresponds to the object Java handed back, and it is not simply this managed
			// instance.
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static method, so it has no connector: Java never calls back into a managed override of
		/// a static. It takes a Context and a float and returns an int computed by Java.
		/// </summary>
		[Register ("dp2px", "(Landroid/content/Context;F)I", "")]
		public static unsafe int Dp2px (global::Android.Content.Context p0, float p1)
		{
			const string __id = "dp2px.(Landroid/content/Context;F)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// StaticMethods invokes through the class rather than through an instance. Virtual
			// dispatch and subclass checks therefore do not apply here.
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		}

		/// <summary>
		/// Passes one boolean to Java enableAnimation. The boolean travels as the JNI Z type, and
		/// the returned object is wrapped as this class.
		/// </summary>
		[Register ("enableAnimation", "(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetEnableAnimation_ZHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner EnableAnimation (bool p0)
		{
			const string __id = "enableAnimation.(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualObjectMethod compares the runtime type of this with the declaring type.
			// A managed subclass that overrides EnableAnimation is then called non-virtually on
			// the Java side, which keeps Java from dispatching back into the override endlessly.
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Marked obsolete on the managed side; callers get a compiler warning. The call itself
		/// still goes to Java enableItemShiftingMode with one boolean.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("enableItemShiftingMode", "(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetEnableItemShiftingMode_ZHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner EnableItemShiftingMode (bool p0)
		{
			const string __id = "enableItemShiftingMode.(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Single-boolean overload, marked obsolete. The (int, bool) overload below maps to a
		/// separate Java method, so the two overloads have different cache keys and connectors.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("enableShiftingMode", "(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetEnableShiftingMode_ZHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner EnableShiftingMode (bool p0)
		{
			const string __id = "enableShiftingMode.(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Overload that takes an int and then a boolean. The key ends in (IZ), so a swapped
		/// argument order would not match the Java method and the lookup would fail.
		/// </summary>
		[Register ("enableShiftingMode", "(IZ)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetEnableShiftingMode_IZHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner EnableShiftingMode (int p0, bool p1)
		{
			const string __id = "enableShiftingMode.(IZ)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Passes an int to Java and wraps the returned object as a support-library item view. The
		/// Java method decides which item view, if any, is returned for that int.
		/// </summary>
		[Register ("getBottomNavigationItemView", "(I)Landroid/support/design/internal/BottomNavigationItemView;", "GetGetBottomNavigationItemView_IHandler")]
		public virtual unsafe global::Android.Support.Design.Internal.BottomNavigationItemView GetBottomNavigationItemView (int p0)
		{
			const string __id = "getBottomNavigationItemView.(I)Landroid/support/design/internal/BottomNavigationItemView;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Android.Support.Design.Internal.BottomNavigationItemView> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the Java array of item views converted to a managed array. Each element is
		/// wrapped as BottomNavigationItemView.
		/// </summary>
		[Register ("getBottomNavigationItemViews", "()[Landroid/support/design/internal/BottomNavigationItemView;", "GetGetBottomNavigationItemViewsHandler")]
		public virtual unsafe global::Android.Support.Design.Internal.BottomNavigationItemView[] GetBottomNavigationItemViews ()
		{
			const string __id = "getBottomNavigationItemViews.()[Landroid/support/design/internal/BottomNavigationItemView;";
			// JNIEnv.GetArray reads the Java array and builds a managed array of the given element
			// type. TransferLocalRef releases the array's local reference once it has been copied.
			return (global::Android.Support.Design.Internal.BottomNavigationItemView[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Support.Design.Internal.BottomNavigationItemView));
		}

		/// <summary>
		/// Takes an int and returns the Java ImageView that getIconAt gives back, wrapped for
		/// managed use.
		/// </summary>
		[Register ("getIconAt", "(I)Landroid/widget/ImageView;", "GetGetIconAt_IHandler")]
		public virtual unsafe global::Android.Widget.ImageView GetIconAt (int p0)
		{
			const string __id = "getIconAt.(I)Landroid/widget/ImageView;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes an int and returns the TextView from Java getLargeLabelAt, wrapped as a managed
		/// TextView.
		/// </summary>
		[Register ("getLargeLabelAt", "(I)Landroid/widget/TextView;", "GetGetLargeLabelAt_IHandler")]
		public virtual unsafe global::Android.Widget.TextView GetLargeLabelAt (int p0)
		{
			const string __id = "getLargeLabelAt.(I)Landroid/widget/TextView;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns the int that Java getMenuItemPosition gives for a menu item. IMenuItem is an
		/// interface, so the argument must derive from Java.Lang.Object or the cast below throws.
		/// </summary>
		[Register ("getMenuItemPosition", "(Landroid/view/MenuItem;)I", "GetGetMenuItemPosition_Landroid_view_MenuItem_Handler")]
		public virtual unsafe int GetMenuItemPosition (global::Android.Views.IMenuItem p0)
		{
			const string __id = "getMenuItemPosition.(Landroid/view/MenuItem;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null menu item reaches Java as a null reference. The result for that case is
			// decided by the Java method.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Takes an int and returns the TextView from Java getSmallLabelAt. It follows the same
		/// wrap-and-own pattern as GetLargeLabelAt.
		/// </summary>
		[Register ("getSmallLabelAt", "(I)Landroid/widget/TextView;", "GetGetSmallLabelAt_IHandler")]
		public virtual unsafe global::Android.Widget.TextView GetSmallLabelAt (int p0)
		{
			const string __id = "getSmallLabelAt.(I)Landroid/widget/TextView;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends an int to Java setCurrentItem and returns the resulting object wrapped as this
		/// class. The CurrentItem property above reads the value through a separate Java getter.
		/// </summary>
		[Register ("setCurrentItem", "(I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetCurrentItem_IHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetCurrentItem (int p0)
		{
			const string __id = "setCurrentItem.(I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends two ints, in order, to Java setIconMarginTop. The (II) key distinguishes it from
		/// setIconsMarginTop, which takes one int.
		/// </summary>
		[Register ("setIconMarginTop", "(II)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetIconMarginTop_IIHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetIconMarginTop (int p0, int p1)
		{
			const string __id = "setIconMarginTop.(II)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// One-float overload of setIconSize. Its key differs from the two-float overload only in
		/// the signature, (F) versus (FF), which keeps their cached method IDs separate.
		/// </summary>
		[Register ("setIconSize", "(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetIconSize_FHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetIconSize (float p0)
		{
			const string __id = "setIconSize.(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Two-float overload. The arguments go across in declaration order, p0 then p1, as JNI
		/// float primitives.
		/// </summary>
		[Register ("setIconSize", "(FF)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetIconSize_FFHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetIconSize (float p0, float p1)
		{
			const string __id = "setIconSize.(FF)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends an int and then two floats. For example, SetIconSizeAt(1, 24f, 24f) fills three
		/// argument slots in that order to match the (IFF) signature.
		/// </summary>
		[Register ("setIconSizeAt", "(IFF)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetIconSizeAt_IFFHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetIconSizeAt (int p0, float p1, float p2)
		{
			const string __id = "setIconSizeAt.(IFF)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends an int and a ColorStateList. A null list is passed to Java as a null reference,
		/// and a non-null one is passed through its JNI handle.
		/// </summary>
		[Register ("setIconTintList", "(ILandroid/content/res/ColorStateList;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetIconTintList_ILandroid_content_res_ColorStateList_Handler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetIconTintList (int p0, global::Android.Content.Res.ColorStateList p1)
		{
			const string __id = "setIconTintList.(ILandroid/content/res/ColorStateList;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// ColorStateList is a concrete Java-bound class, so the cast to Java.Lang.Object
			// always succeeds for non-null values.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends one boolean to Java setIconVisibility and wraps the returned object as this class.
		/// </summary>
		[Register ("setIconVisibility", "(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetIconVisibility_ZHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetIconVisibility (bool p0)
		{
			const string __id = "setIconVisibility.(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Single-int method whose Java name ends in "Icons". The name is distinct from
		/// setIconMarginTop, and the two have separate keys and connectors.
		/// </summary>
		[Register ("setIconsMarginTop", "(I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetIconsMarginTop_IHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetIconsMarginTop (int p0)
		{
			const string __id = "setIconsMarginTop.(I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends two ints, in order, to Java setItemBackground. What they mean is decided by the
		/// Java method.
		/// </summary>
		[Register ("setItemBackground", "(II)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetItemBackground_IIHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetItemBackground (int p0, int p1)
		{
			const string __id = "setItemBackground.(II)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends an int to Java setItemHeight. The ItemHeight property reads the value back through
		/// a separate Java getter.
		/// </summary>
		[Register ("setItemHeight", "(I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetItemHeight_IHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetItemHeight (int p0)
		{
			const string __id = "setItemHeight.(I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends a float to Java setLargeTextSize and wraps the returned object as this class.
		/// </summary>
		[Register ("setLargeTextSize", "(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetLargeTextSize_FHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetLargeTextSize (float p0)
		{
			const string __id = "setLargeTextSize.(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends a float to Java setSmallTextSize. It has the same shape as SetLargeTextSize but a
		/// different key.
		/// </summary>
		[Register ("setSmallTextSize", "(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetSmallTextSize_FHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetSmallTextSize (float p0)
		{
			const string __id = "setSmallTextSize.(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends a float to Java setTextSize and returns the wrapped result.
		/// </summary>
		[Register ("setTextSize", "(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetTextSize_FHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetTextSize (float p0)
		{
			const string __id = "setTextSize.(F)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends an int and a ColorStateList to Java setTextTintList. A null list becomes a Java
		/// null, as in SetIconTintList.
		/// </summary>
		[Register ("setTextTintList", "(ILandroid/content/res/ColorStateList;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetTextTintList_ILandroid_content_res_ColorStateList_Handler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetTextTintList (int p0, global::Android.Content.Res.ColorStateList p1)
		{
			const string __id = "setTextTintList.(ILandroid/content/res/ColorStateList;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends one boolean to Java setTextVisibility and wraps the returned object as this class.
		/// </summary>
		[Register ("setTextVisibility", "(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetTextVisibility_ZHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetTextVisibility (bool p0)
		{
			const string __id = "setTextVisibility.(Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends a Typeface to Java. A null Typeface is passed as a Java null reference instead of
		/// throwing on the managed side.
		/// </summary>
		[Register ("setTypeface", "(Landroid/graphics/Typeface;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetTypeface_Landroid_graphics_Typeface_Handler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetTypeface (global::Android.Graphics.Typeface p0)
		{
			const string __id = "setTypeface.(Landroid/graphics/Typeface;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Typeface-plus-int overload. The int follows the Typeface, matching the
		/// (Landroid/graphics/Typeface;I) signature.
		/// </summary>
		[Register ("setTypeface", "(Landroid/graphics/Typeface;I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetTypeface_Landroid_graphics_Typeface_IHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetTypeface (global::Android.Graphics.Typeface p0, int p1)
		{
			const string __id = "setTypeface.(Landroid/graphics/Typeface;I)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends a ViewPager to Java setupWithViewPager. A null pager becomes a Java null; how Java
		/// handles it is up to the Java method.
		/// </summary>
		[Register ("setupWithViewPager", "(Landroid/support/v4/view/ViewPager;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetupWithViewPager_Landroid_support_v4_view_ViewPager_Handler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetupWithViewPager (global::Android.Support.V4.View.ViewPager p0)
		{
			const string __id = "setupWithViewPager.(Landroid/support/v4/view/ViewPager;)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Overload with an extra boolean after the ViewPager. Because its key and connector differ
		/// from the one-argument form, a subclass must override each overload separately.
		/// </summary>
		[Register ("setupWithViewPager", "(Landroid/support/v4/view/ViewPager;Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;", "GetSetupWithViewPager_Landroid_support_v4_view_ViewPager_ZHandler")]
		public virtual unsafe global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner SetupWithViewPager (global::Android.Support.V4.View.ViewPager p0, bool p1)
		{
			const string __id = "setupWithViewPager.(Landroid/support/v4/view/ViewPager;Z)Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			return global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Exposes the JNI class reference cached by _members so that other managed code in this
		/// assembly can use the Java class handle directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's JNI class handle. The runtime compares it with an
		/// instance's actual class to decide whether a call should go virtual or non-virtual.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. An instance whose runtime type differs from this
		/// type is a managed subclass, so calls into Java are made non-virtually.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one. The runtime uses it, for example
		/// from GetObject, when a Java reference has no managed peer yet. The transfer value
		/// decides whether this object takes ownership of the reference.
		/// </summary>
		protected BottomNavigationViewInner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate for getBottomNavigationMenuView. It starts as null and is
		/// filled the first time the connector below is asked for it.
		/// </summary>
		static Delegate cb_getBottomNavigationMenuView;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the property's Register attribute. Suppressing warning 0169 keeps the
		/// build quiet about members that are reached only by name through that attribute, never by
		/// direct code.
		/// </summary>
		static Delegate GetGetBottomNavigationMenuViewHandler ()
		{
			// Builds the delegate once and reuses it afterwards. If two threads get here together,
			// each may create a delegate; both wrap the same n_ method and the last assignment is
			// kept.
			if (cb_getBottomNavigationMenuView == null)
				cb_getBottomNavigationMenuView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBottomNavigationMenuView);
			return cb_getBottomNavigationMenuView;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides BottomNavigationMenuView. It
		/// receives the JNI environment and the Java this, both as raw pointers.
		/// </summary>
		static IntPtr n_GetBottomNavigationMenuView (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns the this reference during the call. GetObject
			// returns the existing managed peer for that reference, or creates a wrapper for it.
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual property, so a subclass override runs. ToLocalJniHandle turns the
			// managed result into a new local reference that Java receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.BottomNavigationMenuView);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getCurrentItem callback, created on first request by the
		/// connector below.
		/// </summary>
		static Delegate cb_getCurrentItem;
#pragma warning disable 0169
		static Delegate GetGetCurrentItemHandler ()
		{
			if (cb_getCurrentItem == null)
				cb_getCurrentItem = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentItem);
			return cb_getCurrentItem;
		}

		/// <summary>
		/// Returns the int from the possibly overridden CurrentItem directly. Because ints are JNI
		/// primitives, no handle conversion is needed.
		/// </summary>
		static int n_GetCurrentItem (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentItem;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getItemCount callback, built lazily like the others.
		/// </summary>
		static Delegate cb_getItemCount;
#pragma warning disable 0169
		static Delegate GetGetItemCountHandler ()
		{
			if (cb_getItemCount == null)
				cb_getItemCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetItemCount);
			return cb_getItemCount;
		}

		/// <summary>
		/// Finds the managed peer and returns its ItemCount. When a subclass overrides the
		/// property, Java sees the overriding value.
		/// </summary>
		static int n_GetItemCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ItemCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getItemHeight callback.
		/// </summary>
		static Delegate cb_getItemHeight;
#pragma warning disable 0169
		static Delegate GetGetItemHeightHandler ()
		{
			if (cb_getItemHeight == null)
				cb_getItemHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetItemHeight);
			return cb_getItemHeight;
		}

		/// <summary>
		/// Java-side entry for ItemHeight. It returns the int from the managed property without any
		/// conversion.
		/// </summary>
		static int n_GetItemHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ItemHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getter of the navigation-item-selected listener.
		/// </summary>
		static Delegate cb_getOnNavigationItemSelectedListener;
#pragma warning disable 0169
		static Delegate GetGetOnNavigationItemSelectedListenerHandler ()
		{
			if (cb_getOnNavigationItemSelectedListener == null)
				cb_getOnNavigationItemSelectedListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnNavigationItemSelectedListener);
			return cb_getOnNavigationItemSelectedListener;
		}

		/// <summary>
		/// Returns the managed listener as a new local JNI handle. The listener object must have a
		/// Java handle for Java to receive it.
		/// </summary>
		static IntPtr n_GetOnNavigationItemSelectedListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnNavigationItemSelectedListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the clearIconTintColor callback.
		/// </summary>
		static Delegate cb_clearIconTintColor;
#pragma warning disable 0169
		static Delegate GetClearIconTintColorHandler ()
		{
			if (cb_clearIconTintColor == null)
				cb_clearIconTintColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearIconTintColor);
			return cb_clearIconTintColor;
		}

		/// <summary>
		/// Calls the possibly overridden ClearIconTintColor and converts the returned wrapper into
		/// a local reference for Java.
		/// </summary>
		static IntPtr n_ClearIconTintColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ClearIconTintColor ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the enableAnimation(boolean) callback. The _Z suffix mirrors the
		/// boolean in the JNI signature.
		/// </summary>
		static Delegate cb_enableAnimation_Z;
#pragma warning disable 0169
		static Delegate GetEnableAnimation_ZHandler ()
		{
			if (cb_enableAnimation_Z == null)
				cb_enableAnimation_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableAnimation_Z);
			return cb_enableAnimation_Z;
		}

		/// <summary>
		/// Receives the boolean already converted from JNI and passes it unchanged to the virtual
		/// EnableAnimation.
		/// </summary>
		static IntPtr n_EnableAnimation_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EnableAnimation (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the obsolete enableItemShiftingMode callback.
		/// </summary>
		static Delegate cb_enableItemShiftingMode_Z;
#pragma warning disable 0169
		/// <summary>
		/// Marked obsolete so that its use of the obsolete EnableItemShiftingMode does not itself
		/// raise a warning.
		/// </summary>
		[Obsolete]
		static Delegate GetEnableItemShiftingMode_ZHandler ()
		{
			if (cb_enableItemShiftingMode_Z == null)
				cb_enableItemShiftingMode_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableItemShiftingMode_Z);
			return cb_enableItemShiftingMode_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the obsolete virtual method. This keeps managed overrides
		/// reachable from Java even though managed callers are warned.
		/// </summary>
		[Obsolete]
		static IntPtr n_EnableItemShiftingMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EnableItemShiftingMode (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the single-boolean enableShiftingMode callback. It is kept apart
		/// from the (int, boolean) overload's delegate.
		/// </summary>
		static Delegate cb_enableShiftingMode_Z;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetEnableShiftingMode_ZHandler ()
		{
			if (cb_enableShiftingMode_Z == null)
				cb_enableShiftingMode_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableShiftingMode_Z);
			return cb_enableShiftingMode_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the obsolete one-argument EnableShiftingMode and converts the
		/// result to a local reference.
		/// </summary>
		[Obsolete]
		static IntPtr n_EnableShiftingMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EnableShiftingMode (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the (int, boolean) enableShiftingMode overload. The _IZ suffix
		/// follows the JNI signature letters.
		/// </summary>
		static Delegate cb_enableShiftingMode_IZ;
#pragma warning disable 0169
		static Delegate GetEnableShiftingMode_IZHandler ()
		{
			if (cb_enableShiftingMode_IZ == null)
				cb_enableShiftingMode_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, IntPtr>) n_EnableShiftingMode_IZ);
			return cb_enableShiftingMode_IZ;
		}

		/// <summary>
		/// Forwards both primitives, in order, to the two-argument overload, so that an override of
		/// that exact overload runs.
		/// </summary>
		static IntPtr n_EnableShiftingMode_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EnableShiftingMode (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getBottomNavigationItemView(int) callback.
		/// </summary>
		static Delegate cb_getBottomNavigationItemView_I;
#pragma warning disable 0169
		static Delegate GetGetBottomNavigationItemView_IHandler ()
		{
			if (cb_getBottomNavigationItemView_I == null)
				cb_getBottomNavigationItemView_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetBottomNavigationItemView_I);
			return cb_getBottomNavigationItemView_I;
		}

		/// <summary>
		/// Passes the int to the virtual GetBottomNavigationItemView and returns its result as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetBottomNavigationItemView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetBottomNavigationItemView (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the array-returning getBottomNavigationItemViews callback.
		/// </summary>
		static Delegate cb_getBottomNavigationItemViews;
#pragma warning disable 0169
		static Delegate GetGetBottomNavigationItemViewsHandler ()
		{
			if (cb_getBottomNavigationItemViews == null)
				cb_getBottomNavigationItemViews = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBottomNavigationItemViews);
			return cb_getBottomNavigationItemViews;
		}

		static IntPtr n_GetBottomNavigationItemViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed array has to become a Java array before Java can use it. JNIEnv.NewArray
			// builds one from the managed elements and returns its handle.
			return JNIEnv.NewArray (__this.GetBottomNavigationItemViews ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getIconAt(int) callback.
		/// </summary>
		static Delegate cb_getIconAt_I;
#pragma warning disable 0169
		static Delegate GetGetIconAt_IHandler ()
		{
			if (cb_getIconAt_I == null)
				cb_getIconAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetIconAt_I);
			return cb_getIconAt_I;
		}

		/// <summary>
		/// Forwards the int to GetIconAt and hands the ImageView back as a local reference.
		/// </summary>
		static IntPtr n_GetIconAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetIconAt (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getLargeLabelAt(int) callback.
		/// </summary>
		static Delegate cb_getLargeLabelAt_I;
#pragma warning disable 0169
		static Delegate GetGetLargeLabelAt_IHandler ()
		{
			if (cb_getLargeLabelAt_I == null)
				cb_getLargeLabelAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetLargeLabelAt_I);
			return cb_getLargeLabelAt_I;
		}

		/// <summary>
		/// Forwards the int to GetLargeLabelAt and returns the TextView handle.
		/// </summary>
		static IntPtr n_GetLargeLabelAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetLargeLabelAt (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getMenuItemPosition(MenuItem). The long name encodes the Java
		/// parameter type, which keeps it unique.
		/// </summary>
		static Delegate cb_getMenuItemPosition_Landroid_view_MenuItem_;
#pragma warning disable 0169
		static Delegate GetGetMenuItemPosition_Landroid_view_MenuItem_Handler ()
		{
			if (cb_getMenuItemPosition_Landroid_view_MenuItem_ == null)
				cb_getMenuItemPosition_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetMenuItemPosition_Landroid_view_MenuItem_);
			return cb_getMenuItemPosition_Landroid_view_MenuItem_;
		}

		/// <summary>
		/// Two raw pointers arrive: the Java this and the MenuItem argument. Both are unwrapped
		/// before the managed method is called.
		/// </summary>
		static int n_GetMenuItemPosition_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The menu item is wrapped without taking ownership, because the reference still
			// belongs to the Java caller.
			global::Android.Views.IMenuItem p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetMenuItemPosition (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getSmallLabelAt(int) callback.
		/// </summary>
		static Delegate cb_getSmallLabelAt_I;
#pragma warning disable 0169
		static Delegate GetGetSmallLabelAt_IHandler ()
		{
			if (cb_getSmallLabelAt_I == null)
				cb_getSmallLabelAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetSmallLabelAt_I);
			return cb_getSmallLabelAt_I;
		}

		/// <summary>
		/// Forwards the int to GetSmallLabelAt and returns the TextView handle.
		/// </summary>
		static IntPtr n_GetSmallLabelAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSmallLabelAt (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setCurrentItem(int) callback.
		/// </summary>
		static Delegate cb_setCurrentItem_I;
#pragma warning disable 0169
		static Delegate GetSetCurrentItem_IHandler ()
		{
			if (cb_setCurrentItem_I == null)
				cb_setCurrentItem_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetCurrentItem_I);
			return cb_setCurrentItem_I;
		}

		/// <summary>
		/// Passes the int to the virtual SetCurrentItem and returns its result to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_SetCurrentItem_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCurrentItem (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setIconMarginTop(int, int).
		/// </summary>
		static Delegate cb_setIconMarginTop_II;
#pragma warning disable 0169
		static Delegate GetSetIconMarginTop_IIHandler ()
		{
			if (cb_setIconMarginTop_II == null)
				cb_setIconMarginTop_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetIconMarginTop_II);
			return cb_setIconMarginTop_II;
		}

		/// <summary>
		/// Forwards both ints, in the order received, to SetIconMarginTop.
		/// </summary>
		static IntPtr n_SetIconMarginTop_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIconMarginTop (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the one-float setIconSize overload. The _F and _FF suffixes keep the
		/// two overloads' caches apart.
		/// </summary>
		static Delegate cb_setIconSize_F;
#pragma warning disable 0169
		static Delegate GetSetIconSize_FHandler ()
		{
			if (cb_setIconSize_F == null)
				cb_setIconSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetIconSize_F);
			return cb_setIconSize_F;
		}

		/// <summary>
		/// Calls the one-float SetIconSize, so only an override of that overload is reached from
		/// here.
		/// </summary>
		static IntPtr n_SetIconSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIconSize (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the two-float setIconSize overload.
		/// </summary>
		static Delegate cb_setIconSize_FF;
#pragma warning disable 0169
		static Delegate GetSetIconSize_FFHandler ()
		{
			if (cb_setIconSize_FF == null)
				cb_setIconSize_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, IntPtr>) n_SetIconSize_FF);
			return cb_setIconSize_FF;
		}

		/// <summary>
		/// Forwards both floats to the two-argument SetIconSize and returns its result.
		/// </summary>
		static IntPtr n_SetIconSize_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIconSize (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setIconSizeAt(int, float, float).
		/// </summary>
		static Delegate cb_setIconSizeAt_IFF;
#pragma warning disable 0169
		static Delegate GetSetIconSizeAt_IFFHandler ()
		{
			if (cb_setIconSizeAt_IFF == null)
				cb_setIconSizeAt_IFF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float, float, IntPtr>) n_SetIconSizeAt_IFF);
			return cb_setIconSizeAt_IFF;
		}

		/// <summary>
		/// Receives the int and two floats as primitives and passes them through in order, for
		/// example (1, 24f, 24f), to the managed method.
		/// </summary>
		static IntPtr n_SetIconSizeAt_IFF (IntPtr jnienv, IntPtr native__this, int p0, float p1, float p2)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIconSizeAt (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setIconTintList(int, ColorStateList).
		/// </summary>
		static Delegate cb_setIconTintList_ILandroid_content_res_ColorStateList_;
#pragma warning disable 0169
		static Delegate GetSetIconTintList_ILandroid_content_res_ColorStateList_Handler ()
		{
			if (cb_setIconTintList_ILandroid_content_res_ColorStateList_ == null)
				cb_setIconTintList_ILandroid_content_res_ColorStateList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_SetIconTintList_ILandroid_content_res_ColorStateList_);
			return cb_setIconTintList_ILandroid_content_res_ColorStateList_;
		}

		/// <summary>
		/// The ColorStateList arrives as a raw handle after the int and is unwrapped next.
		/// </summary>
		static IntPtr n_SetIconTintList_ILandroid_content_res_ColorStateList_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapping without ownership leaves the reference with Java. The managed wrapper must
			// not outlive the call unless it holds its own reference.
			global::Android.Content.Res.ColorStateList p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Res.ColorStateList> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIconTintList (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setIconVisibility(boolean).
		/// </summary>
		static Delegate cb_setIconVisibility_Z;
#pragma warning disable 0169
		static Delegate GetSetIconVisibility_ZHandler ()
		{
			if (cb_setIconVisibility_Z == null)
				cb_setIconVisibility_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetIconVisibility_Z);
			return cb_setIconVisibility_Z;
		}

		/// <summary>
		/// Forwards the boolean to SetIconVisibility and converts the result for Java.
		/// </summary>
		static IntPtr n_SetIconVisibility_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIconVisibility (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setIconsMarginTop(int), separate from setIconMarginTop(int, int).
		/// </summary>
		static Delegate cb_setIconsMarginTop_I;
#pragma warning disable 0169
		static Delegate GetSetIconsMarginTop_IHandler ()
		{
			if (cb_setIconsMarginTop_I == null)
				cb_setIconsMarginTop_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIconsMarginTop_I);
			return cb_setIconsMarginTop_I;
		}

		/// <summary>
		/// Forwards the single int to SetIconsMarginTop.
		/// </summary>
		static IntPtr n_SetIconsMarginTop_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIconsMarginTop (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setItemBackground(int, int).
		/// </summary>
		static Delegate cb_setItemBackground_II;
#pragma warning disable 0169
		static Delegate GetSetItemBackground_IIHandler ()
		{
			if (cb_setItemBackground_II == null)
				cb_setItemBackground_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetItemBackground_II);
			return cb_setItemBackground_II;
		}

		/// <summary>
		/// Passes both ints, in order, to SetItemBackground.
		/// </summary>
		static IntPtr n_SetItemBackground_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetItemBackground (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setItemHeight(int).
		/// </summary>
		static Delegate cb_setItemHeight_I;
#pragma warning disable 0169
		static Delegate GetSetItemHeight_IHandler ()
		{
			if (cb_setItemHeight_I == null)
				cb_setItemHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetItemHeight_I);
			return cb_setItemHeight_I;
		}

		/// <summary>
		/// Forwards the int to SetItemHeight and returns its result as a local reference.
		/// </summary>
		static IntPtr n_SetItemHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetItemHeight (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setLargeTextSize(float).
		/// </summary>
		static Delegate cb_setLargeTextSize_F;
#pragma warning disable 0169
		static Delegate GetSetLargeTextSize_FHandler ()
		{
			if (cb_setLargeTextSize_F == null)
				cb_setLargeTextSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetLargeTextSize_F);
			return cb_setLargeTextSize_F;
		}

		/// <summary>
		/// Forwards the float to SetLargeTextSize.
		/// </summary>
		static IntPtr n_SetLargeTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLargeTextSize (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setSmallTextSize(float).
		/// </summary>
		static Delegate cb_setSmallTextSize_F;
#pragma warning disable 0169
		static Delegate GetSetSmallTextSize_FHandler ()
		{
			if (cb_setSmallTextSize_F == null)
				cb_setSmallTextSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetSmallTextSize_F);
			return cb_setSmallTextSize_F;
		}

		/// <summary>
		/// Forwards the float to SetSmallTextSize.
		/// </summary>
		static IntPtr n_SetSmallTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSmallTextSize (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setTextSize(float).
		/// </summary>
		static Delegate cb_setTextSize_F;
#pragma warning disable 0169
		static Delegate GetSetTextSize_FHandler ()
		{
			if (cb_setTextSize_F == null)
				cb_setTextSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetTextSize_F);
			return cb_setTextSize_F;
		}

		/// <summary>
		/// Forwards the float to SetTextSize and returns the converted result.
		/// </summary>
		static IntPtr n_SetTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTextSize (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setTextTintList(int, ColorStateList).
		/// </summary>
		static Delegate cb_setTextTintList_ILandroid_content_res_ColorStateList_;
#pragma warning disable 0169
		static Delegate GetSetTextTintList_ILandroid_content_res_ColorStateList_Handler ()
		{
			if (cb_setTextTintList_ILandroid_content_res_ColorStateList_ == null)
				cb_setTextTintList_ILandroid_content_res_ColorStateList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_SetTextTintList_ILandroid_content_res_ColorStateList_);
			return cb_setTextTintList_ILandroid_content_res_ColorStateList_;
		}

		/// <summary>
		/// Receives the int and the raw ColorStateList handle. It unwraps the list without
		/// ownership, as n_SetIconTintList does.
		/// </summary>
		static IntPtr n_SetTextTintList_ILandroid_content_res_ColorStateList_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Res.ColorStateList p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Res.ColorStateList> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTextTintList (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setTextVisibility(boolean).
		/// </summary>
		static Delegate cb_setTextVisibility_Z;
#pragma warning disable 0169
		static Delegate GetSetTextVisibility_ZHandler ()
		{
			if (cb_setTextVisibility_Z == null)
				cb_setTextVisibility_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetTextVisibility_Z);
			return cb_setTextVisibility_Z;
		}

		/// <summary>
		/// Forwards the boolean to SetTextVisibility.
		/// </summary>
		static IntPtr n_SetTextVisibility_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTextVisibility (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the one-argument setTypeface callback.
		/// </summary>
		static Delegate cb_setTypeface_Landroid_graphics_Typeface_;
#pragma warning disable 0169
		static Delegate GetSetTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setTypeface_Landroid_graphics_Typeface_ == null)
				cb_setTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTypeface_Landroid_graphics_Typeface_);
			return cb_setTypeface_Landroid_graphics_Typeface_;
		}

		/// <summary>
		/// Unwraps the Typeface handle without ownership before calling the managed method. A null
		/// handle reaches the managed method as null.
		/// </summary>
		static IntPtr n_SetTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTypeface (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the (Typeface, int) setTypeface overload.
		/// </summary>
		static Delegate cb_setTypeface_Landroid_graphics_Typeface_I;
#pragma warning disable 0169
		static Delegate GetSetTypeface_Landroid_graphics_Typeface_IHandler ()
		{
			if (cb_setTypeface_Landroid_graphics_Typeface_I == null)
				cb_setTypeface_Landroid_graphics_Typeface_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetTypeface_Landroid_graphics_Typeface_I);
			return cb_setTypeface_Landroid_graphics_Typeface_I;
		}

		/// <summary>
		/// Unwraps the Typeface, then passes it with the int to the two-argument SetTypeface.
		/// </summary>
		static IntPtr n_SetTypeface_Landroid_graphics_Typeface_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTypeface (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the one-argument setupWithViewPager callback.
		/// </summary>
		static Delegate cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_;
#pragma warning disable 0169
		static Delegate GetSetupWithViewPager_Landroid_support_v4_view_ViewPager_Handler ()
		{
			if (cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_ == null)
				cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetupWithViewPager_Landroid_support_v4_view_ViewPager_);
			return cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_;
		}

		/// <summary>
		/// Unwraps the ViewPager handle without ownership and calls the one-argument
		/// SetupWithViewPager.
		/// </summary>
		static IntPtr n_SetupWithViewPager_Landroid_support_v4_view_ViewPager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Support.V4.View.ViewPager p0 = global::Java.Lang.Object.GetObject<global::Android.Support.V4.View.ViewPager> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetupWithViewPager (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the (ViewPager, boolean) setupWithViewPager overload.
		/// </summary>
		static Delegate cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_Z;
#pragma warning disable 0169
		static Delegate GetSetupWithViewPager_Landroid_support_v4_view_ViewPager_ZHandler ()
		{
			if (cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_Z == null)
				cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_SetupWithViewPager_Landroid_support_v4_view_ViewPager_Z);
			return cb_setupWithViewPager_Landroid_support_v4_view_ViewPager_Z;
		}

		/// <summary>
		/// Unwraps the ViewPager and forwards it with the boolean to the two-argument overload.
		/// </summary>
		static IntPtr n_SetupWithViewPager_Landroid_support_v4_view_ViewPager_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Support.V4.View.ViewPager p0 = global::Java.Lang.Object.GetObject<global::Android.Support.V4.View.ViewPager> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetupWithViewPager (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Single per-class cache of the JNI class reference and the method IDs, keyed by the __id
		/// strings used above. It is static, so every instance shares the lookups, and its managed
		/// type is the basis of the virtual-versus-non-virtual check.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/obdevel/bottomnavigationviewex/BottomNavigationViewInner", typeof (BottomNavigationViewInner));

		/// <summary>
		/// Routes member lookups made through the base class to this class's cache, so that Java
		/// methods resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Nested listener type bound to a Java inner class. It implements the
		/// navigation-item-selected listener interface so that it can be passed wherever that
		/// interface is expected.
		/// </summary>
		[Register ("com/obdevel/bottomnavigationviewex/BottomNavigationViewInner$MyOnNavigationItemSelectedListener", DoNotGenerateAcw=true)]
		public class MyOnNavigationItemSelectedListener : global::Java.Lang.Object, global::Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener {

			/// <summary>
			/// Cached delegate for the onNavigationItemSelected callback, built the first time its
			/// connector is asked for it.
			/// </summary>
			static Delegate cb_onNavigationItemSelected_Landroid_view_MenuItem_;
#pragma warning disable 0169
			static Delegate GetOnNavigationItemSelected_Landroid_view_MenuItem_Handler ()
			{
				if (cb_onNavigationItemSelected_Landroid_view_MenuItem_ == null)
					cb_onNavigationItemSelected_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnNavigationItemSelected_Landroid_view_MenuItem_);
				return cb_onNavigationItemSelected_Landroid_view_MenuItem_;
			}

			/// <summary>
			/// Entry point Java calls for onNavigationItemSelected on a managed subclass of this
			/// listener. Its boolean result goes straight back to Java.
			/// </summary>
			static bool n_OnNavigationItemSelected_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.MyOnNavigationItemSelectedListener __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.MyOnNavigationItemSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.IMenuItem p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.OnNavigationItemSelected (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for this listener's own setOnNavigationItemSelectedListener method.
			/// </summary>
			static Delegate cb_setOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_;
#pragma warning disable 0169
			static Delegate GetSetOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_Handler ()
			{
				if (cb_setOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_ == null)
					cb_setOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_);
				return cb_setOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_;
			}

			/// <summary>
			/// Unwraps both the listener's this and the listener argument without ownership, then
			/// calls the virtual setter. Nothing is returned because the Java method returns void.
			/// </summary>
			static void n_SetOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.MyOnNavigationItemSelectedListener __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.MyOnNavigationItemSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener p0 = global::Java.Lang.Object.GetObject<global::Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetOnNavigationItemSelectedListener (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Separate member cache for the nested Java class. Its keys resolve against that
			/// class, not against the outer view.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/obdevel/bottomnavigationviewex/BottomNavigationViewInner$MyOnNavigationItemSelectedListener", typeof (BottomNavigationViewInner.MyOnNavigationItemSelectedListener));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle of the nested listener class, read from its own cache.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Reports the nested class's handle so the runtime can detect managed subclasses of
			/// the listener.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java listener object. This type has no public constructor, so
			/// managed code obtains instances through the runtime wrapping Java references.
			/// </summary>
			protected MyOnNavigationItemSelectedListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Calls Java onNavigationItemSelected with the menu item and returns its boolean. A
			/// null item is passed as a Java null reference.
			/// </summary>
			[Register ("onNavigationItemSelected", "(Landroid/view/MenuItem;)Z", "GetOnNavigationItemSelected_Landroid_view_MenuItem_Handler")]
			public virtual unsafe bool OnNavigationItemSelected (global::Android.Views.IMenuItem p0)
			{
				const string __id = "onNavigationItemSelected.(Landroid/view/MenuItem;)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			}

			/// <summary>
			/// Passes another listener to this listener's Java setter. A void JNI call is used
			/// because the signature ends in V.
			/// </summary>
			[Register ("setOnNavigationItemSelectedListener", "(Landroid/support/design/widget/BottomNavigationView$OnNavigationItemSelectedListener;)V", "GetSetOnNavigationItemSelectedListener_Landroid_support_design_widget_BottomNavigationView_OnNavigationItemSelectedListener_Handler")]
			public virtual unsafe void SetOnNavigationItemSelectedListener (global::Android.Support.Design.Widget.BottomNavigationView.IOnNavigationItemSelectedListener p0)
			{
				const string __id = "setOnNavigationItemSelectedListener.(Landroid/support/design/widget/BottomNavigationView$OnNavigationItemSelectedListener;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

		}

		/// <summary>
		/// Nested Java page-change listener. It implements the ViewPager listener interface and is
		/// constructed from an outer view instance.
		/// </summary>
		[Register ("com/obdevel/bottomnavigationviewex/BottomNavigationViewInner$BottomNavigationViewExOnPageChangeListener", DoNotGenerateAcw=true)]
		public class BottomNavigationViewExOnPageChangeListener : global::Java.Lang.Object, global::Android.Support.V4.View.ViewPager.IOnPageChangeListener {

			/// <summary>
			/// Cached delegate for the onPageScrollStateChanged(int) callback.
			/// </summary>
			static Delegate cb_onPageScrollStateChanged_I;
#pragma warning disable 0169
			static Delegate GetOnPageScrollStateChanged_IHandler ()
			{
				if (cb_onPageScrollStateChanged_I == null)
					cb_onPageScrollStateChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPageScrollStateChanged_I);
				return cb_onPageScrollStateChanged_I;
			}

			/// <summary>
			/// Finds the managed listener and forwards the int. The delegate is an Action because
			/// nothing is returned.
			/// </summary>
			static void n_OnPageScrollStateChanged_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnPageScrollStateChanged (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onPageScrolled, whose arguments are an int, a float and an int.
			/// </summary>
			static Delegate cb_onPageScrolled_IFI;
#pragma warning disable 0169
			static Delegate GetOnPageScrolled_IFIHandler ()
			{
				if (cb_onPageScrolled_IFI == null)
					cb_onPageScrolled_IFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float, int>) n_OnPageScrolled_IFI);
				return cb_onPageScrolled_IFI;
			}

			/// <summary>
			/// Forwards all three primitives, in the order Java sent them, to the virtual
			/// OnPageScrolled.
			/// </summary>
			static void n_OnPageScrolled_IFI (IntPtr jnienv, IntPtr native__this, int p0, float p1, int p2)
			{
				global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnPageScrolled (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the onPageSelected(int) callback.
			/// </summary>
			static Delegate cb_onPageSelected_I;
#pragma warning disable 0169
			static Delegate GetOnPageSelected_IHandler ()
			{
				if (cb_onPageSelected_I == null)
					cb_onPageSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPageSelected_I);
				return cb_onPageSelected_I;
			}

			/// <summary>
			/// Forwards the int to OnPageSelected on the managed peer.
			/// </summary>
			static void n_OnPageSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnPageSelected (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Member cache for the nested page-change listener's Java class. It keys constructors
			/// and methods separately from the outer view.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/obdevel/bottomnavigationviewex/BottomNavigationViewInner$BottomNavigationViewExOnPageChangeListener", typeof (BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle of the nested page-change listener class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Class handle used by the runtime to tell this exact type from its managed
			/// subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java page-change listener. The transfer value decides whether this
			/// wrapper takes ownership of the reference.
			/// </summary>
			protected BottomNavigationViewExOnPageChangeListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates the Java listener for a given view. The view is passed as the constructor's
			/// only argument, and a null view becomes a Java null.
			/// </summary>
			[Register (".ctor", "(Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;)V", "")]
			public unsafe BottomNavigationViewExOnPageChangeListener (global::Com.Obdevel.Bottomnavigationviewex.BottomNavigationViewInner p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already attached, for the same reason as the
				// outer class's constructors.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Lcom/obdevel/bottomnavigationviewex/BottomNavigationViewInner;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Sends the int to Java onPageScrollStateChanged. It returns nothing, so a void JNI
			/// invoke is used.
			/// </summary>
			[Register ("onPageScrollStateChanged", "(I)V", "GetOnPageScrollStateChanged_IHandler")]
			public virtual unsafe void OnPageScrollStateChanged (int p0)
			{
				const string __id = "onPageScrollStateChanged.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Sends an int, a float and an int, in that order, to Java onPageScrolled. Three stack
			/// slots match the (IFI) signature.
			/// </summary>
			[Register ("onPageScrolled", "(IFI)V", "GetOnPageScrolled_IFIHandler")]
			public virtual unsafe void OnPageScrolled (int p0, float p1, int p2)
			{
				const string __id = "onPageScrolled.(IFI)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// Sends the int to Java onPageSelected. A managed subclass that overrides this method
			/// is called non-virtually on the Java side, which prevents recursion.
			/// </summary>
			[Register ("onPageSelected", "(I)V", "GetOnPageSelected_IHandler")]
			public virtual unsafe void OnPageSelected (int p0)
			{
				const string __id = "onPageSelected.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

		}

	}
}
