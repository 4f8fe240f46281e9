// Stand-in for Mono.Android's Android.Runtime.JNIEnv: handles of results and Java arrays of Java objects.
using System;
using JavaSide;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            // Hands back the peer's own handle; Mono.Android creates a new local reference to it.
            return value == null ? IntPtr.Zero : value.Handle;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            var javaArray = new object[array.Length];
            for (int i = 0; i < array.Length; i++)
                javaArray[i] = JavaVM.Resolve(ToLocalJniHandle((IJavaObject) array[i]));
            return JavaVM.NewObject(javaArray);
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var javaArray = (Array) JavaVM.Resolve(array_ptr);
            var result = Array.CreateInstance(element_type, javaArray.Length);
            for (int i = 0; i < javaArray.Length; i++)
                result.SetValue(Java.Lang.Object.GetObject(JavaVM.HandleOf(javaArray.GetValue(i)), JniHandleOwnership.DoNotTransfer, element_type), i);
            return result;
        }
    }
}
