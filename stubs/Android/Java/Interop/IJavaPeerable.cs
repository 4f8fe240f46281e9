// Stand-in for Java.Interop's IJavaPeerable: a managed peer and the reference to its Java object.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }
}
