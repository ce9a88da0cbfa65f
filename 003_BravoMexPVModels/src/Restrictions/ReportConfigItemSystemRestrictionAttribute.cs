using System;

namespace BravoMex.PV.Models.Restrictions
{
    /// <summary>
    /// Put on ReportConfigItemId members: the kinds of system the report entry applies to only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ReportConfigItemSystemRestrictionAttribute : Attribute
    {
        private readonly ReportConfigItemSystemRestriction _restrictions;

        public ReportConfigItemSystemRestrictionAttribute(ReportConfigItemSystemRestriction restrictions)
        {
            _restrictions = restrictions;
        }

        public ReportConfigItemSystemRestriction GetRestrictions()
        {
            return _restrictions;
        }
    }
}
