using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.OldModels
{
    public enum BilanzierungsPeriodenDauer
    {
        /// <summary>
        /// Stored numerically; Monatlichneu is a separate mode, not an alias of Monatlich.
        /// </summary>
        Jaehrlich = 0,
        Monatlich = 1,
        Monatlichneu = 2,
        OneWeek = 3
    }

    /// <summary>
    /// Tarifkonzeptbasis für Bezugstarife.
    /// </summary>
    public enum DemandTariffConcept
    {
        Base = 0,
        Demand = 1,
        Energy = 2,
    }

    /// <summary>
    /// Mindestpreis-Einheit
    /// </summary>
    public enum MindestPreisUnit
    {
        Euro_Jahr = 0,
        /// <summary>
        /// Takes the value 1 implicitly; inserting a member above it would shift it.
        /// </summary>
        kWh_Monat
    }

    public enum BilanzUnit
    {
        kWh = 0,
        currency = 1,
        none = 2
    }

    public enum ProductionTariffConcept
    {
        FeedIn = 0,
        Consumption = 1,
        Generation = 2
    }

    public enum ThreshholdType
    {
        KwhKumuliert = 0,
        ProzentDerLast = 1,
        /// <summary>
        /// none sits at 2 between real types, so new types must continue after 3.
        /// </summary>
        none = 2,
        ProzentDerErzeugtenEnergie = 3
    }

    public enum ErrorType
    {
        /// <summary>
        /// Members have implicit values 0 to 6, so adding one in the middle renumbers the rest.
        /// </summary>
        Fehler,
        Keine3DVisualisierung,
        KeineErgebnisse,
        KeineSimulation,
        Warnung,
        Information,
        VerschaltungNichtGueltig,

        // The names the inverter configuration's validation uses: the same error and warning (a
        // critical result is an error, as crit and Fatal below), and its not yet known results.
        Error = Fehler,
        Warning = Warnung,
        Critical = Fehler,
        Unkown = 8,

        // The names the error checks, the error list and the simulation notifications use.
        Result = KeineErgebnisse,
        Inexistent = KeineSimulation,
        InValide = VerschaltungNichtGueltig,
        Hint = Warnung,
        Success = Warnung,
        weak = Warnung,
        crit = Fehler,
        Fatal = Fehler,
        Meteo = Fehler,
        Hinweis = Information,
        General = 9,
        Info = General,
        Message = General,

        // The error bar's own kinds, each with its own image; a simulation error is the
        // no-simulation kind that ErrorGen.SimulationError makes (Inexistent), its image the
        // no-simulation image.
        SimulationError = KeineSimulation,
        SimulationWarning = 11,
        SimulationInfo = 12,
        AkkuError = 13,

        // The project list's simulation states, each with its own image, and a notification's loading state.
        NoSimulationButFile = 14,
        NoSimulationWarning = 15,
        NoSimulation = 16,
        NoSimulationWithoutFile = 17,
        Simulated = 18,
        NoMonthsGraph = 19,
        Loading = 20
    }

    public enum TypeOfCostumer
    {
        [Display(Name = "RS_Privat", ResourceType = typeof(Resources))]
        Residential = 0,//Erwartungstyp neutral

        [Display(Name = "RS_Gewerbe", ResourceType = typeof(Resources))]
        Commercial,
    }
}
