/*
 * Describes how one product field is presented: its name, descriptions, unit, min and max limits,
 * default value, type, mask and visibility. It is a plain holder apart from
 * FieldDescriptionWithUnit, which is computed on each read from the description and the unit. The
 * constructor sets the factor to 1, makes the field visible and sets the mask to "SHOW". A new
 * instance therefore starts shown and unscaled until a caller changes these values.
 */
namespace BravoMex.PV.Models.OldModels
{
    public class ProductFieldInfo
    {
        private float _FieldFaktor;
        private bool _IsCanUserViewField;
        private string _FieldNameMask;
        private object _InfoField;
        private string _FieldDescription;
        private string _FielMax;
        private string _FielMin;
        private string _FieldName;
        private string _ShortDescriptionOfField;
        private System.Type _InfoFieldType;
        private string _Units;
        private System.Guid _ID;
        private bool _IsDefault;
        private System.Guid _UnitGroupID;

        public bool CanUserViewField
        {
            get => _IsCanUserViewField;
            set => _IsCanUserViewField = value;
        }

        public object FieldDefault
        {
            get => _InfoField;
            set => _InfoField = value;
        }

        public string FieldDescription
        {
            get => _FieldDescription;
            set => _FieldDescription = value;
        }

        public string FieldDescriptionWithUnit
        {
            get
            {
                // Only a null unit is left off. An empty unit still adds " ()". For example,
                // "Voltage" with unit "V" reads "Voltage (V)".
                string strUnit = FieldUnit == null ? string.Empty : " (" + FieldUnit + ")";
                return FieldDescription + strUnit;
            }
        }

        public string FieldName
        {
            get => _FieldName;
            set => _FieldName = value;
        }

        public float FieldFaktor { get => _FieldFaktor; set => _FieldFaktor = value; }
        public string FieldMask { get => _FieldNameMask; set => _FieldNameMask = value; }
        /// <summary>
        /// The limits are stored as strings, so any numeric comparison against them needs parsing
        /// first.
        /// </summary>
        public string FieldMax { get => _FielMax; set => _FielMax = value; }
        public string FieldMin { get => _FielMin; set => _FielMin = value; }
        public string FieldShortDescription { get => _ShortDescriptionOfField; set => _ShortDescriptionOfField = value; }
        public System.Type FieldType { get => _InfoFieldType; set => _InfoFieldType = value; }
        public string FieldUnit { get => _Units; set => _Units = value; }
        public System.Guid Id { get => _ID; set => _ID = value; }
        public bool ShowAsDefault { get => _IsDefault; set => _IsDefault = value; }
        public System.Guid UnitGroupID { get => _UnitGroupID; set => _UnitGroupID = value; }

        /// <summary>
        /// All other fields keep their type defaults, so the Guids start empty and the strings
        /// start null.
        /// </summary>
        public ProductFieldInfo()
        {
            _FieldFaktor = 1f;
            _IsCanUserViewField = true;
            _FieldNameMask = "SHOW";
        }
    }
}
