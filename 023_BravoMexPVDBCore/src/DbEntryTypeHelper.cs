/*
 * Classifies a generic class type as a database entry category: Tariff or any subclass, exactly
 * Company, or ProductsBase or any subclass, and throws ArgumentOutOfRangeException for every other
 * type.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.PV.Models;

namespace BravoMex.PV.DB.Core
{
    internal static class DbEntryTypeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DbEntryType GetDbEntryType<T>() where T : class
        {
            Type t = typeof(T);
            if (t.IsSubclassOf(typeof(Tariff)) || t == typeof(Tariff)) return DbEntryType.Tariff;
            // Only an exact match counts here, so a subclass of Company falls through to the
            // exception.
            if (t == typeof(Company)) return DbEntryType.Company;
            if (t.IsSubclassOf(typeof(ProductsBase)) || t == typeof(ProductsBase)) return DbEntryType.Product;
            throw new ArgumentOutOfRangeException(nameof(T), null, $"{nameof(T)} type could not be returned " + typeof(T).Name);
        }
    }

    internal enum DbEntryType
    {
        Tariff = 0,
        Company = 1,
        Product = 2
    }
}
