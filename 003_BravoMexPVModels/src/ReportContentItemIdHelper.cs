/*
 * Reads the ReportContentItemSettingsAttribute on a ReportContentItemId enum field by reflection
 * and decides whether that item starts checked for a given document config type.
 */
using System;
using System.Linq;
using System.Reflection;

namespace BravoMex.PV.Models
{
    public class ReportContentItemIdHelper
    {
        /// <summary>
        /// Returns the new IsChecked-defaultvalue based on the given report content id and report document config type.
        /// </summary>
        public static bool GetDefaultCheckedStateBasedOnDocumentConfigType(ReportContentItemId contentItemId, ReportDocumentConfigType documentConfigType)
        {
            // The enum value's name is looked up as a member of its type. A value that has no
            // single named field, such as an undefined number, yields no member, so memberInfo is
            // null.
            var memberInfo = contentItemId.GetType().GetMember(contentItemId.ToString()).FirstOrDefault();
            var attribute = memberInfo?.GetCustomAttribute<ReportContentItemSettingsAttribute>(false);

            if (attribute == null)
            {
                // A missing attribute is treated as an error rather than defaulting to checked.
                throw new CustomAttributeFormatException($"Zu dem Enum {contentItemId} ist kein Attribut {nameof(ReportContentItemSettingsAttribute)} hinterlegt!");
            }

            // If the attribute was declared with no arguments, the params array is empty, so the
            // item is checked for every type.
            return !attribute.NotCheckedForDocumentConfigTypes.Contains(documentConfigType);           
        }
    }
}
