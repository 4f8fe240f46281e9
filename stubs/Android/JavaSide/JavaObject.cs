// Stand-in for java.lang.Object on the Java side, as the base of the replaced classes that implement a host stand-in's listener interface (which asks for a Handle: the object's handle in the VM).
using System;
using Android.Runtime;

namespace JavaSide
{
    abstract class JavaObject : IJavaObject
    {
        public IntPtr Handle => JavaVM.HandleOf(this);

        public void Dispose()
        {
        }
    }
}
