// Stand-in for Java.Interop's JniPeerMembers.JniInstanceMethods: creating Java instances and virtual calls on them.
using System;
using JavaSide;

namespace Java.Interop
{
    partial class JniPeerMembers
    {
        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JavaVM.AllocObject(members.JniPeerTypeName));
            }

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JavaVM.Construct(self.PeerReference.Handle, constructorSignature, parameters);
            }

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                // The returned value is taken as a bare handle, where Java.Interop returns a new
                // local reference that the caller must dispose.
                return new JniObjectReference((IntPtr) JavaVM.CallVirtual(self.PeerReference.Handle, encodedMember, parameters));
            }

            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (int) JavaVM.CallVirtual(self.PeerReference.Handle, encodedMember, parameters);
            }

            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (bool) JavaVM.CallVirtual(self.PeerReference.Handle, encodedMember, parameters);
            }

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JavaVM.CallVirtual(self.PeerReference.Handle, encodedMember, parameters);
            }
        }
    }
}
