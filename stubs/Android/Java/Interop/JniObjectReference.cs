// Stand-in for Java.Interop's JniObjectReference: the handle of a Java object (0 is null).
using System;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
