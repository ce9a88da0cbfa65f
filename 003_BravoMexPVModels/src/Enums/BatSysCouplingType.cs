/*
 * Lists how a battery system is coupled, with Unknown at zero, so a default value reads as
 * Unknown. Each member's Display attribute holds a resource key name, and the text shown for it is
 * looked up in the shared resources class.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources;

namespace BravoMex.PV.Models.Enums
{
    using Properties = BravoMex.Infrastructure.Resources.Properties;

    public enum BatSysCouplingType
    {
        [Display(Name = nameof(Properties.Resources.RS_Unbekannt), ResourceType = typeof(Properties.Resources))]
        Unknown = 0,
        [Display(Name = nameof(Properties.Resources.RS_AcKopplung), ResourceType = typeof(Properties.Resources))]
        Ac = 1,
        [Display(Name = nameof(Properties.Resources.RS_DcKopplungGen), ResourceType = typeof(Properties.Resources))]
        DcGenerator = 2,
        [Display(Name = nameof(Properties.Resources.RS_DcKopplungZwischenkreis), ResourceType = typeof(Properties.Resources))]
        DcIntermediate = 3
    }
}
