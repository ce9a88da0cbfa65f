using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace BravoMex.PV.Models.Extensions;

public static class EnumExtensions
{
    /// <summary>
    /// Fetches the name in the Display attribute of the given Enum member.
    /// </summary>
    /// <param name="val">Enum member</param>
    /// <returns>content of the Display attribute if set. Enum name as string if attribute is not available</returns>
    public static string GetDisplayName(this Enum val)
    {
        // ToString gives the member name only for a single defined value; for a flags combination
        // or an undefined number no member matches, and the plain ToString text is returned.
        var attr = val.GetType().GetMember(val.ToString()).FirstOrDefault();
        return attr?.GetCustomAttribute<DisplayAttribute>(false)?.GetName() ?? val.ToString();
    }

    /// <summary>
    /// Creates a key-value pair dictionary from the given enum type.
    /// </summary>
    /// <param name="typeOfEnum">The enum type</param>
    /// <returns>Key-value dictionary with enum value and name from property <see cref="DisplayAttribute"/>.</returns>
    public static Dictionary<Enum, string> GetEnumDictionaryForDisplay(Type typeOfEnum)
    {
        Dictionary<Enum, string> enumDictionary = new Dictionary<Enum, string>();
        // Enum members that share an underlying value compare equal, so Add throws on the second
        // alias.
        var enumValues = Enum.GetValues(typeOfEnum);
        foreach (Enum enumValue in enumValues)
        {
            enumDictionary.Add(enumValue, enumValue.GetDisplayName());
        }
        return enumDictionary;
    }
}
