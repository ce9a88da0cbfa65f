namespace BravoMex.PV.Desktop.WinForms
{
    using QuareTix.PV.Common;
    using QuareTix.PV.Main.Inverter;
    using System.Collections.Generic;
    using BravoMex.PV.Models;
    using BravoMex.PV.Tools.InverterConfiguration;


    /// <summary>
    /// Chart figures for the MPP voltage check, all computed once in the constructor; the Differenz
    /// values are offsets from MinimumForThePainting so a chart can place each mark as a distance
    /// from its lower edge.
    /// </summary>
    public class ValidateMppU
    {
        #region Felder
        private double absoluteMaximum;
        private double absoluteMinimum;
        private double differenzAbsoluteMPPSpannungen;
        private double differenzObereGrenzeMinimum;
        private double differenzObererWertMinimum;
        private double differenzRelMaximumMinimum;
        private double differenzRelMinimumMinimum;
        private double differenzUntereGrenzeMinimum;
        private double differenzUntererWertMinimum;
        private string mPPTrackingBereich;
        private double obereGrenze;
        private string unterePruefstelle;
        private double untererWert;
        private double obererWert;
        private List<double> unterestrangwerte;
        private List<double> oberestrangwerte;
        private string oberepruefstelle;
        private double untereGrenze;
        private double maximumForThePainting;
        private double minimumForThePainting;
        private double differenzPaintingMinimumMaximum;
        private double differenzAbsMinimuMinimum;
        private ValidationMppTracker val;
        #endregion


        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ValidateMppU(MppPruefungDTO data, ValidationMppTracker val)
        {
            // Val has to be set before Init runs, because Init reads the test voltages and
            // per-string values through it.
            this.Val = val;
            Init(data);
        }
        #endregion



        #region Properties

        /// <summary>
        /// Maximaler MPP-Spannungswert in Volt
        /// </summary>
        public double AbsolutesMaximum
        {
            get { return this.absoluteMaximum; }
            set { this.absoluteMaximum = value; }
        }
        /// <summary>
        /// Minimaled MPP-Spanungswert in Volt
        /// </summary>
        public double AbsolutesMinimum
        {
            get { return this.absoluteMinimum; }
            set { this.absoluteMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der minimailen und maximalen MPP-Spannung in Volt
        /// </summary>
        public double DifferenzAbsoluteMPPSpannungen
        {
            get { return this.differenzAbsoluteMPPSpannungen; }
            set { this.differenzAbsoluteMPPSpannungen = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der oberen Tracking- und der minimalen absoluten Toleranzgrenze
        /// </summary>
        public double DifferenzObereGrenzeMinimum
        {
            get
            {
                return this.differenzObereGrenzeMinimum;
            }
            set { this.differenzObereGrenzeMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der oberen Prüfspannung und der minimalen absoluten Toleranzgrenze
        /// </summary>
        public double DifferenzObererWertMinimum
        {
            get { return this.differenzObererWertMinimum; }
            set { this.differenzObererWertMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der maximalen relativen und minimalen absoluten Toleranzgrenze
        /// </summary>
        public double DifferenzRelMaximumMinimum
        {
            get { return this.differenzRelMaximumMinimum; }
            set { this.differenzRelMaximumMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der minimalen relativen und minimalen absoluten Toleranzgrenze
        /// </summary>
        public double DifferenzRelMinimumMinimum
        {
            get { return this.differenzRelMinimumMinimum; }
            set { this.differenzRelMinimumMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der unteren Tracking- und der minimalen absoluten Toleranzgrenze
        /// </summary>
        public double DifferenzUntereGrenzeMinimum
        {
            get { return this.differenzUntereGrenzeMinimum; }
            set { this.differenzUntereGrenzeMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der unteren Prüfspannung und der minimalen absoluten Toleranzgrenze
        /// </summary>
        public double DifferenzUntererWertMinimum
        {
            get { return this.differenzUntererWertMinimum; }
            set { this.differenzUntererWertMinimum = value; }
        }
        /// <summary>
        /// Der Tracking-Bereich im einem Text
        /// </summary>
        public string MPPTrackingBereich
        {
            get
            {
                return this.mPPTrackingBereich;
            }
            set { this.mPPTrackingBereich = value; }
        }
        /// <summary>
        /// Die obere Tracking-Spannung in Volt
        /// </summary>
        public double ObereGrenze
        {
            get { return this.obereGrenze; }
            set { this.obereGrenze = value; }
        }
        /// <summary>
        /// Der Text für die untere Prüfstelle
        /// </summary>
        public string UnterePruefstelle
        {
            get { return this.unterePruefstelle; }
            set { this.unterePruefstelle = value; }
        }
        /// <summary>
        /// Die untere Prüfspannung in Volt
        /// </summary>
        public double UntererWert
        {
            get { return this.untererWert; }
            set { this.untererWert = value; }
        }
        /// <summary>
        /// Die obere Prüfspannung in Volt
        /// </summary>
        public double ObererWert
        {
            get { return this.obererWert; }
            set { this.obererWert = value; }
        }
        /// <summary>
        /// Die untere MPP-Spannung aller Strings
        /// </summary>
        public List<double> UntereStrangWerte
        {
            get { return this.unterestrangwerte; }
            set { this.unterestrangwerte = value; }
        }
        /// <summary>
        /// Die obere MPP-Spannung aller Strings
        /// </summary>
        public List<double> ObereStrangWerte
        {
            get { return this.oberestrangwerte; }
            set { this.oberestrangwerte = value; }
        }
        /// <summary>
        /// Der Text für die obere Prüfstelle
        /// </summary>
        public string OberePruefstelle
        {
            get { return this.oberepruefstelle; }
            set { this.oberepruefstelle = value; }
        }
        /// <summary>
        /// Die untere Tracking-Spannung in Volt
        /// </summary>
        public double UntereGrenze
        {
            get { return this.untereGrenze; }
            set { this.untereGrenze = value; }
        }
        /// <summary>
        /// Die maximale Spannung für die Zeichnung
        /// </summary>
        public double MaximumForThePainting
        {
            get { return maximumForThePainting; }
            set { this.maximumForThePainting = value; }
        }
        /// <summary>
        /// Die minimale Spannung für die Zeichnung
        /// </summary>
        public double MinimumForThePainting
        {
            get { return minimumForThePainting; }
            set { this.minimumForThePainting = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der maximale und minimale Spannung für die Zeichnung
        /// </summary>
        public double DifferenzPaintingMinimumMaximum
        {
            get { return differenzPaintingMinimumMaximum; }
            set { this.differenzPaintingMinimumMaximum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der minimalen absoluten Toleranzgrenze und dem kleinsten absoluten MPP-Spannung
        /// </summary>
        public double DifferenzAbsMinimuMinimum
        {
            get { return differenzAbsMinimuMinimum; }
            set { this.differenzAbsMinimuMinimum = value; }
        }
        /// <summary>
        /// Die Validation der MPP
        /// </summary>
        public ValidationMppTracker Val
        {
            get { return this.val; }
            set { this.val = value; }
        }
        #endregion


        #region Methoden

        /// <summary>
        /// Methode zur Initialisierung der Klasse
        /// </summary>        
        private void Init(MppPruefungDTO b)
        {            
            // Every factor below comes from the project's current connection limits, so the
            // figures reflect those limits only at construction time and are not recomputed if
            // they change later.
            var g = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
            // Die untere absolute Tracking-Spannung in Volt
            UntereGrenze = b.MppWrapper.UmppMin;
            // Die obere absolute Tracking-Spannung in Volt
            ObereGrenze = b.MppWrapper.UmppMax;

            // Die untere absolute Toleranzgrenze in Volt
            var minimalerMppSpannung = UntereGrenze * (1 - g.RelMinMppUFaktor.Value);
            // Die obere absolute Toleranzgrenze in Volt
            var maximalerMppSpannung = ObereGrenze * (1 + g.RelMaxMppUFaktor.Value);

            // Die minimale MPP-Spannung in Volt
            AbsolutesMinimum = UntereGrenze * (1 - g.AbsMinMppUFaktor.Value);
            // Die maximale MPP-Spannung in Volt
            AbsolutesMaximum = ObereGrenze * (1 + g.AbsMaxMppUFaktor.Value);

            // Die Zusatz-10%-Spannung für die Zeichnung
            var quote10 = AbsolutesMaximum * 0.1;
            // Die maximale Spannung für die Zeichnung
            MaximumForThePainting = AbsolutesMaximum + quote10;
            // Die minimale Spannung für die Zeichnung
            MinimumForThePainting = AbsolutesMinimum - quote10;

            // Die untere Tracking spannung
            var untereGrenze = UntereGrenze;
            // Die obere Tracking-Spannung
            var obereGrenze = ObereGrenze;
            // Wert als Text
            MPPTrackingBereich = untereGrenze.ToString() + " … " + obereGrenze.ToString();
            
            
            // Temperatures are read from the current project model; TMin, TMax and TLeerlauf feed
            // both the test-point calculation and the labels built further down.
            var temperaturen = new BravoMex.PV.Tools.CalculationModule.NecTemperatures(QuareTix.PV.Main.ProjectController.ProjectModel);
            var prufstelle = new PruefstellenDTO()
            {
                Einbausituation = b.AreaModel.UsedEinbausituation,
                PvModuleModel = b.PvModuleModel,
                GLeer = g.GLeerU.Value,
                GMax = g.GMaxMppU.Value,
                GMin = g.GMinMppU.Value,
                TLeer = temperaturen.TLeerlauf,
                TMax = temperaturen.TMax,
                TMin = temperaturen.TMin,
            };
            // Die Spannugnswerte der Prüfstellen laden
            CalculatePruefstellen.Instance.Calculate(prufstelle);
            // These getters are read after Calculate has been called on the test-point data, so
            // keep that call first if the order of steps is changed.
            var unterePrufspannung = Val.GetUMinPruef;
            var oberePrufspannung = Val.GetUMPPMaxPruef;

            var einheitGMinMppU = g.GMinMppU.ValueAndUnit;
            // 273.15 is added before the unit conversion, so the value handed to the formatter is
            // in kelvin; for example, -10 becomes 263.15 and is shown with no decimals.
            var zelltempTMin = (temperaturen.TMin + 273.15).ToUserValueAndUnitWithDecimalPlaces(0, BravoMex.Common.UnitConversion.Quantity.Temperatur);
            var einheitGMAXMppU = g.GMaxMppU.ValueAndUnit;
            var zelltempTMax = (temperaturen.TMax + 273.15).ToUserValueAndUnitWithDecimalPlaces(0, BravoMex.Common.UnitConversion.Quantity.Temperatur);

            
            UntererWert = unterePrufspannung;
            ObererWert = oberePrufspannung;

            // Reset to null on every build; the charts must treat null as a single-string tracker
            // with no per-string marks.
            UntereStrangWerte = null;
            ObereStrangWerte = null;

            // Per-string values are only filled for a multi-string tracker with more than one
            // string and more than one counted string. The single & still evaluates both sides, so
            // GetStringCount always runs even when Count is 1.
            if (Val.MPP.Data.IsPolyString && Val.MPP.Data.Strings.Count > 1 & Val.MPP.Data.Strings.GetStringCount(false, true) > 1)
            {
                UntereStrangWerte = Val.GetSpannungPruef(StromSpannungstyp.UMPPMin);
                ObereStrangWerte = Val.GetSpannungPruef(StromSpannungstyp.UMPPMax);
            }

            // The labels pair a cell temperature with an irradiance: the lower test point uses
            // TMin with GMinMppU, the upper one uses TMax with GMaxMppU.
            UnterePruefstelle = $"{zelltempTMin}, {einheitGMinMppU}";
            OberePruefstelle = $"{zelltempTMax}, {einheitGMAXMppU}";


            // Die Differenz zwischen der maximale und minimale Spannung für die Zeichnung
            DifferenzPaintingMinimumMaximum = this.MaximumForThePainting - this.MinimumForThePainting;
            // Die Differenz zwischen der minimalen absoluten Toleranzgrenze und dem kleinsten absoluten MPP-Spannung
            DifferenzAbsMinimuMinimum= AbsolutesMinimum - MinimumForThePainting;
            // Die Differenz zwischen der minimalen relativen und minimalen absoluten Toleranzgrenze
            DifferenzRelMinimumMinimum = minimalerMppSpannung - MinimumForThePainting;
            // Die Differenz zwischen der unteren Prüfspannung und der minimalen absoluten Toleranzgrenze
            DifferenzUntererWertMinimum = unterePrufspannung - this.MinimumForThePainting;
            // Die Differenz zwischen der oberen Prüfspannung und der minimalen absoluten Toleranzgrenze
            DifferenzObererWertMinimum = oberePrufspannung - this.MinimumForThePainting;
            // Die Differenz zwischen der minimalen absoluten Toleranzgrenze und der maximalen absoluten Toleranzgrenze
            DifferenzAbsoluteMPPSpannungen = AbsolutesMaximum - AbsolutesMinimum;
            // Die Differenz zwischen der unteren Tracking- und der minimalen absoluten Toleranzgrenze
            DifferenzUntereGrenzeMinimum = UntereGrenze - this.MinimumForThePainting;
            // Die Differenz zwischen der oberen Tracking- und der minimalen absoluten Toleranzgrenze
            DifferenzObereGrenzeMinimum = ObereGrenze - this.MinimumForThePainting; 
            // Die Differenz zwischen der maximalen relativen und minimalen absoluten Toleranzgrenze
            DifferenzRelMaximumMinimum = maximalerMppSpannung - minimalerMppSpannung;
        }

        #endregion
    }
}
