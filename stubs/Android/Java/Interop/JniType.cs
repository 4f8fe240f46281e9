// Stand-in for Java.Interop's JniType: a Java class, itself a Java object with a handle.
using JavaSide;

namespace Java.Interop
{
    public class JniType
    {
        public JniType(string classname)
        {
            Name = classname;
            PeerReference = new JniObjectReference(JavaVM.NewObject(this));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }
}
