using System;
using System.Reflection;

namespace TRY2015.Common
{
	internal class DLLHelper
	{
        internal static Module module;

        static DLLHelper()
        {
            module = typeof(DLLHelper).Assembly.ManifestModule;
        }

    /// <summary>
    /// Binds every delegate field of the type given by its metadata token
    /// to the method whose token matches the field's token.
    /// </summary>
    /// <param name="typemdt"></param>
    internal static void MapDelegates(int typemdt) {
        // 0x02000000 is the TypeDef table prefix, so typemdt is a row number, not a full token.
        Type type = module.ResolveType(0x02000000 + typemdt);

        FieldInfo[] fields = type.GetFields();
        for (int f = 0; f < fields.Length; f++)
        {
            // Adds the MethodDef prefix 0x06000000 to the field token, so each field's row number
            // must equal its method's row number.
            MethodInfo methodInfo = (MethodInfo)module.ResolveMethod(fields[f].MetadataToken + 0x06000000);

            // Static fields only: the null target fails for instance fields, and each field's type
            // must be the type resolved from typemdt.
            fields[f].SetValue(null, Delegate.CreateDelegate(type, methodInfo));
        }
    }

        internal delegate void ObjectCallback(object o);
    }
}
