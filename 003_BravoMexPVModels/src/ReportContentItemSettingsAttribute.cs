using System;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Attribute, der die Standardinformationen für Felder des Enums ReportContentItemId enthält. 
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ReportContentItemSettingsAttribute : Attribute
    {
        /// <summary>
        /// Holds the exact array passed to the constructor; callers of the getter receive that same
        /// array, so changing it changes the defaults for every later lookup.
        /// </summary>
        private readonly ReportDocumentConfigType[] notCheckedForDocumentConfigTypes;
        private ReportContentItemFlags flags;
        private ReportContentItemSystemRestriction restrictions;

        /// <summary>
        /// Dokumentkonfigurationstypen, bei denen der Eintrag standardmäßig nicht ausgewählt ist
        /// </summary>
        public ReportDocumentConfigType[] NotCheckedForDocumentConfigTypes
        {
            get { return notCheckedForDocumentConfigTypes; } 
        }

        /// <summary>
        /// Flags and Restrictions are optional named arguments on the attribute and keep their
        /// default enum value when not set.
        /// </summary>
        public ReportContentItemFlags Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        public ReportContentItemSystemRestriction Restrictions
        {
            get { return restrictions; }
            set { restrictions = value; }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse <see cref="ReportContentItemSettingsAttribute"/>.
        /// </summary>
        public ReportContentItemSettingsAttribute(params ReportDocumentConfigType[] notCheckedForDocumentConfigTypes)
        {
            // With params and no arguments this is an empty array, not null, so the Contains check
            // in the helper never fails on null.
            this.notCheckedForDocumentConfigTypes = notCheckedForDocumentConfigTypes;
        }
    }
}
