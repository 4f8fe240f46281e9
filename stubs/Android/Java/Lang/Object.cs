// Stand-in for Mono.Android's Java.Lang.Object: a managed peer bound to a Java object by its handle.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;
using JavaSide;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        static readonly Dictionary<IntPtr, Object> peers = new Dictionary<IntPtr, Object>();

        protected Object()
        {
            SetHandle(JavaVM.NewObject(this), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        /// <summary>
        /// transfer is ignored here; Mono.Android's SetHandle uses it to decide whether to delete
        /// the incoming local reference.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            lock (peers)
                peers[value] = this;
        }

        /// <summary>
        /// Only unregisters the peer and zeroes Handle; Mono.Android also releases the Java
        /// reference.
        /// </summary>
        public void Dispose()
        {
            lock (peers)
                peers.Remove(Handle);
            Handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T) GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (peers)
                if (peers.TryGetValue(handle, out var peer))
                    return peer;
            var bound = TypeManager.GetJavaToManagedType(JavaVM.ClassNameOf(handle));
            var peerType = bound != null && type.IsAssignableFrom(bound) ? bound : type;
            return (IJavaObject) Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }
    }
}
