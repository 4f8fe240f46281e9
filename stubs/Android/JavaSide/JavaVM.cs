// Stand-in for the Java VM behind JNI: a handle per Java object, and calls dispatched by name and JNI signature to the Java classes replaced here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Java.Interop;

namespace JavaSide
{
    static unsafe class JavaVM
    {
        /// <summary>
        /// Knows only these three classes: any other name throws in CallStatic and AllocObject and
        /// gives null from ClassNameOf, where a real VM would load the class.
        /// </summary>
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>
        {
            ["com/obdevel/bottomnavigationviewex/BottomNavigationViewInner"] = typeof(BottomNavigationViewInner),
            ["com/obdevel/bottomnavigationviewex/BottomNavigationViewInner$MyOnNavigationItemSelectedListener"] = typeof(BottomNavigationViewInner.MyOnNavigationItemSelectedListener),
            ["com/obdevel/bottomnavigationviewex/BottomNavigationViewInner$BottomNavigationViewExOnPageChangeListener"] = typeof(BottomNavigationViewInner.BottomNavigationViewExOnPageChangeListener),
        };
        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        static long lastHandle;

        public static IntPtr NewObject(object value)
        {
            lock (objects)
            {
                var handle = (IntPtr) (++lastHandle);
                objects[handle] = value;
                handles[value] = handle;
                return handle;
            }
        }

        public static IntPtr HandleOf(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (objects)
                return handles.TryGetValue(value, out var handle) ? handle : NewObject(value);
        }

        public static object Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (objects)
                return objects[handle];
        }

        public static string ClassNameOf(IntPtr handle)
        {
            var type = Resolve(handle).GetType();
            return classes.FirstOrDefault(c => c.Value == type).Key;
        }

        public static IntPtr AllocObject(string className)
        {
            return NewObject(RuntimeHelpers.GetUninitializedObject(classes[className]));
        }

        public static void Construct(IntPtr handle, string signature, JniArgumentValue* parameters)
        {
            var target = Resolve(handle);
            var constructor = target.GetType().GetConstructors().Single(c => Matches(c, signature));
            constructor.Invoke(target, BindingFlags.DoNotWrapExceptions, null, ReadArguments(signature, parameters), null);
        }

        public static object CallVirtual(IntPtr handle, string encodedMember, JniArgumentValue* parameters)
        {
            var target = Resolve(handle);
            return Call(target, target.GetType(), BindingFlags.Instance, encodedMember, parameters);
        }

        public static object CallStatic(string className, string encodedMember, JniArgumentValue* parameters)
        {
            return Call(null, classes[className], BindingFlags.Static, encodedMember, parameters);
        }

        static object Call(object target, Type type, BindingFlags binding, string encodedMember, JniArgumentValue* parameters)
        {
            int dot = encodedMember.IndexOf('.');
            // Capitalizes the Java name's first letter to find the C# method, e.g.
            // "getItemCount.()I" gives GetItemCount with signature ()I; JNI looks a method up by
            // its exact name.
            string name = char.ToUpperInvariant(encodedMember[0]) + encodedMember.Substring(1, dot - 1);
            string signature = encodedMember.Substring(dot + 1);
            var method = type.GetMethods(BindingFlags.Public | binding).Single(m => m.Name == name && Matches(m, signature));
            var result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, ReadArguments(signature, parameters), null);
            char returns = signature[signature.IndexOf(')') + 1];
            return returns == 'L' || returns == '[' ? HandleOf(result) : result;
        }

        static bool Matches(MethodBase method, string signature)
        {
            var kinds = ParameterKinds(signature);
            var parameters = method.GetParameters();
            // Parameters match by kind only, and any reference kind fits any non-value type, so
            // overloads differing only in object class are not told apart, unlike JNI's
            // full-signature match.
            return parameters.Length == kinds.Count && parameters.Zip(kinds).All(p => p.Second switch
            {
                'Z' => p.First.ParameterType == typeof(bool),
                'I' => p.First.ParameterType == typeof(int),
                'F' => p.First.ParameterType == typeof(float),
                _ => !p.First.ParameterType.IsValueType,
            });
        }

        static object[] ReadArguments(string signature, JniArgumentValue* parameters)
        {
            var kinds = ParameterKinds(signature);
            var arguments = new object[kinds.Count];
            for (int i = 0; i < kinds.Count; i++)
                arguments[i] = kinds[i] switch
                {
                    'Z' => parameters[i].z,
                    'I' => parameters[i].i,
                    'F' => parameters[i].f,
                    _ => Resolve(parameters[i].l),
                };
            return arguments;
        }

        static List<char> ParameterKinds(string signature)
        {
            var kinds = new List<char>();
            for (int i = 1; signature[i] != ')'; i++)
            {
                kinds.Add(signature[i]);
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
            }
            return kinds;
        }
    }
}
