/*
 * Binds static delegate fields at run time by resolving metadata tokens in this assembly's
 * manifest module and storing, in each field, a delegate built from the resolved method.
 */
using System;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;

namespace DelegateProxies
{
    [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters",
        MessageId = "System.Console.WriteLine(System.String)")]
    internal class DelegateResolver
    {
        internal delegate void ObjectHandler(object o);

        internal static Module module;

        static DelegateResolver()
        {
            module = typeof(DelegateResolver).Assembly.ManifestModule;
        }

        internal static void ResolveDelegates(int typemdt)
        {
            // Adding 0x2000000 puts typemdt into the TypeDef token range, so callers pass a bare
            // row index.
            Type type = module.ResolveType(typemdt + 0x2000000);
            foreach (FieldInfo field in type.GetFields())
            {
                MethodInfo method = (MethodInfo)module.ResolveMethod(field.MetadataToken + 0x6000000);
                field.SetValue(null, (MulticastDelegate)Delegate.CreateDelegate(type, method));
            }
        }
    }
}
