/*
 * Keeps loss settings and exchanges them with a PvModuleLossesModel through AssignFrom and CopyTo.
 * Flags such as HatAlbedoMonatswerte and AreasAreDefinedSingle are strings rather than bools, so
 * their parsing rules are set by the implementation.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IVerlustePVConfig
    {
        void AssignFrom(PvModuleLossesModel verluste);

        void CopyTo(PvModuleLossesModel verluste);

        [NotNull]
        string HatAlbedoMonatswerte { get; set; }

        [NotNull]
        string AlbedoJahreswert { get; set; }

        [NotNull]
        string HatVerschmutzungsMonatswerte { get; set; }

        [NotNull]
        string VerschmutzungJahreswert { get; set; }

        [NotNull]
        string VerlusteInDioden { get; set; }

        [NotNull]
        string MismatchHersteller { get; set; }

        /// <summary>
        /// Both lists are settable List&lt;double&gt; with no length enforced here, so readers
        /// should check Count before indexing.
        /// </summary>
        [NotNull]
        List<double> VerschmutzungMonatswerte { get; set; }

        [NotNull]
        List<double> AlbedoMonatswerte { get; set; }

        [NotNull]
        string AreasAreDefinedSingle { get; set; }
    }
}
