/*
 * Holds one PV inverter product as editable values in display units and converts them to and from
 * a ProductsPVInverter database entry. SetViewModel loads an entry after the base class loads its
 * part, dividing power figures by 1000 and multiplying efficiency fractions by 100.
 * GetDatabaseEntry applies the inverse factors to an entry obtained from the base.
 * InitDefaultValues fills a one-phase sample inverter. Every setter stores through the inherited
 * SetValue, and several setters then call Validate on a related property, so that property's rule
 * is checked again against the new value without the user editing it.
 */
using System.ComponentModel.DataAnnotations;
using static BravoMex.PV.Models.InverterWrapper;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// T is ProductsPVInverter or a type derived from it. The efficiency curve properties E5 to
    /// E100 that InitDefaultValues assigns are inherited from ProductBaseWithEtaCurveViewModel.
    /// </summary>
    public class ProductPvInverterViewModel<T> : ProductBaseWithEtaCurveViewModel<T> where T : ProductsPVInverter, new()
	{
        /// <summary>
        /// The backing fields hold values in display units, not database units. Power fields are in
        /// kW where the stored entry is 1000 times larger, and efficiency fields are in percent
        /// where the stored entry is a fraction. Voltages, currents and counts are copied
        /// unchanged.
        /// </summary>
        private double dcPowerRating;
        private double maxDcPower;
        private double nominalVoltageDc;
        private double maxInputVoltageDc;
        private double maxCurrentDc;
        private double maxShortCircuitCurrentDc;
        /// <summary>
        /// dcInputCount is a double even though it holds a count. It is passed through to the entry
        /// without rounding.
        /// </summary>
        private double dcInputCount;
        private double acPowerRating;
        private double maxAcPower;
        /// <summary>
        /// voltageAc is the only nullable field, so a missing AC voltage in the entry stays null
        /// through a load and save.
        /// </summary>
        private double? voltageAc;
        private int numberOfPhases;
        private bool withTransformer;
        private double changeOfEtaDependentOnVoltage;
        private double feedInFrom;
        private double standbyConsumption;
        private double nightConsumption;
        private double matchingEtaMpp20;
        private double matchingEtaMpp100;
        /// <summary>
        /// parallelOperating holds the typed value. The database entry stores it as an int, and the
        /// two methods below cast between the two forms.
        /// </summary>
        private Parallelbetrieb parallelOperating;
        /// <summary>
        /// The three blocks of MPPT fields have the same layout, one block for each tracker type 1
        /// to 3. Only type 1 receives defaults in InitDefaultValues.
        /// </summary>
        private int mppt1NrOf;
        private double mppt1MaxCurrent;
        private double mppt1MaxShortCircuitCurrent;
        private double mppt1MaxPower;
        private double mppt1U_MPP_Min;
        private double mppt1U_MPP_Max;
        private int mppt2NrOf;
        private double mppt2MaxCurrent;
        private double mppt2MaxShortCircuitCurrent;
        private double mppt2MaxPower;
        private double mppt2U_MPP_Min;
        private double mppt2U_MPP_Max;
        private int mppt3NrOf;
        private double mppt3MaxCurrent;
        private double mppt3MaxShortCircuitCurrent;
        private double mppt3MaxPower;
        private double mppt3U_MPP_Min;
        private double mppt3U_MPP_Max;

        #region DB_TABLE: ProductsPVInverter
        #region GENERAL
        /// <summary>
        /// Nennleistung DC in kW
        /// </summary>
        [Display(Name = "RS_DCNennleistungInKw", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double DC_PowerRating
        {
            get { return dcPowerRating; }
            // Like every setter in this class, this one goes through the inherited SetValue
            // instead of assigning the field directly.
            set { SetValue(ref dcPowerRating, value); }
        }
        /// <summary>
        /// Maximale Leistung DC in kW
        /// </summary>
        [Display(Name = "RS_MaxDCLeistungInKw", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MaxDC_Power
        {
            get { return maxDcPower; }
            set { SetValue(ref maxDcPower, value); }
        }
        /// <summary>
        /// DC Nennspannung in V
        /// </summary>
        [Display(Name = "RS_DCNennSpannungInV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double NominalVoltageDC
        {
            get { return nominalVoltageDc; }
            set { SetValue(ref nominalVoltageDc, value); }
        }
        /// <summary>
        /// DC Maximale Eingangsspannung in V
        /// </summary>
        [Display(Name = "RS_MaxEingangsspannungInV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MaxInputVoltageDC
        {
            get { return maxInputVoltageDc; }
            set { SetValue(ref maxInputVoltageDc, value); }
        }
        /// <summary>
        /// DC Maximaler Eingangsstrom in A
        /// </summary>
        [Display(Name = "RS_MaxEingangsstromInA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MaxCurrentDC
        {
            get { return maxCurrentDc; }
            // After the new maximum current is stored, MaxShortCircuitCurrentDC is validated
            // again. A rule that compares the two currents then reflects this change, where
            // otherwise it would keep its old result until the short-circuit value was edited.
            set { SetValue(ref maxCurrentDc, value); Validate(nameof(MaxShortCircuitCurrentDC), MaxShortCircuitCurrentDC); }
        }
        /// <summary>
        /// DC Maximaler Kurzschlußstrom in A
        /// </summary>
        [Display(Name = "RS_MaxKurzschlussStromInA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MaxShortCircuitCurrentDC
        {
            get { return maxShortCircuitCurrentDc; }
            // This mirrors the MaxCurrentDC setter, so the DC current pair is checked again
            // whichever of the two changes.
            set { SetValue(ref maxShortCircuitCurrentDc, value); Validate(nameof(MaxCurrentDC), MaxCurrentDC); }
        }

        /// <summary>
        /// DC Anzahl Eingänge (Wie oft ist diese Inverter an ein Kabel parallel anschließbar)
        /// </summary>
        [Display(Name = "RS_AnzahlDCEingaenge", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double DC_InputCount
        {
            get { return dcInputCount; }
            set { SetValue(ref dcInputCount, value); }
        }

        /// <summary>
        /// Nennleistung AC in kW
        /// </summary>
        [Display(Name = "RS_AC_NennleistungInKw", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double AC_PowerRating
        {
            get { return acPowerRating; }
            set { SetValue(ref acPowerRating, value); }
        }
        /// <summary>
        /// Max AC Leistung in kVA
        /// </summary>
        [Display(Name = "RS_MaxACLeistungInKva", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MaxAC_Power
        {
            get { return maxAcPower; }
            set { SetValue(ref maxAcPower, value); }
        }
        /// <summary>
        /// AC Nennspannung in V
        /// </summary>
        [Display(Name = "RS_AC_NennspannungInV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double? VoltageAC
        {
            // A null value is accepted here and written to the entry unchanged.
            get { return voltageAc; }
            set { SetValue(ref voltageAc, value); }
        }
        /// <summary>
        /// Anzahl Phasen
        /// </summary>
        [Display(Name = "RS_AnzahlPhasen", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public int NumberOfPhases
        {
            get { return numberOfPhases; }
            // NumberOfPhases causes no further validation.
            set { SetValue(ref numberOfPhases, value); }
        }
        /// <summary>
        /// Mit Trafo = true
        /// </summary>
        [Display(Name = "RS_MitTrafo", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public bool WithTransformer
        {
            get { return withTransformer; }
            set { SetValue(ref withTransformer, value); }
        }
        /// <summary>
        /// Änderung des Wirkungsgrades bei Abweichung der Eingangsspannung von der Nennspannung in % per 100V
        /// </summary>
        [Display(Name = "RS_AenderungDesWirkungsgradesBeiAbweichungDerEingangsspannungVonDerNennspannungInPercentPer100V", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double ChangeOfEtaDependentOnVoltage
        {
            get { return changeOfEtaDependentOnVoltage; }
            // The value is shown in percent. The entry holds it divided by 100.
            set { SetValue(ref changeOfEtaDependentOnVoltage, value); }
        }

        /// <summary>
        /// Minimale Einspeiseleistung in Watt
        /// </summary>
        [Display(Name = "RS_MinEinspeiseleistungInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double FeedInFrom
        {
            get { return feedInFrom; }
            set { SetValue(ref feedInFrom, value); }
        }
        /// <summary>
        /// Standby verbrauch in Watt pro Inverter am Tag
        /// </summary>
        [Display(Name = "RS_StandbyVerbrauchInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double StandbyConsumption
        {
            get { return standbyConsumption; }
            set { SetValue(ref standbyConsumption, value); }
        }
        /// <summary>
        /// Nachtverbrauch in Watt pro Inverter in der Nacht
        /// </summary>
        [Display(Name = "RS_NachtverbrauchInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double NightConsumption
        {
            get { return nightConsumption; }
            set { SetValue(ref nightConsumption, value); }
        }
        /// <summary>
        /// Leistungsbereich unter 20% der Nennleistung
        /// </summary>
        [Display(Name = "RS_LeistungsbereichKleiner20PorzentDerNennleistungInProzent", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MatchingEtaMPP20
        {
            get { return matchingEtaMpp20; }
            // Shown in percent. This setter does not validate MatchingEtaMPP100 again, so only a
            // change to MatchingEtaMPP100 checks the pair again.
            set { SetValue(ref matchingEtaMpp20, value); }
        }
        /// <summary>
        /// Leistungsbereich über 20% der Nennleistung
        /// </summary>
        [Display(Name = "RS_LeistungsbereichGroesser20PorzentDerNennleistungInProzent", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MatchingEtaMPP100
        {
            get { return matchingEtaMpp100; }
            set
            {
                SetValue(ref matchingEtaMpp100, value);
                // The new value is stored first, so when MatchingEtaMPP20 is validated again, the
                // check sees the updated MatchingEtaMPP100.
                Validate(nameof(MatchingEtaMPP20), MatchingEtaMPP20);
            }
        }
        /// <summary>
        /// Parallelbetrieb
        /// </summary>
        [Display(Name = "RS_Parallelbetrieb", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public Parallelbetrieb ParallelOperating
        {
            get { return parallelOperating; }
            set { SetValue(ref parallelOperating, value); }
        }
        /// <summary>
        /// Anzahl MPP Tracker  Typ 1
        /// </summary>
        [Display(Name = "RS_AnzahlMppTrackerTyp1", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public int MPPT1_NrOf
        {
            get { return mppt1NrOf; }
            // Unlike MPPT2_NrOf and MPPT3_NrOf, this count does not validate any other property
            // when it changes.
            set { SetValue(ref mppt1NrOf, value); }
        }
        /// <summary>
        /// Maximaler Eingangsstrom MPP Tracker Typ1 in A
        /// </summary>
        [Display(Name = "RS_MaxEingangsstromMPPTrackerTyp1InA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT1_MaxCurrent
        {
            get { return mppt1MaxCurrent; }
            // The short-circuit current is validated again after the new maximum is stored. The
            // short-circuit setter below does not do the reverse, unlike the DC pair above.
            set { SetValue(ref mppt1MaxCurrent, value); Validate(nameof(MPPT1_MaxShortCircuitCurrent), MPPT1_MaxShortCircuitCurrent); }
        }
        /// <summary>
        /// Maximaler Kurzschlußstrom MPP Tracker Typ1 in A
        /// </summary>
        [Display(Name = "RS_MaxKurzschlussStromMPPTrackerTyp1InA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT1_MaxShortCircuitCurrent
        {
            get { return mppt1MaxShortCircuitCurrent; }
            // This setter does not validate MPPT1_MaxCurrent again.
            set { SetValue(ref mppt1MaxShortCircuitCurrent, value); }
        }
        /// <summary>
        /// Max Eingangsleistung MPP Tracker Typ1 in kW
        /// </summary>
        [Display(Name = "RS_MaxEingangsleistungMPPTrackerTyp1InKw", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT1_MaxPower
        {
            get { return mppt1MaxPower; }
            // Shown in kW. The entry holds 1000 times this value.
            set { SetValue(ref mppt1MaxPower, value); }
        }
        /// <summary>
        /// Min MPP Spannung in V
        /// </summary>
        [Display(Name = "RS_MinMPPSpannungMPPTrackerTyp1InV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT1_U_MPP_Min
        {
            get { return mppt1U_MPP_Min; }
            set { SetValue(ref mppt1U_MPP_Min, value); }
        }
        /// <summary>
        /// Max MPP Spannung in V
        /// </summary>
        [Display(Name = "RS_MaxMPPSpannungMPPTrackerTyp1InV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT1_U_MPP_Max
        {
            get { return mppt1U_MPP_Max; }
            set
            {
                SetValue(ref mppt1U_MPP_Max, value);
                // The new maximum is stored first, so the minimum's validation compares against
                // it. Changing the minimum alone does not validate the maximum again.
                Validate(nameof(MPPT1_U_MPP_Min), MPPT1_U_MPP_Min);
            }
        }

        /// <summary>
        /// Anzahl MPP Tracker  Typ 2
        /// </summary>
        [Display(Name = "RS_AnzahlMppTrackerTyp2", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public int MPPT2_NrOf
        {
            get { return mppt2NrOf; }
            set
            {
                // The count is stored before the checks below run. Every rule they trigger
                // therefore reads the new MPPT2_NrOf.
                SetValue(ref mppt2NrOf, value);
                // MPPT3_NrOf is checked again, so any rule of its that reads the type-2 count is
                // updated when that count changes.
                Validate(nameof(MPPT3_NrOf), MPPT3_NrOf);
                // Each type-2 detail field is validated again here, so a rule that depends on
                // MPPT2_NrOf reports the new state for all of them at once.
                Validate(nameof(MPPT2_MaxCurrent), MPPT2_MaxCurrent);
                Validate(nameof(MPPT2_MaxShortCircuitCurrent), MPPT2_MaxShortCircuitCurrent);
                Validate(nameof(MPPT2_MaxPower), MPPT2_MaxPower);
                Validate(nameof(MPPT2_U_MPP_Min), MPPT2_U_MPP_Min);
                Validate(nameof(MPPT2_U_MPP_Max), MPPT2_U_MPP_Max);
            }
        }
        /// <summary>
        /// Maximaler Eingangsstrom MPP Tracker Typ2 in A
        /// </summary>
        [Display(Name = "RS_MaxEingangsstromMPPTrackerTyp2InA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT2_MaxCurrent
        {
            get { return mppt2MaxCurrent; }
            // This follows the same one-way pattern as type 1: the maximum current validates the
            // short-circuit current, and the reverse does not happen.
            set { SetValue(ref mppt2MaxCurrent, value); Validate(nameof(MPPT2_MaxShortCircuitCurrent), MPPT2_MaxShortCircuitCurrent); }
        }
        /// <summary>
        ///  Maximaler Kurzschlußstrom MPP Tracker Typ2 in A
        /// </summary>
        [Display(Name = "RS_MaxKurzschlussStromMPPTrackerTyp2InA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT2_MaxShortCircuitCurrent
        {
            get { return mppt2MaxShortCircuitCurrent; }
            set { SetValue(ref mppt2MaxShortCircuitCurrent, value); }
        }
        /// <summary>
        ///  Max Eingangsleistung MPP Tracker Typ2 in kW
        /// </summary>
        [Display(Name = "RS_MaxEingangsleistungMPPTrackerTyp2InKw", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT2_MaxPower
        {
            get { return mppt2MaxPower; }
            set { SetValue(ref mppt2MaxPower, value); }
        }
        /// <summary>
        /// Min MPP Spannung in V
        /// </summary>
        [Display(Name = "RS_MinMPPSpannungMPPTrackerTyp2InV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT2_U_MPP_Min
        {
            get { return mppt2U_MPP_Min; }
            set { SetValue(ref mppt2U_MPP_Min, value); }
        }
        /// <summary>
        /// Max MPP Spannung in V
        /// </summary>
        [Display(Name = "RS_MaxMPPSpannungMPPTrackerTyp2InV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT2_U_MPP_Max
        {
            get { return mppt2U_MPP_Max; }
            set
            {
                SetValue(ref mppt2U_MPP_Max, value);
                // The new maximum MPP voltage is stored before the minimum is validated again
                // against it.
                Validate(nameof(MPPT2_U_MPP_Min), MPPT2_U_MPP_Min);
            }
        }

        /// <summary>
        /// Anzahl MPP Tracker  Typ 3
        /// </summary>
        [Display(Name = "RS_AnzahlMppTrackerTyp3", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public int MPPT3_NrOf
        {
            get { return mppt3NrOf; }
            set
            {
                // The type-3 count is stored first, then each type-3 detail field is validated
                // again. No higher tracker type follows, so unlike MPPT2_NrOf no other count is
                // checked.
                SetValue(ref mppt3NrOf, value);
                Validate(nameof(MPPT3_MaxCurrent), MPPT3_MaxCurrent);
                Validate(nameof(MPPT3_MaxShortCircuitCurrent), MPPT3_MaxShortCircuitCurrent);
                Validate(nameof(MPPT3_MaxPower), MPPT3_MaxPower);
                Validate(nameof(MPPT3_U_MPP_Min), MPPT3_U_MPP_Min);
                Validate(nameof(MPPT3_U_MPP_Max), MPPT3_U_MPP_Max);
            }
        }
        /// <summary>
        /// Maximaler Eingangsstrom MPP Tracker Typ3 in A
        /// </summary>
        [Display(Name = "RS_MaxEingangsstromMPPTrackerTyp3InA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT3_MaxCurrent
        {
            get { return mppt3MaxCurrent; }
            // The new maximum current is stored before the type-3 short-circuit current is
            // validated again.
            set { SetValue(ref mppt3MaxCurrent, value); Validate(nameof(MPPT3_MaxShortCircuitCurrent), MPPT3_MaxShortCircuitCurrent); }
        }
        /// <summary>
        /// Maximaler Kurzschlußstrom MPP Tracker Typ3 in A
        /// </summary>
        [Display(Name = "RS_MaxKurzschlussStromMPPTrackerTyp3InA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT3_MaxShortCircuitCurrent
        {
            get { return mppt3MaxShortCircuitCurrent; }
            set { SetValue(ref mppt3MaxShortCircuitCurrent, value); }
        }
        /// <summary>
        /// Max Eingangsleistung MPP Tracker Typ3 in kW
        /// </summary>
        [Display(Name = "RS_MaxEingangsleistungMPPTrackerTyp3InKw", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT3_MaxPower
        {
            get { return mppt3MaxPower; }
            set { SetValue(ref mppt3MaxPower, value); }
        }
        /// <summary>
        /// Min MPP Spannung in V
        /// </summary>
        [Display(Name = "RS_MinMPPSpannungMPPTrackerTyp3InV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT3_U_MPP_Min
        {
            get { return mppt3U_MPP_Min; }
            set { SetValue(ref mppt3U_MPP_Min, value); }
        }
        /// <summary>
        /// Max MPP Spannung in V
        /// </summary>
        [Display(Name = "RS_MaxMPPSpannungMPPTrackerTyp3InV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double MPPT3_U_MPP_Max
        {
            get { return mppt3U_MPP_Max; }
            set
            {
                SetValue(ref mppt3U_MPP_Max, value);
                // Only the minimum is validated again. Editing MPPT3_U_MPP_Min does not check the
                // maximum.
                Validate(nameof(MPPT3_U_MPP_Min), MPPT3_U_MPP_Min);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Loads an entry into the properties, converting to display units. Assignments go through
        /// the setters, so each partner Validate call fires during loading.
        /// </summary>
        public override void SetViewModel(T dbEntry)
        {
            // The base runs first so its inherited fields are set before this type's fields.
            base.SetViewModel(dbEntry);
            #region DB_TABLE: ProductsPVInverter

            // Example: a stored DC_PowerRating of 3200 displays as 3.2.
            DC_PowerRating = dbEntry.DC_PowerRating / 1000;
            MaxDC_Power = dbEntry.MaxDC_Power / 1000;
            NominalVoltageDC = dbEntry.NominalVoltageDC;
            MaxInputVoltageDC = dbEntry.MaxInputVoltageDC;
            // MaxCurrentDC is assigned before MaxShortCircuitCurrentDC. The first setter validates
            // against the previous entry's short-circuit value, and the second setter then
            // validates MaxCurrentDC against the freshly loaded value. Both end up checked against
            // loaded data.
            MaxCurrentDC = dbEntry.MaxCurrentDC;
            MaxShortCircuitCurrentDC = dbEntry.MaxShortCircuitCurrentDC;
            DC_InputCount = dbEntry.DC_InputCount;
            AC_PowerRating = dbEntry.AC_PowerRating / 1000;
            MaxAC_Power = dbEntry.MaxAC_Power / 1000;
            VoltageAC = dbEntry.VoltageAC;
            NumberOfPhases = dbEntry.NumberOfPhases;
            WithTransformer = dbEntry.WithTransformer;
            // Example: a stored fraction of 0.01 displays as 1.
            ChangeOfEtaDependentOnVoltage = dbEntry.ChangeOfEtaDependentOnVoltage * 100;
            FeedInFrom = dbEntry.FeedInFrom;
            StandbyConsumption = dbEntry.StandbyConsumption;
            NightConsumption = dbEntry.NightConsumption;
            // MatchingEtaMPP20 is set before MatchingEtaMPP100. The MPP100 setter validates MPP20
            // again, and that check then sees the loaded MPP20 value rather than the previous one.
            // Example: 0.935 displays as 93.5.
            MatchingEtaMPP20 = dbEntry.MatchingEtaMPP20 * 100;
            MatchingEtaMPP100 = dbEntry.MatchingEtaMPP100 * 100;
            // This is a plain cast from the stored int. An int that matches no named
            // Parallelbetrieb value is still cast without error.
            ParallelOperating = (Parallelbetrieb)dbEntry.ParallelOperating;
            MPPT1_NrOf = dbEntry.MPPT1_NrOf;
            MPPT1_MaxCurrent = dbEntry.MPPT1_MaxCurrent;
            // If the stored short-circuit current is not above the maximum current, the maximum
            // current is shown instead. Example: max 11 with short-circuit 0 or 11 shows 11, and
            // max 11 with short-circuit 15 shows 15. GetDatabaseEntry writes the displayed value
            // back, so a load and save stores the raised value.
            MPPT1_MaxShortCircuitCurrent = dbEntry.MPPT1_MaxShortCircuitCurrent <= dbEntry.MPPT1_MaxCurrent ? dbEntry.MPPT1_MaxCurrent : dbEntry.MPPT1_MaxShortCircuitCurrent;
            MPPT1_MaxPower = dbEntry.MPPT1_MaxPower / 1000;
            MPPT1_U_MPP_Min = dbEntry.MPPT1_U_MPP_Min;
            // The maximum comes after the minimum, so its Validate call on the minimum uses the
            // loaded value.
            MPPT1_U_MPP_Max = dbEntry.MPPT1_U_MPP_Max;
            // MPPT2_NrOf is set before its detail fields, so the checks it triggers run while
            // those fields still hold the previous entry's values. The detail assignments that
            // follow store the loaded values.
            MPPT2_NrOf = dbEntry.MPPT2_NrOf;
            MPPT2_MaxCurrent = dbEntry.MPPT2_MaxCurrent;
            // The same clamp as for type 1 applies here. The DC pair above is copied without it.
            MPPT2_MaxShortCircuitCurrent = dbEntry.MPPT2_MaxShortCircuitCurrent <= dbEntry.MPPT2_MaxCurrent ? dbEntry.MPPT2_MaxCurrent : dbEntry.MPPT2_MaxShortCircuitCurrent;
            MPPT2_MaxPower = dbEntry.MPPT2_MaxPower / 1000;
            MPPT2_U_MPP_Min = dbEntry.MPPT2_U_MPP_Min;
            MPPT2_U_MPP_Max = dbEntry.MPPT2_U_MPP_Max;
            // MPPT3_NrOf is assigned after the MPPT2_NrOf setter has already validated it once, so
            // that earlier check saw the previous value.
            MPPT3_NrOf = dbEntry.MPPT3_NrOf;
            MPPT3_MaxCurrent = dbEntry.MPPT3_MaxCurrent;
            MPPT3_MaxShortCircuitCurrent = dbEntry.MPPT3_MaxShortCircuitCurrent <= dbEntry.MPPT3_MaxCurrent ? dbEntry.MPPT3_MaxCurrent : dbEntry.MPPT3_MaxShortCircuitCurrent;
            MPPT3_MaxPower = dbEntry.MPPT3_MaxPower / 1000;
            MPPT3_U_MPP_Min = dbEntry.MPPT3_U_MPP_Min;
            MPPT3_U_MPP_Max = dbEntry.MPPT3_U_MPP_Max;

            #endregion
        }
        /// <summary>
        /// Builds the entry by letting the base create and fill it, then overwriting this type's
        /// columns with the display values converted back to database units.
        /// </summary>
        public override T GetDatabaseEntry()
        {
            T dbEntry = base.GetDatabaseEntry();
            #region DB_TABLE: ProductsPVInverter

            // Inverse of the load: 3.2 kW becomes 3200.
            dbEntry.DC_PowerRating = DC_PowerRating * 1000;
            dbEntry.MaxDC_Power = MaxDC_Power * 1000;
            dbEntry.NominalVoltageDC = NominalVoltageDC;
            dbEntry.MaxInputVoltageDC = MaxInputVoltageDC;
            dbEntry.MaxCurrentDC = MaxCurrentDC;
            dbEntry.MaxShortCircuitCurrentDC = MaxShortCircuitCurrentDC;
            dbEntry.DC_InputCount = DC_InputCount;
            dbEntry.AC_PowerRating = AC_PowerRating * 1000;
            dbEntry.MaxAC_Power = MaxAC_Power * 1000;
            dbEntry.VoltageAC = VoltageAC;
            dbEntry.NumberOfPhases = NumberOfPhases;
            dbEntry.WithTransformer = WithTransformer;
            // Inverse of the factor 100 in SetViewModel: 1 percent becomes 0.01.
            dbEntry.ChangeOfEtaDependentOnVoltage = ChangeOfEtaDependentOnVoltage / 100;
            dbEntry.FeedInFrom = FeedInFrom;
            dbEntry.StandbyConsumption = StandbyConsumption;
            dbEntry.NightConsumption = NightConsumption;
            // Example: 93.5 percent becomes 0.935 and 96 percent becomes 0.96.
            dbEntry.MatchingEtaMPP20 = MatchingEtaMPP20 / 100;
            dbEntry.MatchingEtaMPP100 = MatchingEtaMPP100 / 100;
            // Stores the underlying int of the Parallelbetrieb value.
            dbEntry.ParallelOperating = (int)ParallelOperating;
            dbEntry.MPPT1_NrOf = MPPT1_NrOf;
            dbEntry.MPPT1_MaxCurrent = MPPT1_MaxCurrent;
            // No clamp applies on this side. The value written is exactly what the property holds,
            // including one raised to the maximum current during loading.
            dbEntry.MPPT1_MaxShortCircuitCurrent = MPPT1_MaxShortCircuitCurrent;
            // The kW value is multiplied back by 1000, as for the other power figures.
            dbEntry.MPPT1_MaxPower = MPPT1_MaxPower * 1000;
            dbEntry.MPPT1_U_MPP_Min = MPPT1_U_MPP_Min;
            dbEntry.MPPT1_U_MPP_Max = MPPT1_U_MPP_Max;
            dbEntry.MPPT2_NrOf = MPPT2_NrOf;
            dbEntry.MPPT2_MaxCurrent = MPPT2_MaxCurrent;
            dbEntry.MPPT2_MaxShortCircuitCurrent = MPPT2_MaxShortCircuitCurrent;
            dbEntry.MPPT2_MaxPower = MPPT2_MaxPower * 1000;
            dbEntry.MPPT2_U_MPP_Min = MPPT2_U_MPP_Min;
            dbEntry.MPPT2_U_MPP_Max = MPPT2_U_MPP_Max;
            dbEntry.MPPT3_NrOf = MPPT3_NrOf;
            dbEntry.MPPT3_MaxCurrent = MPPT3_MaxCurrent;
            dbEntry.MPPT3_MaxShortCircuitCurrent = MPPT3_MaxShortCircuitCurrent;
            dbEntry.MPPT3_MaxPower = MPPT3_MaxPower * 1000;
            dbEntry.MPPT3_U_MPP_Min = MPPT3_U_MPP_Min;
            dbEntry.MPPT3_U_MPP_Max = MPPT3_U_MPP_Max;

            #endregion
            // The caller gets the same instance the base method returned, now also carrying the
            // inverter columns.
            return dbEntry;
        }
        /// <summary>
        /// Fills a new record with sample values in display units, after the base has applied its
        /// own defaults. The setters' Validate calls fire as each value is assigned.
        /// </summary>
        public override void InitDefaultValues()
        {
            base.InitDefaultValues();

            #region DB_TABLE: ProductsPVInverter

            // DC_PowerRating is 3.2 kW, stored as 3200 by GetDatabaseEntry.
            DC_PowerRating = 3.2;
            AC_PowerRating = 3d;
            StandbyConsumption = 5d;
            NightConsumption = 5d;
            MaxInputVoltageDC = 750d;
            NominalVoltageDC = 350d;
            NumberOfPhases = 1;
            MaxDC_Power = 3.6;
            MaxAC_Power = 3.3;
            FeedInFrom = 30d;
            // MaxCurrentDC is assigned before MaxShortCircuitCurrentDC, so the last check in this
            // pair runs with both sample values present: 11 and 15.
            MaxCurrentDC = 11d;
            MaxShortCircuitCurrentDC = 15d;
            DC_InputCount = 2d;
            // This gives a non-null AC voltage for a new record.
            VoltageAC = 230;
            WithTransformer = false;
            ChangeOfEtaDependentOnVoltage = 1d;
            // These are percent values, stored as 0.935 and 0.96.
            MatchingEtaMPP20 = 93.5;
            MatchingEtaMPP100 = 96;
            ParallelOperating = Parallelbetrieb.KeinParallelbetrieb;
            // Only tracker type 1 gets defaults. The type 2 and type 3 fields keep the values they
            // already held, which are zero for a newly constructed instance since nothing else in
            // this class assigns them.
            MPPT1_NrOf = 1;
            MPPT1_MaxCurrent = 11;
            // The sample short-circuit current of 15 is above the maximum current of 11, so the
            // load clamp in SetViewModel would leave it unchanged.
            MPPT1_MaxShortCircuitCurrent = 15;
            MPPT1_MaxPower = 3.6;
            MPPT1_U_MPP_Min = 330;
            // The maximum is assigned after the minimum, so its Validate call on MPPT1_U_MPP_Min
            // sees 330.
            MPPT1_U_MPP_Max = 600;
            // The inherited curve points are assigned after base.InitDefaultValues, so these
            // values replace any the base set for them.
            E5 = 89.4;
            E10 = 92;
            E20 = 94;
            E30 = 94.8;
            E50 = 95.5;
            E75 = 96.1;
            E100 = 96.7;

            #endregion
        }
        #region ctor
        /// <summary>
        /// The constructor assigns nothing. Defaults appear only when InitDefaultValues is called,
        /// and entry data only after SetViewModel.
        /// </summary>
        public ProductPvInverterViewModel()
        {
        }
        #endregion
    }
}
