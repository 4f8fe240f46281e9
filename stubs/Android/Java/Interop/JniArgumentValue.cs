// Stand-in for Java.Interop's JniArgumentValue: one JNI argument, an untagged union read by the callee's signature.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value)
        {
            z = value;
        }

        public JniArgumentValue(int value)
        {
            i = value;
        }

        public JniArgumentValue(float value)
        {
            f = value;
        }

        public JniArgumentValue(IntPtr value)
        {
            l = value;
        }
    }
}
