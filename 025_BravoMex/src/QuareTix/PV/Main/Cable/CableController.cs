/*
 * Computes cable cross-sections and cable losses on the string, DC and AC sides of each inverter,
 * and builds parts lists and cable-length lists for the plan. Calculation methods take a cable
 * model for an inverter or a tracker, find the matching inverter or MPP tracker in the inverter
 * model by id, and pass module STC currents and powers from the module area list into the cable
 * model's resistance and cross-section functions. Losses chain from strings to DC to AC: string
 * losses reduce the DC power, all DC losses reduce the AC power, and each loss is capped at the
 * power it is taken from. Inverter totals are multiplied by inverter quantity and summed into a
 * plant total, which can instead come from an overall-loss fraction stored on the AC grid. The
 * overview builders store entries under underscore-joined keys and later split those keys back
 * into display rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuareTix.Common;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Models;

using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.PV.Main.Cable
{
    /// <summary>
    /// Keeps the selected inverter and tracker cable groups next to the shared models, so the
    /// *_SelectedInverter methods can run without arguments.
    /// </summary>
    public class CableController
    {
        private readonly AcGridModel _acGrid;
        private readonly AllInverterModel _allInverter;
        /// <summary>
        /// Supplies the module power and STC current dictionaries and the generator power that
        /// every power and current figure here is read from.
        /// </summary>
        public readonly ModuleAreaList moduleAreaList;
        /// <summary>
        /// Holds the cable inputs per inverter and per tracker. The constructor synchronises it
        /// with the inverter model before anything is selected.
        /// </summary>
        private readonly AllCablesModel _allCablesModel;
        /// <summary>
        /// Joins the parts of keys in the cable and component overviews. The two cable list
        /// builders split on this same value, so the positions of the key parts depend on it.
        /// </summary>
        private readonly string spliter = "_";

        #region Properties

        /// <summary>
        /// AC-Netz
        /// </summary>
        public AcGridModel AcGrid
        {
            get { return _acGrid; }
        }

        /// <summary>
        /// Alle Wechselrichter
        /// </summary>
        public AllInverterModel AllInverter
        {
            get { return _allInverter; }
        }

        /// <summary>
        /// Ausgewählter Wechselrichter
        /// </summary>
        public WrModel SelectedInverter { get; private set; }


        /// <summary>
        /// Ausgewählter MPP-Tracker
        /// </summary>
        public MPPTrackerConfiguration SelectedMPPTrackerConfiguration { get; private set; }

        /// <summary>
        /// Alle Kabeldaten
        /// </summary>
        public AllCablesModel AllCablesModel
        {
            get { return _allCablesModel; }
        }

        /// <summary>
        /// Benutzereingaben zum gruppierten Kabel eines Wechselrichters
        /// </summary>
        public CablesPerInverterModel SelectedCablesPerInverterModel
        {
            get { return p_SelectedCablesPerInverterModel; }
            set
            {
                p_SelectedCablesPerInverterModel = value;
                // Keeps SelectedInverter in step with the chosen group. The tracker setter
                // searches only this inverter, so this property must be set before the tracker
                // group.
                SelectedInverter = GetCorrespondingInverter(value);
            }
        }

        /// <summary>
        /// Backing field. The *_SelectedInverter methods read it directly instead of going through
        /// the property.
        /// </summary>
        private CablesPerInverterModel p_SelectedCablesPerInverterModel;

        /// <summary>
        /// Benutzereingaben zum gruppierten Kabel eines MPP-Tracker
        /// </summary>
        public CablesPerMppTrackerModel SelectedCablesPerMppTrackerModel
        {
            get { return p_SelectedCablesPerMppTrackerModel; }
            set
            {
                p_SelectedCablesPerMppTrackerModel = value;
                // Looks the tracker up only inside SelectedInverter. If the group's tracker id is
                // not among that inverter's trackers, SelectedMPPTrackerConfiguration becomes the
                // default value.
                SelectedMPPTrackerConfiguration = GetCorrespondingMppTracker(value, SelectedInverter);
            }
        }

        private CablesPerMppTrackerModel p_SelectedCablesPerMppTrackerModel;

        #endregion
        #region Public methods

        /// <summary>
        /// Constructor to access the cable calculation functions
        /// </summary>
        /// <param name="allCablesModel">model to access the necessary data</param>
        /// <param name="allInverterModel"></param>
        /// <param name="acGridModel"></param>
        public CableController(AllCablesModel allCablesModel, AllInverterModel allInverterModel, AcGridModel acGridModel, ModuleAreaList moduleAreaList)
        {
            this.moduleAreaList = moduleAreaList;
            _allInverter = allInverterModel;
            _acGrid = acGridModel;
            _allCablesModel = allCablesModel;

            // Synchronising first makes the cable model's lists match the inverter model before
            // the first entries are taken from them.
            AllCablesModel.SynchronizeWithAllInverterModel(AllInverter, false);
            // First() throws InvalidOperationException on an empty list, so construction needs at
            // least one inverter group that has at least one tracker group. The inverter group is
            // set first because the tracker setter reads SelectedInverter.
            SelectedCablesPerInverterModel = AllCablesModel.Data.ListOfCablesPerInverter.First();
            SelectedCablesPerMppTrackerModel = SelectedCablesPerInverterModel.Data.ListOfCablesPerMppTrackers.First();

            // Created last. Only the two cable list builders use it, to format cross-sections for
            // display.
            CableUnitController = new CableUnitController();
        }

        public CableUnitController CableUnitController { get; }

        /// <summary>
        /// Verfügbare Verbindungsmethoden
        /// </summary>
        public List<DcConnectionType> GetPossibleDcConnectionTypes(int amountStrings, int amountDcInputsInverter)
        {
            // Offers every connection type that fits the string count. The types can overlap, so
            // the same string count can allow several of them.
            List<DcConnectionType> dcConnectionTypes = new List<DcConnectionType>();
            // einfach angeschlossen (mit Verzweigung auf jeden Input)
            if (amountStrings <= amountDcInputsInverter)
            {
                dcConnectionTypes.Add(DcConnectionType.SimpleConnected);
            }
            // 2 Strings -> Überkreuz und Paralell möglich

            if (amountStrings == 2)
            {
                // Cross and Parallel are offered only when there are exactly two strings.
                dcConnectionTypes.Add(DcConnectionType.Cross);
                dcConnectionTypes.Add(DcConnectionType.Parallel);
            }

            // Beim T-Stecker sind immer mindestens 2 Strings nötig
            if (amountStrings > 1)
            {
                dcConnectionTypes.Add(DcConnectionType.TSteckerParallel);
                dcConnectionTypes.Add(DcConnectionType.TSteckerCross);
            }

            // Example: 2 strings on 1 input give Cross, Parallel, TSteckerParallel and
            // TSteckerCross. 1 string on 2 inputs gives SimpleConnected only. 0 strings with a
            // non-negative input count also give SimpleConnected only.
            return dcConnectionTypes;
        }

        /// <summary>
        /// Samples according to our decisions according which livelinestudy MCB or RCCB (the item with "B" like in RCCB are circuit breaker)
        /// 
        /// We take the MCB samples because they are longer than RCCB samples. The minimal characteristic current is 6 A.
        /// </summary>
        /// <param name="current"></param>
        /// <param name="hasTransformator">Gibt ob ein Transformator verbaut ist.</param>
        /// <param name="hasENS">Legt fest: SFI = 1 TypA 30mA | SFI-N = 1 TypA 300mA</param>
        /// <returns>empfohlene Sicherung</returns>
        public string GetCircuitBreakerCharacteristic(double current, bool hasTransformator, bool hasENS)
        {
            // Standard ratings in ascending order. The search below relies on this order to return
            // the smallest rating that fits.
            int[] possibleCurrents = { 6, 10, 13, 16, 20, 25, 32, 40, 50, 63, 80, 100, 125 };
            string charType = "B";
            double safetyfactorMax = 1.3; // 1.3 ist der Sicherheitsfaktor bei Wechselrichtern ohne Transformator
            if (hasTransformator)
            {
                charType = "C";
                // eine Überlastung von sicher abzuschaltende Stromkreise, beispielsweise Wechselrichter auf der AC-Seite mit  1,1 x IN x 1 h bzw. 1,5 x IN x 1min,4 beim Sicherungstyp 3NA2/D A muss beachtet werden
                safetyfactorMax = 1.1; // 1.1 ist der Sicherheitsfaktor bei Wechselrichtern mit Transformator
            }
            // The residual-current text replaces the B or C prefix. The safety factor chosen by
            // the transformer flag still applies.
            if (hasENS)
            {
                charType = "SFI = 1 TypA 30mA | SFI-N = 1 TypA 300mA";
            }

            // Example: 10 A becomes 13 A without a transformer and 11 A with one.
            current = current * safetyfactorMax;

            // Above the largest rating no breaker fits, and the method returns an empty string
            // that callers must handle.
            if (current > possibleCurrents.Last())
            {
                return string.Empty;
            }

            // The comparison is strictly greater, so a scaled 16 A gives 20 rather than 16.
            // Continuing the example, 13 A gives 16 and 11 A gives 13.
            int currentAfterSafetyConsideration = possibleCurrents.FirstOrDefault(possibleCurrent => possibleCurrent > current);

            // The result is the prefix, the separator and the rating, for example B_16 or C_13.
            // With the ENS flag the whole residual-current text comes before the rating.
            return string.Format(
                "{0}{1}{2}",
                charType,
                spliter,
                currentAfterSafetyConsideration);
        }

        /// <summary>
        /// Samples according to our decisions according which livelinestudy MCB or RCCB (the item with "B" like in RCCB are circuit breaker)
        /// 
        /// We take the MCB samples because they are longer than RCCB samples. The minimal characteristic current is 6 A.
        /// </summary>
        /// <param name="current"></param>
        /// <returns>the yield current as string</returns>
        public string GetRccbCharacteristic(double current)
        {
            // A fixed factor that does not depend on a transformer: 10 A becomes 11 A.
            current = current * 1.1; // we need to take a sureness in relation becaue the livelinestudy

            int[] possibleCurrents = { 6, 10, 13, 16, 20, 25, 32, 40, 50, 63, 80, 100, 125 };

            if (current > possibleCurrents.Last())
            {
                return string.Empty;
            }

            // Same strictly-greater search over ascending ratings, so 11 A picks 13.
            int currentAfterSafetyConsideration = possibleCurrents.FirstOrDefault(possibleCurrent => possibleCurrent > current);

            int yieldCurrent = 100; // we are using FI for P with 100 mA shock current mode 

            // The format is the rating followed by the fixed 100, for example 13_100. This is the
            // reverse order of the breaker string, where the type comes first.
            return string.Format(
                "{0}{1}{2}",
                currentAfterSafetyConsideration,
                spliter,
                yieldCurrent);
        }

        /// <summary>
        /// Returns the selected inverter from <see cref="CablesPerInverterModel"/>
        /// </summary>
        /// <param name="cablesPerInverterModel"></param>
        /// <returns></returns>
        public WrModel GetCorrespondingInverter(CablesPerInverterModel cablesPerInverterModel)
        {
            // Resolves the group through the inverter configuration guid stored on it.
            return AllInverter.GetInverterByInverterConfigurationId(cablesPerInverterModel.CorrespondingInverterConfigurationGuid);
        }

        /// <summary>
        /// Returns the selected inverter from <see cref="cablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel"></param>
        /// <returns></returns>
        public WrModel GetCorrespondingInverter(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            // Flattens each connection group into its inverters and each inverter into its
            // trackers, keeping the inverter beside each tracker. It then keeps the pairs whose
            // tracker id equals the group's tracker guid.
            var result = AllInverter.Data.Verschaltungen.SelectMany(wrVerschaltungen => wrVerschaltungen, (wrVerschaltungen, wrModel) => new { wrVerschaltungen, wrModel })
                .SelectMany(@t => @t.wrModel.Data.ListOfMppTrackers, (@t, verschaltungMPPTracker) => new { @t, verschaltungMPPTracker })
                .Where(@t => @t.verschaltungMPPTracker.MppTrackerId == cablesPerMppTrackerModel.Data.CorrespondingMppTrackerGuid)
                .Select(@t => @t.t.wrModel);

            // The first match wins. With no match, FirstOrDefault returns the default value.
            return result.FirstOrDefault();
        }

        /// <summary>
        /// Returns the selected MppTracker from <see cref="cablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel"></param>
        /// <returns></returns>
        public MPPTrackerConfiguration GetCorrespondingMppTracker(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            // Same flattening as the inverter lookup, but it returns the tracker itself. It
            // searches all inverters, unlike the two-argument overload.
            var result = AllInverter.Data.Verschaltungen.SelectMany(wrVerschaltungen => wrVerschaltungen, (wrVerschaltungen, wrModel) => new { wrVerschaltungen, wrModel })
               .SelectMany(@t => @t.wrModel.Data.ListOfMppTrackers, (@t, verschaltungMPPTracker) => new { @t, verschaltungMPPTracker })
               .Where(@t => @t.verschaltungMPPTracker.MppTrackerId == cablesPerMppTrackerModel.Data.CorrespondingMppTrackerGuid)
               .Select(@t => @t.verschaltungMPPTracker);

            // The calculation methods below use this result without a check, so the tracker guid
            // must exist in the inverter model.
            return result.FirstOrDefault();
        }

        /// <summary>
        /// Returns the selected MppTracker from <see cref="cablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel">The model.</param>
        /// <param name="inverter">The inverter.</param>
        /// <returns></returns>
        public MPPTrackerConfiguration GetCorrespondingMppTracker(CablesPerMppTrackerModel cablesPerMppTrackerModel, WrModel inverter)
        {
            // Searches only the given inverter's trackers. The inverter must not be null, because
            // its Data is read directly.
            return inverter.Data.ListOfMppTrackers.FirstOrDefault(mppTracker => mppTracker.MppTrackerId == cablesPerMppTrackerModel.Data.CorrespondingMppTrackerGuid);
        }

        /// <summary>
        /// Die Nutzungshäufigkeit des Wechselrichters. D.h. wie oft existiert ein Wechselrichter in der Anlage.
        /// </summary>
        public int GetInverterFrequencyOfUse(CablesPerInverterModel cablesPerInverterModel)
        {
            var selectedInverter = GetCorrespondingInverter(cablesPerInverterModel);

            // How many identical units this cable group stands for. Cable lengths, device counts
            // and inverter losses are multiplied by it.
            return selectedInverter.Data.Quantity;
        }

        int GetQuantity(WrModel wrModel)
        {
            return wrModel.Data.Quantity;
        }

        int GetNumberOfPhase(WrModel wrModel)
        {
            // Used as a divisor when power is spread over phases and as a multiplier when losses
            // are summed over conductors.
            return wrModel.Data.Inverter.Data.DbInverter.NumberOfPhases;
        }

        /// <summary>
        /// Kabelgruppe mit Fremdfeldabschirmung
        /// </summary>
        bool HasFremdfeldabschirmung(WrModel wrModel)
        {
            // Bei einphasigen 
            return AcGrid.Data.AnzahlPhasen.Value == 1 || AcGrid.Data.AnzahlPhasen.Value != GetNumberOfPhase(wrModel);
        }


        double GetStcPowerKW(MPPTrackerConfiguration mppTrackerConfiguration)
        {
            // Multiplies the tracker's STC power by 1000. The result is compared with, subtracted
            // from and divided by losses documented in W, so it acts as watts wherever it is used.
            return mppTrackerConfiguration.GetStcPower(moduleAreaList.ModulePowerKWDict) * 1000;
        }

        /// <summary>
        /// Returns the amount of strings of the MppTracker
        /// 'String' aus InverterVerschaltung mit false und true
        /// </summary>
        /// <param name="mppTrackerConfiguration"></param>
        /// <returns></returns>
        public int GetAmountStrings(MPPTrackerConfiguration mppTrackerConfiguration)
        {
            // long schottky is not considered here because this field has another meaning for this module type.
            return mppTrackerConfiguration.Data.Strings.GetStringCount(false, true);
        }

        /// <summary>
        /// Berechnet die Stranggleitungsquerschnitt für <see cref="SelectedInverter"/> und <see cref="SelectedMPPTrackerConfiguration"/>
        /// </summary>
        /// <returns>Kabelquerschnitt [mm²]</returns>
        public double GetCableCrossSection_String_SelectedInverter()
        {
            // Equivalent to passing SelectedCablesPerMppTrackerModel. The tracker is looked up
            // again across all inverters rather than taken from SelectedMPPTrackerConfiguration.
            return GetCableCrossSection_String(p_SelectedCablesPerMppTrackerModel);
        }

        /// <summary>
        /// Berechnet die Stranggleitungsquerschnitt für den <see cref="MPPTrackerConfiguration"/> des <see cref="CablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel">The model.</param>
        /// <returns>
        /// Kabelquerschnitt [mm²]
        /// </returns>
        public double GetCableCrossSection_String(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            // Resolved across all inverters by the tracker guid.
            var mppTrackerConfiguration = GetCorrespondingMppTracker(cablesPerMppTrackerModel);
            var amountStrings = GetAmountStrings(mppTrackerConfiguration);

            // Per-string share: a tracker with 5000 W and 20 A over 2 strings gives 2500 W and 10
            // A per string.
            var stcPower = GetStcPowerKW(mppTrackerConfiguration) / amountStrings;
            var stcCurrent = mppTrackerConfiguration.GetStcCurrent(moduleAreaList.ModuleSTCCurrentDict) / amountStrings;
            
            // The cable model turns the per-string current and power into a cross-section.
            return cablesPerMppTrackerModel.GetCrossSection_String(stcCurrent, stcPower);
        }

        /// <summary>
        /// Berechnet die Stranggleitungsverluste [W] für <see cref="SelectedInverter"/> und <see cref="SelectedMPPTrackerConfiguration"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel"></param>
        /// <returns>Leitungsverluste [W]</returns>
        public double CalculateCableLosses_Strings(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            // Resolved the same way as for the cross-section, so losses and sizing refer to the
            // same tracker.
            var mppTrackerConfiguration = GetCorrespondingMppTracker(cablesPerMppTrackerModel);

            return GetLosses_Strings(mppTrackerConfiguration, cablesPerMppTrackerModel);
        }

        /// <summary>
        /// Berechnet die Stranggleitungsverluste [W[ für alle Strings des übereinstimmenden <see cref="MPPTrackerConfiguration"/> des <see cref="CablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="mppTrackerConfiguration"></param>
        /// <param name="cablesPerMppTrackerModel">The model.</param>
        /// <returns>> Kabelverluste [W]</returns>
        double GetLosses_Strings(MPPTrackerConfiguration mppTrackerConfiguration, CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            var amountStrings = GetAmountStrings(mppTrackerConfiguration);

            // Resistance of one string line, taken from the cable model's inputs.
            var resistance = cablesPerMppTrackerModel.GetResistance_String();
            var stcCurrent = mppTrackerConfiguration.GetStcCurrent(moduleAreaList.ModuleSTCCurrentDict) / amountStrings;

            // Each of the n strings carries I/n, and each string loses R·(I/n)². Example: R 0.5,
            // 20 A and 2 strings give 0.5·10²·2 = 100 W.
            var calculatedPower = resistance * Math.Pow(stcCurrent, 2) * amountStrings;
            // Capped at the tracker's STC power, so string losses can never exceed what the
            // modules deliver.
            return Math.Min(calculatedPower, GetStcPowerKW(mppTrackerConfiguration));
        }

        /// <summary>
        /// Berechnet die Stranggleitungsverluste [%] für den übereinstimmenden <see cref="MPPTrackerConfiguration"/> des <see cref="CablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel">The model.</param>
        /// <returns>Kabelverluste [%]</returns>
        public double GetRelativeCableLosses_Strings(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            var absoluteLosses = CalculateCableLosses_Strings(cablesPerMppTrackerModel);
            var mppTrackerConfiguration = GetCorrespondingMppTracker(cablesPerMppTrackerModel);
            // Returns a fraction, not a percentage: 100 W over 5000 W gives 0.02.
            var relativeLosses = absoluteLosses / GetStcPowerKW(mppTrackerConfiguration);
            return relativeLosses;
        }

        /// <summary>
        /// Max. erreichbare DCseitige Leistung an Wechselrichter
        /// </summary>
        double GetPower_sum_DC(MPPTrackerConfiguration mppTrackerConfiguration, CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            // DC power left after string losses. It is never negative because string losses are
            // capped at the STC power.
            return GetStcPowerKW(mppTrackerConfiguration) - GetLosses_Strings(mppTrackerConfiguration, cablesPerMppTrackerModel);
        }

        /// <summary>
        /// Die Gleichstromleitungsquerschnitt für <see cref="SelectedInverter"/> und <see cref="SelectedMPPTrackerConfiguration"/>
        /// </summary>
        /// <returns>Kabelquerschnitt [mm²]</returns>
        public double GetCableCrossSection_Dc_SelectedInverter()
        {
            // Equivalent to passing SelectedCablesPerMppTrackerModel, with the tracker looked up
            // again across all inverters.
            return GetCableCrossSection_Dc(p_SelectedCablesPerMppTrackerModel);
        }

        /// <summary>
        /// Die Gleichstromleitungsquerschnitt für den <see cref="MPPTrackerConfiguration"/> des <see cref="CablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel"></param>
        /// <returns>
        /// Kabelquerschnitt [mm²]
        /// </returns>
        public double GetCableCrossSection_Dc(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            var mppTrackerConfiguration = GetCorrespondingMppTracker(cablesPerMppTrackerModel);

            // The DC line carries the tracker's whole current, not the per-string share. It is
            // sized against the power left after string losses.
            return cablesPerMppTrackerModel.GetCrossSection_Dc(mppTrackerConfiguration.GetStcCurrent(moduleAreaList.ModuleSTCCurrentDict), GetPower_sum_DC(mppTrackerConfiguration, cablesPerMppTrackerModel));
        }

        /// <summary>
        /// Berechnet die DCseitigen Leitungsverluste [W] für <see cref="SelectedInverter"/> und <see cref="SelectedMPPTrackerConfiguration"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel"></param>
        /// <returns>Leitungsverluste [W]</returns>
        public double GetCableLosses_Dc(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            var mppTrackerConfiguration = GetCorrespondingMppTracker(cablesPerMppTrackerModel);

            // Resolves the tracker and delegates, so the public and private paths compute the same
            // value.
            return GetLosses_Dc(mppTrackerConfiguration, cablesPerMppTrackerModel);
        }   

        /// <summary>
        /// Berechnet die Leitungsverluste [W] für den DC-Anschluss des übereinstimmenden <see cref="MPPTrackerConfiguration"/>des <see cref="CablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="mppTrackerConfiguration"></param>
        /// <param name="cablesPerMppTrackerModel">The model.</param>
        /// <returns>  Kabelverluste [W]</returns>
        double GetLosses_Dc(MPPTrackerConfiguration mppTrackerConfiguration, CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            // Resistance of the shared DC line, taken from the cable model's inputs.
            var resistance = cablesPerMppTrackerModel.GetGetResistance_Dc();

            // Uses the square of the whole tracker current: R 0.05 and 20 A give 20 W.
            var calculatedPower = resistance * Math.Pow(mppTrackerConfiguration.GetStcCurrent(moduleAreaList.ModuleSTCCurrentDict), 2);

            // Capped at the DC power left after string losses, so string losses plus DC losses
            // never exceed the tracker's STC power.
            return Math.Min(calculatedPower, GetPower_sum_DC(mppTrackerConfiguration, cablesPerMppTrackerModel));
        }

        /// <summary>
        /// Berechnet die DCseitigen Leitungsverluste [%] für den übereinstimmenden <see cref="MPPTrackerConfiguration"/>des <see cref="CablesPerMppTrackerModel"/>
        /// </summary>
        /// <param name="cablesPerMppTrackerModel">The model.</param>
        /// <returns>Kabelverluste [%]</returns>
        public double GetRelativeCableLosses_Dc(CablesPerMppTrackerModel cablesPerMppTrackerModel)
        {
            var mppTrackerConfiguration = GetCorrespondingMppTracker(cablesPerMppTrackerModel);
           
            var power_sum_Dc = GetPower_sum_DC(mppTrackerConfiguration, cablesPerMppTrackerModel);

            // The int cast truncates toward zero, so any remaining power below 1 counts as zero.
            // The method then returns 0 instead of dividing by a value near zero.
            if ((int)power_sum_Dc == 0)
            {
                return 0.0;
            }
            else
            {
                var absoluteLosses = GetLosses_Dc(mppTrackerConfiguration, cablesPerMppTrackerModel);
                // Fraction of the power after string losses, for example 20 W over 4900 W ≈
                // 0.0041.
                var relativeLosses = absoluteLosses / power_sum_Dc;
                return relativeLosses;
            }
        }

        /// <summary>
        /// Berechnet die aufsummierten String- und DCseitigen Leitungsverluste [W] für den <see cref="SelectedInverter"/>
        /// </summary>
        /// <returns>Leitungsverluste [W]</returns>
        public double GetCableLosses_AllDc(CablesPerInverterModel cablesPerInverterModel)
        {
            double cableLosses = 0;

            // Losses are for one inverter unit. GetCableLosses_Inverter applies the quantity.
            foreach (CablesPerMppTrackerModel item in cablesPerInverterModel.Data.ListOfCablesPerMppTrackers)
            {
                var mppTracker = GetCorrespondingMppTracker(item);
                cableLosses += GetLosses_Strings(mppTracker, item);

                // A simply connected tracker has no separate DC line, so only its string losses
                // count.
                if (item.DcConnectionType != DcConnectionType.SimpleConnected)
                {
                    cableLosses += GetLosses_Dc(mppTracker, item);
                }
            }

            return cableLosses;
        }
        #endregion

        #region AC-seitige Berechnungen

        /// <summary>
        /// Max. erreichbare Leistung an der AC-Seite des Wechselrichters 
        /// </summary>
        double GetPower_sum_AC(WrModel wrModel, CablesPerInverterModel cablesPerInverterModel)
        {
            // Inverter STC power in watts minus all DC losses of the group. Example: 10000 − 200 =
            // 9800.
            var power = wrModel.GetStcPower(moduleAreaList.ModulePowerKWDict) * 1000 - GetCableLosses_AllDc(cablesPerInverterModel);
            // The ceiling is the rated AC power times the grid's Verschiebefaktor, for example
            // 8000 · 0.95 = 7600.
            var maxPower = wrModel.Data.Inverter.Data.DbInverter.AC_PowerRating * _acGrid.Data.Verschiebefaktor.Value; // [kVA] * cosinus => W

            // The smaller value wins, so the example gives 7600. All AC currents and AC losses
            // below are derived from this value.
            return Math.Min(power, maxPower);
        }
        
        double GetResistancePhi(WrModel wrModel, CablesPerInverterModel cablesPerInverterModel)
        {
            var inverse = -cablesPerInverterModel.CalculateResistanceAc(); 
            var constant = -_acGrid.Data.NetzSpannung.Value;
            var p = GetPower_sum_AC(wrModel, cablesPerInverterModel) / GetNumberOfPhase(wrModel);
            return (-constant - Math.Sqrt(Math.Pow(constant, 2) - 4 * inverse * p)) / (2 * inverse);
        }
        double GetMaxCurrentPhi(WrModel wrModel, CablesPerInverterModel cablesPerInverterModel)
        {
            // AC power spread evenly over the phases at grid voltage: 7600 / (3 · 230) ≈ 11.0 per
            // phase.
            return GetPower_sum_AC(wrModel, cablesPerInverterModel) / (GetNumberOfPhase(wrModel) * _acGrid.Data.NetzSpannung.Value);
        }

        public double GetMaxCurrentAc(WrModel wrModel)
        {
            // Unlike GetMaxCurrentPhi, this ignores the cable model and losses and uses the
            // inverter's maximum AC power times Verschiebefaktor: 10000 · 0.9 / (230 · 3) ≈ 13.0.
            return (wrModel.Data.Inverter.Data.DbInverter.MaxAC_Power * _acGrid.Data.Verschiebefaktor.Value) / (_acGrid.Data.NetzSpannung.Value * GetNumberOfPhase(wrModel));
        }

        /// <summary>
        /// Die AC-seitige Wechselrichterquerschnitt für <see cref="SelectedInverter"/> und <see cref="SelectedCablesPerInverterModel"/>
        /// </summary>
        /// <returns></returns>
        public double GetCableCrossSection_Ac_SelectedInverter()
        {
            // Equivalent to passing SelectedCablesPerInverterModel.
            return GetCableCrossSection_Ac(p_SelectedCablesPerInverterModel);
        }

        /// <summary>
        /// Die AC-seitige Wechselrichterquerschnitt für <see cref="WrModel"/> und <see cref="CablesPerInverterModel"/>
        /// </summary>
        /// <param name="cablesPerInverterModel">The cables per inverter model.</param>
        /// <returns></returns>
        public double GetCableCrossSection_Ac(CablesPerInverterModel cablesPerInverterModel)
        {
            // The inverter is resolved from the group's configuration guid and supplies the phase
            // count, ratings and STC power.
            var wrModel = GetCorrespondingInverter(cablesPerInverterModel);
            
            double maxCurrentPhi = GetMaxCurrentPhi(wrModel, cablesPerInverterModel); // Hauptleiter
            // This variable holds the per-phase AC power, not a resistance: 7600 over 3 phases
            // gives about 2533.
            double resistancePhi = GetPower_sum_AC(wrModel, cablesPerInverterModel) / GetNumberOfPhase(wrModel); // Temp

            // The shielding flag is true when the grid is single-phase or its phase count differs
            // from the inverter's, for example a single-phase inverter on a three-phase grid.
            return cablesPerInverterModel.CalculateCrossSectionAc(maxCurrentPhi, resistancePhi, HasFremdfeldabschirmung(wrModel));
        }

        /// <summary>
        /// Berechnet die AC-seitigen Leitungsverluste [W] für <see cref="SelectedInverter"/> und <see cref="SelectedMPPTrackerConfiguration"/>
        /// </summary>
        /// <returns>Leitungsverluste [W]</returns>
        public double GetCableLosses_Ac(CablesPerInverterModel cablesPerInverterModel)
        {
            var wrModel = GetCorrespondingInverter(cablesPerInverterModel);

            // Delegates to the shared loss routine, which GetCableLosses_Inverter also uses.
            return GetLosses_Ac(wrModel, cablesPerInverterModel);
        }

        /// <summary>
        /// Berechnet die AC-seitigen Leitungsverluste [W] für den <see cref="WrModel"/>
        /// </summary>
        /// <param name="wrModel">WrModel</param>
        /// <param name="cablesPerInverterModel">CableModel</param>
        /// <returns> Kabelverluste [W]</returns>
        double GetLosses_Ac(WrModel wrModel, CablesPerInverterModel cablesPerInverterModel)
        {
            // Resistance of one AC conductor, taken from the group's AC inputs.
            var resistance = cablesPerInverterModel.CalculateResistanceAc();
            // The same per-phase current that is used for the AC cross-section.
            var maxCurrent = GetMaxCurrentPhi(wrModel, cablesPerInverterModel); // Hauptleiter

            // Loss in one conductor: R 0.1 and 10 A give 10 W.
            var power = resistance * Math.Pow(maxCurrent, 2); // Temp

            var powerShielding = 0.0;

            // The condition is true for a single-phase grid or when the grid and inverter phase
            // counts differ.
            if (HasFremdfeldabschirmung(wrModel))
            {
                // Extra cable with power of main cable
                powerShielding = power;
            }

            // Continuing the example: three phases give 30 W, and shielding adds 10 W for a total
            // of 40 W.
            var calculatedPower = (power * GetNumberOfPhase(wrModel)) + powerShielding;
     
            // Capped at the AC power, so the losses never exceed what reaches the AC side.
            return Math.Min(calculatedPower, GetPower_sum_AC(wrModel, cablesPerInverterModel));
        }

        /// <summary>
        /// Berechnet die AC-seitigen Leitungsverluste [%] für den <see cref="WrModel"/> des <see cref="CablesPerInverterModel"/>
        /// </summary>
        /// <param name="cablesPerInverterModel">The model.</param>
        /// <returns> Kabelverluste [%]</returns>
        public double GetRelativeCableLosses_Ac(CablesPerInverterModel cablesPerInverterModel)
        {
            var wrModel = GetCorrespondingInverter(cablesPerInverterModel);
            var power_sum_Ac = GetPower_sum_AC(wrModel, cablesPerInverterModel);

            // Same truncation guard as on the DC side: an AC power below 1 returns 0 rather than a
            // division.
            if ((int)power_sum_Ac == 0)
            {
                return 0.0;
            }

            var absoluteLosses = GetLosses_Ac(wrModel, cablesPerInverterModel);
            // Fraction of the AC power, for example 40 W over 7600 W ≈ 0.0053.
            var relativeLosses = absoluteLosses / power_sum_Ac;
            return relativeLosses;
        }
        #endregion

        #region AC-seitige und Gleichstromseitige Berechnungen

        /// <summary>
        /// Gesamtverluste des Wechselrichters (AC- + DCseitig)
        /// </summary>
        /// <returns></returns>
        public double GetCableLosses_Inverter(CablesPerInverterModel cablesPerInverterModel)
        {
            var wrModel = GetCorrespondingInverter(cablesPerInverterModel);

            // Per-unit AC and DC losses times quantity: 40 W AC plus 150 W DC on 3 units give 570
            // W.
            return (GetLosses_Ac(wrModel, cablesPerInverterModel) + GetCableLosses_AllDc(cablesPerInverterModel)) * GetQuantity(wrModel);
        }

        public double GetRelativeCableLosses_Inverter(CablesPerInverterModel cablesPerInverterModel)
        {
            var wrModel = GetCorrespondingInverter(cablesPerInverterModel);
            // The quantity appears in both numerator and denominator, so this is per-unit loss
            // over per-unit STC power in watts: 190 over 10000 gives 0.019.
            var test = GetCableLosses_Inverter(cablesPerInverterModel) / (wrModel.GetStcPower(moduleAreaList.ModulePowerKWDict) * 1000 * GetQuantity(wrModel));
            // Capped at 1, so the fraction never exceeds the whole power.
            if (test > 1)
            {
                test = 1;
            }

            return test;
        }


        double GetGeneratorPowerW()
        {
            // Generatorleistung times 1000, the plant-wide reference in the same scale as the loss
            // sums.
            return moduleAreaList.Generatorleistung * 1000;
        }

        public double GetCableLosses_AllInverter()
        {
            double cableLosses = 0.0;

            // When an overall loss is set, the stored fraction is applied to the generator power
            // and no cable is evaluated: 0.02 on 50000 gives 1000.
            if (_acGrid.Data.IsGesamtverlust)
            {
                return _acGrid.Data.Gesamtverlust.Value * GetGeneratorPowerW();
            }
            else
            {
                // Otherwise sums every inverter group's losses, each already multiplied by its
                // quantity.
                foreach (var invter in AllCablesModel.Data.ListOfCablesPerInverter)
                {
                    cableLosses += GetCableLosses_Inverter(invter);
                }

                return cableLosses;
            }
        }

        /// <summary>
        /// Relative Verluste des Gesamtverlusts auf den Generator bezogen
        /// </summary>
        /// <returns>Kabelverluste [%]</returns>
        public double GetRelativeCableLosses_AllInverter()
        {
            // With a stored overall loss this returns that fraction again. Otherwise it is the
            // summed cable losses over the generator power.
            double relativeOverallCableLosses = GetCableLosses_AllInverter() / GetGeneratorPowerW();

            if (relativeOverallCableLosses > 1)
            {
                relativeOverallCableLosses = 1;
            }

            // Writes the result back to Gesamtverlust on every call. A later
            // GetCableLosses_AllInverter in overall-loss mode then uses this computed fraction.
            _acGrid.Data.Gesamtverlust.Value = relativeOverallCableLosses;

            return relativeOverallCableLosses;
        }

        #endregion

        /// <summary>
        /// Gibt die Kabelangaben aus allgemeinen Kabelmodell zurück und berechnet die addierten Kabellängen eines Materials durch die Nutzungshäufigkeit
        /// </summary>
        /// <returns></returns>
        public SortedDictionary<string, double> GetCableOverview(AllCablesModel allCablesModel)
        {
            // SortedDictionary orders entries by key string, which begins with the material code.
            // Rows therefore come out grouped by material, then by cross-section text.
            var chableOverviewDic = new SortedDictionary<string, double>();

            foreach (var cablesPerInverterModel in allCablesModel.Data.ListOfCablesPerInverter)
            {
                var wrModel = GetCorrespondingInverter(cablesPerInverterModel);
                // Every length added for this group is multiplied by how many units of its
                // inverter exist.
                double frequencyOfUse = GetInverterFrequencyOfUse(cablesPerInverterModel);

                string anzahlPhasen = string.Format(Resources.RS_Phasig, wrModel.Data.Inverter.Data.DbInverter.NumberOfPhases);
                // The AC key has four parts: material code, invariant cross-section, AC label and
                // phase text. The list builders read the fourth part as the phase text.
                string keyAc = cablesPerInverterModel.MaterialAc.ToInt() + spliter + cablesPerInverterModel.Data.CrossSectionAc.Value.ToInvString() + spliter + Resources.RS_ACKabel + spliter + anzahlPhasen;
                // Example: 15 m on 2 units adds 30 under this key. Groups with the same material,
                // section and phase text add into one entry.
                double valueAc = cablesPerInverterModel.Data.CableLengthAc.Value * frequencyOfUse;
                AddIntoDictionary(chableOverviewDic, keyAc, valueAc);

                foreach (var cablesPerMppTrackerModel in cablesPerInverterModel.Data.ListOfCablesPerMppTrackers)
                {
                    // DC keys have only three parts, so the overview lists show the label without
                    // a phase suffix. A tracker without a DC connection has no DC line (as its
                    // losses and devices take it), and a zero amount is not listed.
                    string keyDc = cablesPerMppTrackerModel.Material_Dc.ToInt() + spliter + cablesPerMppTrackerModel.Data.CrossSection_Dc.Value.ToInvString() + spliter + Resources.RS_DC_Leitung;
                    double valueDc = cablesPerMppTrackerModel.DcConnection_None ? 0 : cablesPerMppTrackerModel.Data.CableLength_Dc.Value * frequencyOfUse;
                    AddIntoDictionary(chableOverviewDic, keyDc, valueDc);

                    var mppTrackerConfiguration = GetCorrespondingMppTracker(cablesPerMppTrackerModel);
                    // Same string count as GetAmountStrings, so the lengths match the string loss
                    // calculation.
                    var amountStrings = mppTrackerConfiguration.Data.Strings.GetStringCount(false, true);
                    string keyString = cablesPerMppTrackerModel.Material_String.ToInt() + spliter + cablesPerMppTrackerModel.Data.CrossSection_String.Value.ToInvString() + spliter + Resources.RS_Strangleitung;
                    // Each string has its own line: 10 m, 2 units and 3 strings add 60.
                    double valueString = cablesPerMppTrackerModel.Data.CableLength_String.Value * frequencyOfUse * amountStrings;
                    AddIntoDictionary(chableOverviewDic, keyString, valueString);
                }
            }

            return chableOverviewDic;
        }

        public string GetName(PlanElementType deviceType)
        {
            // Maps a plan element type to its localized display name. Grid-side and _Inverter
            // variants share one name, and any type not listed returns an empty string.
            switch (deviceType)
            {
                case PlanElementType.HeatPump:
                    return Resources.RS_Wärmepumpe;
                case PlanElementType.HeatingRodWithStorage:
                    return Resources.RS_Heizstab;
                case PlanElementType.ElectricMeter_Bi_Dynamic:
                    return Resources.RS_ZweirichtungszaehlerMitIntegrierterDynamischerEinspeiseabregelung;
                case PlanElementType.DynamicPowerClipping:
                    return Resources.RS_DynamischeEinspeiseabregelung;
                case PlanElementType.Fuse:
                case PlanElementType.Fuse_Inverter:
                    return Resources.RS_Sicherung;
                case PlanElementType.NhFuse:
                case PlanElementType.NhFuse_Inverter:
                    return Resources.RS_NHSicherung;
                case PlanElementType.Ground:
                case PlanElementType.Ground_Inverter:
                    return Resources.RS_Erdung;
                case PlanElementType.ResidualCurrentDevice:
                case PlanElementType.ResidualCurrentDevice_Inverter:
                    return Resources.RS_Fehlerstromschutzschalter;
                case PlanElementType.CircuitBreaker:
                case PlanElementType.CircuitBreaker_Inverter:
                    return Resources.RS_Leitungsschutzschalter;
                case PlanElementType.LoadBreakSwitch:
                case PlanElementType.LoadBreakSwitch_Inverter:
                    return Resources.RS_Lasttrennschalter;
                case PlanElementType.SurgeProtectionDevice:
                case PlanElementType.SurgeProtectionDevice_Inverter:
                    return Resources.RS_Ueberspannungsschutz;
                case PlanElementType.SurgeProtectionDevice_ground:
                case PlanElementType.SurgeProtectionDevice_ground_Inverter:
                    return Resources.RS_UeberspannungsschutMitErdung;
                case PlanElementType.Transformer:
                case PlanElementType.Transformer_Inverter:
                    return Resources.RS_Transformator;
                case PlanElementType.GeneratorConnectionBox:
                    return Resources.RS_Generatoranschlusskasten;
                case PlanElementType.GeneratorConnectionBox_spd:
                    return Resources.RS_GeneratoranschlusskastenMitUeberspannungsschutz;
                case PlanElementType.TPlug:
                    return Resources.RS_T_Stecker;
                case PlanElementType.TPlug_spd:
                    return Resources.RS_TSteckerMitUeberspannungsschutz;
                case PlanElementType.ElectricMeter_Uni:
                    return Resources.RS_Einspeisezähler;
                case PlanElementType.ElectricMeter_Bi:
                    return Resources.RS_Zweirichtungszähler;
                case PlanElementType.HouseConnection:
                    return Resources.RS_Hausanschluss;
                case PlanElementType.ModuleArea:
                    return Resources.RS_Modulflaeche;
                case PlanElementType.ModuleAreaPowerOptimizer:
                    return Resources.RS_ModulflaecheMitLeistungsoptimierer;
                case PlanElementType.Inverter:
                    return Resources.RS_Wechselrichter;
                case PlanElementType.Generator:
                    return Resources.RS_Generator ;
                case PlanElementType.BatterySystem:
                    return Resources.RS_Batteriesystem;
                case PlanElementType.ElectricalVehicle:
                    return Resources.RS_ElektroAuto;
                case PlanElementType.PvModule:
                    return Resources.RS_PVModul;
                case PlanElementType.ExternPowerOptimizer:
                    return Resources.RS_Poweroptimizer;
                case PlanElementType.EnergyFlowSensor_Bi:
                case PlanElementType.EnergyFlowSensor_UniRight:
                case PlanElementType.EnergyFlowSensor_UniLeft:
                    return Resources.RS_Energieflusssensor;
                // Benutzerdefiniert
                case PlanElementType.UserDefined_Rectangle:
                case PlanElementType.UserDefined_Circle:
                case PlanElementType.Custom:
                case PlanElementType.ConnectionLine:
                    // User-drawn shapes, custom elements and connection lines share one generic
                    // label.
                    return Resources.RS_Benutzerdefiniert;
                //  Kabelzusatz
                case PlanElementType.Conductor_One:
                    return Resources.RS_EinLeiter;
                case PlanElementType.Conductor_One_Neutral:
                    return Resources.RS_NeutralleiterN;
                case PlanElementType.Conductor_One_Protective:
                    return Resources.RS_SchutzleiterPE;
                case PlanElementType.Conductor_One_Protective_Neutral:
                    return Resources.RS_NeutralleiterSchutzfunktionPEN;
                case PlanElementType.Conductor_Two:
                    return Resources.RS_ZweiLeiter;
                case PlanElementType.Conductor_Three:
                    return Resources.RS_DreiLeiter;
                case PlanElementType.GridAndSystemProtection_Simple:
                    return Resources.RS_NetzUndAnlagenschutz_vereinfacht;
                case PlanElementType.GridAndSystemProtection_Single:
                    return Resources.RS_NetzUndAnlagenschutz_einfach;
                case PlanElementType.GridAndSystemProtection_Single_Inverter:
                    return Resources.RS_NetzUndAnlagenschutz_einfach;
                case PlanElementType.GridAndSystemProtection_Double:
                    return Resources.RS_NetzUndAnlagenschutz_doppelt;
                case PlanElementType.GridAndSystemProtection_Double_Inverter:
                    return Resources.RS_NetzUndAnlagenschutz_doppelt;
                case PlanElementType.RippleControlReceiver_Simple:
                    return Resources.RS_Rundsteuerempfaenger_Vereinfacht;
                case PlanElementType.RadioRippleControlReceiver_Simple:
                    return Resources.RS_Funkrundsteuerempfaenger_Vereinfacht;
                case PlanElementType.RippleControlReceiver:
                    return Resources.RS_Rundsteuerempfaenger;
                case PlanElementType.RadioRippleControlReceiver_InternAntenna:
                    return Resources.RS_Funkrundsteuerempfaenger_IntegrierteAntenne;
                case PlanElementType.RadioRippleControlReceiver_ExternAntenna:
                    return Resources.RS_Funkrundsteuerempfaenger_AbgesetzteAntenne;
                case PlanElementType.RadioRippleControlReceiver_ExternAntenna_Inverter:
                    return Resources.RS_Funkrundsteuerempfaenger_AbgesetzteAntenne;
                default:
                    return string.Empty;
            }
        }

        public bool IsStueckliste(PlanElementType deviceType)
        {
            // Returns false for user-drawn rectangles and circles, module areas, grounds,
            // conductor additions and most _Inverter variants, which stay out of the parts list.
            // Every other type is listed, including types GetName does not know.
            switch (deviceType)
            {
                case PlanElementType.UserDefined_Rectangle:
                case PlanElementType.UserDefined_Circle:
                case PlanElementType.ModuleArea:
                case PlanElementType.ModuleAreaPowerOptimizer:
                case PlanElementType.Fuse_Inverter:
                case PlanElementType.NhFuse_Inverter:
                case PlanElementType.Ground:
                case PlanElementType.Ground_Inverter:
                case PlanElementType.ResidualCurrentDevice_Inverter:
                case PlanElementType.CircuitBreaker_Inverter:
                case PlanElementType.LoadBreakSwitch_Inverter:
                case PlanElementType.SurgeProtectionDevice_Inverter:
                case PlanElementType.SurgeProtectionDevice_ground_Inverter:
                case PlanElementType.Transformer_Inverter:
                case PlanElementType.Conductor_One:
                case PlanElementType.Conductor_One_Neutral:
                case PlanElementType.Conductor_One_Protective:
                case PlanElementType.Conductor_One_Protective_Neutral:
                case PlanElementType.Conductor_Two:
                case PlanElementType.Conductor_Three:
                    return false;
                default:
                    return true;
            }
        }

        public List<List<string>> GetStuecklistenEntries(AllCablesModel allCablesModel)
        {
            // Each row holds three strings: a key made of type name and info text, the display
            // name with info text, and the count.
            var result = new List<List<string>>();

            foreach (var item in allCablesModel.GetAllSecurityDevices())
            {
                if (IsStueckliste(item.DeviceType))
                {
                    var info = new List<string>();
                    // Enum ToString gives the member name, so two devices merge only when both
                    // their type and their info text match.
                    var key = item.DeviceType + spliter + item.InfoText;
                    var flag = false;

                    // Linear scan of the existing rows. Keys in the result are unique, so at most
                    // one row is updated.
                    foreach (var infos in result)
                    {
                        if (infos[0] == key)
                        {
                            flag = true;
                            // Counts are stored as strings and parsed again with ToInt on each
                            // merge: a row at 2 plus a device with 3 becomes "5".
                            infos[2] = (infos[2].ToInt() + item.AmountDevices).ToString();
                        }
                    }

                    // Only a new key adds a row. Otherwise the prepared list is left unused.
                    if (!flag)
                    {
                        info.Add(key);
                        info.Add(GetName(item.DeviceType) + spliter + item.InfoText);
                        info.Add(item.AmountDevices.ToString());
                        result.Add(info);
                    }
                } 
            }

            return result;
        }


        private Dictionary<string, double> GetComponentOverview(AllCablesModel allCablesModel)
        {
            // Unlike GetStuecklistenEntries, devices here are keyed by display name and not
            // filtered by IsStueckliste. Types that share a name, such as Fuse and Fuse_Inverter,
            // merge into one entry.
            var result = new Dictionary<string, double>();

            // Security devices
            foreach (SecurityDevice item in allCablesModel.GetAllSecurityDevices())
            {
                AddIntoDictionary(result, GetName(item.DeviceType)  + spliter + item.InfoText, item.AmountDevices);
            }

            // Connections, T-Stecker
            foreach (var item in allCablesModel.Data.ListOfCablesPerInverter)
            {
                // The counters reset for each inverter group, so each total is scaled by that
                // group's own quantity.
                int amountGAK = 0;
                int amountTSteckerSchutzPlus = 0;
                int amountTSteckerSchutzMinus = 0;
                int amountTSteckerSchutz = 0;

                foreach (var cablesPerMppTrackerModel in item.Data.ListOfCablesPerMppTrackers)
                {
                    var dcConnectionType = cablesPerMppTrackerModel.DcConnectionType;

                    // Only TSteckerParallel counts as a connection box here. Cross, TSteckerCross
                    // and Parallel each count one T-plug, SimpleConnected adds nothing, and any
                    // other connection type throws.
                    switch (dcConnectionType)
                    {
                        // Simple connection
                        case DcConnectionType.SimpleConnected:
                            break;
                        case DcConnectionType.TSteckerParallel:
                            // GAK 
                            amountGAK += 1;
                            break;
                        case DcConnectionType.Cross:
                            amountTSteckerSchutzMinus += 1;
                            break;
                        case DcConnectionType.TSteckerCross:
                            // T-Stecker
                            amountTSteckerSchutzPlus += 1;
                            break;
                        case DcConnectionType.Parallel:
                            // T-Stecker
                            amountTSteckerSchutz += 1;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Number of units of this inverter, used to scale every connector count below.
                var useOfFrequency = GetInverterFrequencyOfUse(item);

                // GAK -> (Generatoranschlusskasten)
                if (amountGAK > 0)
                {
                    var key = Resources.RS_GAK;
                    var value = amountGAK * useOfFrequency;
                    AddIntoDictionary(result, key, value);
                }
                // The three T-plug counters use the same resource key, so AddIntoDictionary adds
                // them into one entry: 1 Cross and 2 Parallel on 2 units give 6.
                if (amountTSteckerSchutzPlus > 0)
                {
                    var key = Resources.RS_T_Stecker;
                    var value = amountTSteckerSchutzPlus * useOfFrequency;
                    AddIntoDictionary(result, key, value);
                }
                if (amountTSteckerSchutzMinus > 0)
                {
                    var key = Resources.RS_T_Stecker;
                    var value = amountTSteckerSchutzMinus * useOfFrequency;
                    AddIntoDictionary(result, key, value);
                }
                if (amountTSteckerSchutz > 0)
                {
                    var key = Resources.RS_T_Stecker;
                    var value = amountTSteckerSchutz * useOfFrequency;
                    AddIntoDictionary(result, key, value);
                } 
            }

            return result;
        }

        public List<List<string>> GetComponentOverviewList()
        {
            var result = new List<List<string>>();

            // Built from the shared cable model, not from a passed-in one.
            var dic = GetComponentOverview(AllCablesModel);

            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var item in dic)
            {
                // Dictionary enumeration order is not guaranteed, unlike the sorted cable
                // overview. Values are written in invariant culture so they parse the same
                // anywhere.
                var insert = new List<string>();
                insert.Add(item.Key);
                insert.Add(item.Value.ToString(CultureInfo.InvariantCulture));
                result.Add(insert);
            }

            return result;
        }

        private void AddIntoDictionary(IDictionary<string, double> dictionary, string key, double value)
        {
            // Zero values never create an entry, and repeated keys add up. Adding 30 and then 60
            // under one key stores 90, and adding 0 leaves the dictionary unchanged.
            if (value != 0)
            {
                dictionary[key] = dictionary.ContainsKey(key) ? dictionary[key] + value : value;
            }
        }

        /// <summary>
        /// Gibt die Kabelangaben aus allgemeinen Kabelmodell zurück und berechnet die addierten Kabellängen eines Materials durch die Nutzungshäufigkeit
        /// </summary>
        /// <returns></returns>
        public List<List<string>> GetCableOverviewListForStueckliste()
        {
            var result = new List<List<string>>();
            var cableOverviewSortedDictionary = GetCableOverview(AllCablesModel);

            foreach (var item in cableOverviewSortedDictionary)
            {
                var insert = new List<string>();
                // Key parts are: [0] material code, [1] cross-section text, [2] label, and [3]
                // phase text, which only AC keys have.
                string[] key = item.Key.Split(new[] { spliter }, StringSplitOptions.None);
                // AC rows show the label with the phase text. DC rows and string rows show the
                // label alone.
                insert.Add(key.Count() > 3 ? key[2] + " " + key[3] : key[2]);
                // The cross-section text is parsed back to a number and formatted for display by
                // the unit controller.
                insert.Add(CableUnitController.GetGuiCrossSection(key[1].ToDouble()));
                // Material code 0 shows copper, and any other code shows aluminium.
                insert.Add(key[0].ToInt() == 0 ? Resources.RS_Kupfer : Resources.RS_Aluminium);
                // Whole numbers for the parts list. Math.Round uses banker's rounding by default,
                // so 12.5 becomes 12, and ToString uses the current culture.
                string lengthText = Math.Round(item.Value, 0).ToString();
                insert.Add(lengthText);
                // Every row takes its unit from the first inverter group's AC length. This index
                // is reached only when the overview has entries, which needs at least one inverter
                // group.
                insert.Add(AllCablesModel.Data.ListOfCablesPerInverter[0].Data.CableLengthAc.UnitText);
                result.Add(insert);
            }

            return result;
        }

        /// <summary>
        /// Gibt die Kabelangaben aus allgemeinen Kabelmodell zurück und berechnet die addierten Kabellängen eines Materials durch die Nutzungshäufigkeit
        /// </summary>
        /// <returns></returns>
        public List<List<string>> GetCableOverviewList()
        {
            var result = new List<List<string>>();

            var cableOverviewSortedDictionary = GetCableOverview(AllCablesModel);

            foreach (var item in cableOverviewSortedDictionary)
            {
                var insert = new List<string>();
                string[] key = item.Key.Split(new[] { spliter }, StringSplitOptions.None);
                insert.Add(key.Count() > 3 ? key[2] + " " + key[3] : key[2]);
                insert.Add(CableUnitController.GetGuiCrossSection(key[1].ToDouble()));
                insert.Add(key[0].ToInt() == 0 ? Resources.RS_Kupfer : Resources.RS_Aluminium);
                // Same rows as the parts-list version, but the length is rounded to one decimal
                // and shares a cell with the unit text, for example 30.5 followed by that unit.
                string lengthText = string.Format("{0} {1}", Math.Round(item.Value, 1), AllCablesModel.Data.ListOfCablesPerInverter[0].Data.CableLengthAc.UnitText);
                insert.Add(lengthText);
                result.Add(insert);
            }

            return result;
        }
    }
}
