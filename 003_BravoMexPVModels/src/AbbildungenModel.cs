/*
 * A plain list of AbbildungsEntry items that adds no members of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class AbbildungenModel : List<AbbildungsEntry>
    {
    }
}
