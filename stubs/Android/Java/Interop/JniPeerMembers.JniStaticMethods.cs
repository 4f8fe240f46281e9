// Stand-in for Java.Interop's JniPeerMembers.JniStaticMethods: static calls on the bound Java class.
using JavaSide;

namespace Java.Interop
{
    partial class JniPeerMembers
    {
        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
            {
                // Dispatches through JavaVM by class name; Java.Interop looks up and calls a JNI
                // static method ID.
                return (int) JavaVM.CallStatic(members.JniPeerTypeName, encodedMember, parameters);
            }
        }
    }
}
