// Stand-in for Mono.Android's Android.Runtime.IJavaObject: a managed object that stands for a Java object by its handle.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
