/*
 * Declares one query that returns the date of the last update as a DateTime.
 */
using System;

namespace BravoMex.PV.Models.OldModels
{
    public interface IAlsavexDataBase
    {
        DateTime GetLastUpdateDate();
    }
}
