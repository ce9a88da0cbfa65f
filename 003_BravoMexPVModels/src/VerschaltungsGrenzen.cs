/*
 * Holds the limits and switches used when a PV string layout is checked against an inverter:
 * bounds for the dimensioning factor, how far the MPP voltage and input current may go over or
 * under, the temperatures and irradiances at which voltages are judged, and optional checks for
 * imbalance, maximum system voltage and a short-circuit factor. The constructor gives most
 * ValueForGui limits a default value, range, unit and resource-backed texts, and all flags start
 * false. Callers read and replace the values through the properties. GetIEC60364K1 turns the K1
 * switch and value into one factor, and GetUnit supplies the unit symbols for the percent,
 * irradiance and voltage fields.
 */
using System;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Klasse zur Speicherung der min und max Grenzen einzelner Konfigurationen
    /// die sich ändern können wie z.B. Wechselrichterparameter aus einem Prüfprotokoll
    /// IstDimFaktorBerechnen...  sind CheckBox bzw. VarButton Flags ob man Szenario berechnen oder anzeigen will
    /// </summary>
    public partial class VerschaltungsGrenzen
    {
        private ValueForGui<double> _absMaxDimFaktor;
        private ValueForGui<double> _absMaxMppUFaktor;
        private ValueForGui<double> _absMaxIwr;
        private ValueForGui<double> _absMinDimFaktor;
        private ValueForGui<double> _absMinMppUFaktor;
        private ValueForGui<double> _gLeerU;
        private ValueForGui<double> _gMaxMppU;
        private ValueForGui<double> _gMinMppU;
        private bool _istDimFaktorBerechnen;
        private bool _istMaxSystemSpannung;
        private bool _istSchieflast;
        private bool _istIEC60364_K1;
        private ValueForGui<double> _maxSystemSpannung;
        private bool _necTemperatures;
        private bool _allowInvalidConfiguration;
        private ValueForGui<double> _relMaxDimFaktor;
        private ValueForGui<double> _relMaxMppUFaktor;
        private ValueForGui<double> _relMaxIwr;
        /// <summary>
        /// Unlike the other limits this is a bare double without GUI metadata, and the constructor
        /// does not set it, so it stays 0 until assigned.
        /// </summary>
        private double _absMaxShortCircuitCurrent;
        private ValueForGui<double> _relMinDimFaktor;
        private ValueForGui<double> _relMinMppUFaktor;
        private ValueForGui<double> _schieflast;
        private ValueForGui<double> _iEC60364_K1;
        private ValueForGui<double> _tleerSicherheit;
        private ValueForGui<double> _tleerU;
        private ValueForGui<double> _tmaxMppU;
        private ValueForGui<double> _tminMppU;
        private ValueForGui<double> _tmaxMppSicherheit;
        private ValueForGui<double> _tminMppSicherheit;

        /// <summary>Absolut maximales Verhältnis der AC-Nennleistung des Wechselrichters
        /// zur DC-Nennleistung des PV-Generators</summary>
        public ValueForGui<double> AbsMaxDimFaktor { get { return _absMaxDimFaktor; } set { _absMaxDimFaktor = value; } }

        /// <summary>
        /// Stored as a fraction with percent quantity: the default of 0.05 is the absolute margin
        /// by which the MPP voltage range may be exceeded.
        /// </summary>
        public ValueForGui<double> AbsMaxMppUFaktor { get { return _absMaxMppUFaktor; } set { _absMaxMppUFaktor = value; } }

        public ValueForGui<double> AbsMaxIwr { get { return _absMaxIwr; } set { _absMaxIwr = value; } }

        /// <summary>Absolut minimales Verhältnis der AC-Nennleistung des Wechselrichters
        /// zur DC-Nennleistung des PV-Generators</summary>
        public ValueForGui<double> AbsMinDimFaktor { get { return _absMinDimFaktor; } set { _absMinDimFaktor = value; } }

        public ValueForGui<double> AbsMinMppUFaktor { get { return _absMinMppUFaktor; } set { _absMinMppUFaktor = value; } }

        public ValueForGui<double> GLeerU { get { return _gLeerU; } set { _gLeerU = value; } }

        public ValueForGui<double> GMaxMppU { get { return _gMaxMppU; } set { _gMaxMppU = value; } }

        public ValueForGui<double> GMinMppU { get { return _gMinMppU; } set { _gMinMppU = value; } }

        /// <summary>
        /// Ist der Dimensionierungsfaktor berechnen angehakt?
        /// </summary>
        public bool IstDimFaktorBerechnen { get { return _istDimFaktorBerechnen; } set { _istDimFaktorBerechnen = value; } }

        /// <summary>
        /// Ist die Maximale Systemspannung angehakt?
        /// </summary>
        public bool IstMaxSystemSpannung { get { return _istMaxSystemSpannung; } set { _istMaxSystemSpannung = value; } }

        /// <summary>
        /// Ist der Wert Schieflast angehakt?
        /// </summary>
        public bool IstSchieflast { get { return _istSchieflast; } set { _istSchieflast = value; } }

        /// <summary>
        /// Sind die Spitzenkurzschlussprobleme nach IEC60364 angehakt?
        /// </summary>
        public bool IstIEC60364_K1 { get { return _istIEC60364_K1; } set { _istIEC60364_K1 = value; } }

        /// <summary>
        /// Maximale Systemspannung z.B. für Installation am Dach
        /// </summary>
        public ValueForGui<double> MaxSystemSpannung { get { return _maxSystemSpannung; } set { _maxSystemSpannung = value; } }

        /// <summary>
        /// A plain switch with no value of its own; it starts false and nothing in this class reads
        /// it.
        /// </summary>
        public bool NecTemperatures { get { return _necTemperatures; } set { _necTemperatures = value; } }

        /// <summary>
        /// Sind inkompatible Konfigurationen erlaubt?
        /// </summary>
        public bool AllowInvalidConfiguration { get { return _allowInvalidConfiguration; } set { _allowInvalidConfiguration = value; } }

        /// <summary>Relativ maximales Verhältnis der AC-Nennleistung des Wechselrichters
        /// zur DC-Nennleistung des PV-Generators</summary>
        public ValueForGui<double> RelMaxDimFaktor { get { return _relMaxDimFaktor; } set { _relMaxDimFaktor = value; } }

        public ValueForGui<double> RelMaxMppUFaktor { get { return _relMaxMppUFaktor; } set { _relMaxMppUFaktor = value; } }

        public ValueForGui<double> RelMaxIwr { get { return _relMaxIwr; } set { _relMaxIwr = value; } }

        /// <summary>
        /// Absolutes Maximum des Wechselrichters für den Kurzschlussstrom
        /// </summary>
        public double AbsMaxShortCircuitCurrent { get { return _absMaxShortCircuitCurrent; } set { _absMaxShortCircuitCurrent = value; } }

        /// <summary>Relativ minimales Verhältnis der AC-Nennleistung des Wechselrichters
        /// zur DC-Nennleistung des PV-Generators</summary>
        public ValueForGui<double> RelMinDimFaktor { get { return _relMinDimFaktor; } set { _relMinDimFaktor = value; } }

        public ValueForGui<double> RelMinMppUFaktor { get { return _relMinMppUFaktor; } set { _relMinMppUFaktor = value; } }

        public ValueForGui<double> Schieflast { get { return _schieflast; } set { _schieflast = value; } }

        public ValueForGui<double> IEC60364_K1 { get { return _iEC60364_K1; } set { _iEC60364_K1 = value; } }


        /// <summary>
        /// The constructor does not create this value or the two safety temperatures below, so they
        /// are null until a caller assigns them.
        /// </summary>
        public ValueForGui<double> TleerSicherheit { get { return _tleerSicherheit; } set { _tleerSicherheit = value; } }

        public ValueForGui<double> TleerU { get { return _tleerU; } set { _tleerU = value; } }

        public ValueForGui<double> TmaxMppU { get { return _tmaxMppU; } set { _tmaxMppU = value; } }

        public ValueForGui<double> TminMppU { get { return _tminMppU; } set { _tminMppU = value; } }

        public ValueForGui<double> TmaxMppSicherheit { get { return _tmaxMppSicherheit; } set { _tmaxMppSicherheit = value; } }

        public ValueForGui<double> TminMppSicherheit { get { return _tminMppSicherheit; } set { _tminMppSicherheit = value; } }

        public VerschaltungsGrenzen()
        {
            // The labels are passed as delegates that ignore their argument, so each resource
            // string is read when the delegate is invoked, not here. The four dimensioning
            // defaults are nested: absolute minimum 0.9 ≤ relative minimum 1 ≤ relative maximum
            // 1.2 ≤ absolute maximum 1.4. Only the absolute ends get a range: at least 0.001 and
            // at most 2.
            AbsMinDimFaktor = new ValueForGui<double>(_ => Resources.RS_AbsolutesMinimumDesDimensionierungsfaktors, _ => Resources.RS_MinimalerDimensionierungsfaktor)
            { Min = 0.001, UnitText = GetUnit(Unit.Prozent), Value = 0.9, Quantity = Quantity.Prozent };

            RelMinDimFaktor = new ValueForGui<double>(_ => Resources.RS_RelativesMinimumDesDimensionierungsfaktors, _ => Resources.RS_MinimalerDimensionierungsfaktor)
            { UnitText = GetUnit(Unit.Prozent), Value = 1, Quantity = Quantity.Prozent };

            AbsMaxDimFaktor = new ValueForGui<double>(_ => Resources.RS_AbsolutesMaximumDesDimensionierungsfaktors, _ => Resources.RS_MaximalerDimensionierungsfaktor)
            { Max = 2, UnitText = GetUnit(Unit.Prozent), Value = 1.4, Quantity = Quantity.Prozent };

            RelMaxDimFaktor = new ValueForGui<double>(_ => Resources.RS_RelativesMaximumDesDimensionierungsfaktors, _ => Resources.RS_MaximalerDimensionierungsfaktor)
            { UnitText = GetUnit(Unit.Prozent), Value = 1.2, Quantity = Quantity.Prozent };

            IstDimFaktorBerechnen = false;

            // The relative overshoot limit may go as low as -0.50, which puts it below the MPP
            // voltage itself. Its default of 0 sits inside the absolute default of 0.05.
            RelMaxMppUFaktor = new ValueForGui<double>(_ => Resources.RS_UeberschreitenDerMPPSpannungRelativesMaximum, _ => Resources.RS_UeberschreitenDerMPPSpannung)
            { Min = -0.50, UnitText = GetUnit(Unit.Prozent), Value = 0.0, Quantity = Quantity.Prozent };

            AbsMaxMppUFaktor = new ValueForGui<double>(_ => Resources.RS_UeberschreitenDerMPPSpannungAbsolutesMaximum, _ => Resources.RS_UeberschreitenDerMPPSpannung)
            { Max = 2, UnitText = GetUnit(Unit.Prozent), Value = 0.05, Quantity = Quantity.Prozent };


            // This is the only limit here whose second text delegate returns an empty string. Its
            // range starts at 0.
            RelMinMppUFaktor = new ValueForGui<double>(_ => Resources.RS_UnterschreitenDerMPPSpannungRelativesMinimum, _ => string.Empty)
            { Min = 0.0, UnitText = GetUnit(Unit.Prozent), Value = 0.0, Quantity = Quantity.Prozent };

            AbsMinMppUFaktor = new ValueForGui<double>(_ => Resources.RS_UnterschreitenDerMPPSpannungAbsolutesMinimum, _ => Resources.RS_UnterschreitenDerMPPSpannung)
            { Max = 2, UnitText = GetUnit(Unit.Prozent), Value = 0.05, Quantity = Quantity.Prozent };

            // Input-current overshoot follows the same relative/absolute pattern: the relative
            // default is 0.05, the absolute default 0.1, and the absolute range ends at 2.
            RelMaxIwr = new ValueForGui<double>(_ => Resources.RS_UeberschreitenDesEingangsstromsRelativesMaximum, _ => Resources.RS_UeberschreitenDesEingangsstroms)
            { Min = 0, UnitText = GetUnit(Unit.Prozent), Value = 0.05, Quantity = Quantity.Prozent };

            AbsMaxIwr = new ValueForGui<double>(_ => Resources.RS_UeberschreitenDesEingangsstromsAbsolutesMaximum, _ => Resources.RS_UeberschreitenDesEingangsstroms)
            { Max = 2, UnitText = GetUnit(Unit.Prozent), Value = 0.1, Quantity = Quantity.Prozent };

            // The temperatures set Unit and Quantity, not a UnitText. The minimum MPP voltage is
            // judged at a hot 70 °C and the maximum at a cooler 15 °C, because module voltage
            // falls as temperature rises.
            TminMppU = new ValueForGui<double>(_ => Resources.RS_Temperatur)
            {
                Min = -50.0,
                Max = 120.0,
                Unit = Unit.Celsius,
                Quantity = Quantity.Temperatur,
                Value = 70.0
            };

            TmaxMppU = new ValueForGui<double>(_ => Resources.RS_Temperatur)
            {
                Min = -50.0,
                Max = 120,
                Unit = Unit.Celsius,
                Quantity = Quantity.Temperatur,
                Value = 15.0
            };

            // Open-circuit voltage is judged at a cold -10 °C, where it is highest. The lower end
            // of the range is -100 °C, lower than that of the two MPP temperatures.
            TleerU = new ValueForGui<double>(_ => Resources.RS_Temperatur)
            {
                Min = -100,
                Max = 120,
                Unit = Unit.Celsius,
                Quantity = Quantity.Temperatur,
                Value = -10
            };

            // The irradiance values default to 1000 W/m² with an upper end of 1100. They get a
            // UnitText but no Quantity, and the two MPP irradiances accept values down to -10.
            GMinMppU = new ValueForGui<double>(_ => Resources.RS_Einstrahlung)
            {
                Min = -10.0,
                Max = 1100,
                UnitText = GetUnit(Unit.WattProQM),
                Value = 1000
            };

            GMaxMppU = new ValueForGui<double>(_ => Resources.RS_Einstrahlung)
            {
                Min = -10.0,
                Max = 1100,
                UnitText = GetUnit(Unit.WattProQM),
                Value = 1000
            };

            // The open-circuit irradiance range starts at 0, unlike the two MPP irradiances above.
            GLeerU = new ValueForGui<double>(_ => Resources.RS_Einstrahlung)
            {
                Min = 0,
                Max = 1100,
                UnitText = GetUnit(Unit.WattProQM),
                Value = 1000
            };

            NecTemperatures = false;

            IstSchieflast = false;
            // This percentage sits on a 0 to 100 scale, so 4.6 means 4.6 percent. The percent
            // limits above are fractions such as 0.05, so they use a different scale.
            // IstSchieflast, set just above, starts false.
            Schieflast = new ValueForGui<double>(_ => Resources.RS_WertDerSchieflast, _ => Resources.RS_Schieflastwert)
            {
                Min = 0,
                Max = 100,

                UnitText = GetUnit(Unit.Prozent),
                Value = 4.6
            };

            IstMaxSystemSpannung = false;
            // The maximum system voltage defaults to 1000 V within a range of 10 to 1500 V, and
            // its switch IstMaxSystemSpannung starts false.
            MaxSystemSpannung = new ValueForGui<double>(_ => Resources.RS_MaxSystemSpannung)
            {
                Min = 10,
                Max = 1500,

                UnitText = GetUnit(Unit.Volt),
                Value = 1000
            };

            IstIEC60364_K1 = false;
            // The short-circuit factor has no unit, hence the empty UnitText. It defaults to 1.25
            // within a range of 0 to 3, and callers should read it through GetIEC60364K1 rather
            // than directly.
            IEC60364_K1 = new ValueForGui<double>(_ => Resources.RS_KurzschlussstrompruefungIEC60364)
            {
                Min = 0,
                Max = 3,

                UnitText = "",
                Value = 1.25
            };
        }

        public double GetIEC60364K1()
        {
            // When the check is off, the method returns the neutral factor 1 whatever the stored
            // value is. With the default switch false it gives 1; after IstIEC60364_K1 is set true
            // it gives 1.25 unless the value was changed.
            if (!IstIEC60364_K1)
                return 1;

            return IEC60364_K1.Value;
        }

        /// <summary>
        /// The symbol of the unit, shown next to a limit.
        /// </summary>
        private static string GetUnit(Unit unit)
        {
            // Each UnitText set in the constructor comes from here, so every field that uses it
            // shows the symbol of the Unit it passes.
            return unit.Symbol;
        }
    }
}
