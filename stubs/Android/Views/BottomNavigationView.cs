// Stand-in for the support library's Android.Support.Design.Widget.BottomNavigationView: the managed peer of a bar; its menu and selection listener are the Java object's, reached through JNI.
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Android.Support.Design.Widget
{
    /// <summary>
    /// The support library's class is a FrameLayout holding its menu view; this stub is only a
    /// Java.Lang.Object, with no children.
    /// </summary>
    public class BottomNavigationView : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("android/support/design/widget/BottomNavigationView", typeof(BottomNavigationView));

        protected BottomNavigationView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public unsafe IMenu Menu => GetObject<IMenu>(_members.InstanceMethods.InvokeVirtualObjectMethod("getMenu.()Landroid/view/Menu;", this, null).Handle, JniHandleOwnership.TransferLocalRef);

        public unsafe void SetOnNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(JNIEnv.ToLocalJniHandle(listener));
            _members.InstanceMethods.InvokeVirtualVoidMethod("setOnNavigationItemSelectedListener.(Landroid/support/design/widget/BottomNavigationView$OnNavigationItemSelectedListener;)V", this, args);
        }

        public interface IOnNavigationItemSelectedListener : IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem item);
        }
    }
}
