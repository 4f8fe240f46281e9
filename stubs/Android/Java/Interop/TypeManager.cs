// Stand-in for Mono.Android's Java.Interop.TypeManager: the managed type bound to a Java class, found by its [Register] name.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    static class TypeManager
    {
        public static Type GetJavaToManagedType(string className)
        {
            if (className == null)
                return null;
            var stubs = typeof(TypeManager).Assembly;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a == stubs || a.GetReferencedAssemblies().Any(r => r.Name == stubs.GetName().Name))
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.GetCustomAttribute<RegisterAttribute>(false)?.Name == className);
        }
    }
}
