/*
 * Groups Verschaltung settings into five non-null parts. The Wechselrichter, Batterie and
 * PowerOptimizer parts each keep a list of LastSelectedProduct entries. The Grenzen and Kriterien
 * parts only copy to and assign from their model types. The Wechselrichter part also carries an
 * AnzahlVsProSeite count and an IsToleranz flag.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IVerschaltung
    {
        [NotNull]
        IVerschaltungWechselrichter Wechselrichter { get; }

        [NotNull]
        IVerschaltungBatterie Batterie { get; }

        [NotNull]
        IVerschaltungPowerOptimizer PowerOptimizer { get; }

        [NotNull]
        IVerschaltungsGrenzen Grenzen { get; }

        [NotNull]
        IVerschaltungskriterien Kriterien { get; }
    }

    public interface IVerschaltungWechselrichter
    {
        int AnzahlVsProSeite { set; get; }

        bool IsToleranz { set; get; }

        /// <summary>
        /// The LastSelected* lists are settable and [NotNull], so replace them with an empty list
        /// rather than null.
        /// </summary>
        [NotNull]
        List<LastSelectedProduct> LastSelectedInverters { get; set; }
    }

    public interface IVerschaltungBatterie
    {
        [NotNull]
        List<LastSelectedProduct> LastSelectedBatteries { get; set; }
    }

    public interface IVerschaltungPowerOptimizer
    {
        [NotNull]
        List<LastSelectedProduct> LastSelectedPowerOptimizers { get; set; }
    }

    public interface IVerschaltungsGrenzen
    {
        /// <summary>
        /// Neither Grenzen nor Kriterien exposes properties of its own. Values leave or enter them
        /// only through the model passed to CopyTo or AssignFrom.
        /// </summary>
        void CopyTo(BravoMex.PV.Models.VerschaltungsGrenzen grenzen);

        void AssignFrom(BravoMex.PV.Models.VerschaltungsGrenzen grenzen);
    }

    public interface IVerschaltungskriterien
    {
        void CopyTo(VerschaltungsKriterien kriterien);

        void AssignFrom(VerschaltungsKriterien kriterien);
    }
}
