/*
 * Keeps degradation settings as strings (type, first and last year, first and last value) plus
 * LinearPoints, a dictionary with string keys and values. AssignFrom and CopyTo exchange these
 * with a PvModuleDegradationModel.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IPvModuleDegradation
    {
        void AssignFrom(PvModuleDegradationModel degradationModel);
        void CopyTo(PvModuleDegradationModel degradationModel);

        [NotNull]
        string TypeOfDegradation { get; set; }
        [NotNull]
        string LastYear { get; set; }
        [NotNull]
        string FirstYear { get; set; }
        [NotNull]
        string LastValue { get; set; }
        [NotNull]
        string FirstValue { get; set; }
        /// <summary>
        /// LinearPoints is settable and [NotNull], so assign an empty dictionary rather than null.
        /// </summary>
        [NotNull]
        Dictionary<string, string> LinearPoints { get; set; }
    }
}
