namespace BravoMex.PV.Desktop.WinForms
{
    using Properties = BravoMex.Infrastructure.Resources.Properties;
    using QuareTix.PV.Common;
    using QuareTix.PV.Main.Inverter;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Models;
    using BravoMex.PV.Tools.InverterConfiguration;

    /// <summary>
    /// Chart figures for the system voltage check: the no-load voltage is compared against the
    /// lowest of the applicable system voltage limits.
    /// </summary>
    public class ValidU
    {
        #region Felder
        private double maximumForThePainting;
        public double Uleer;
        private double differenzPaintingMinimumMaximum;
        private double minimumForThePainting;
        private double differenzMaximumMinimum;
        private double differenzKleineresMaximumMinimum;
        private double maximum;
        private string maximumText;
        private double minimum;
        private double kleinereMaximum;
        private string textKleineresMaximum;
        private string pruefstellen;
        private ValidationMppTracker val;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ValidU(MppPruefungDTO anObj, ValidationMppTracker val)
        {
            // Val is assigned before Init so that the object is complete even though this class
            // does not read it during Init.
            this.Val = val;
            Init(anObj);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Die maximale Sapnnung für die Zeichnung
        /// </summary>
        public double MaximumForThePainting
        {
            get { return maximumForThePainting; }
            set { this.maximumForThePainting = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der maximalen und minimalen Spannung für die Zeichung
        /// </summary>
        public double DifferenzPaintingMinimumMaximum
        {
            get { return differenzPaintingMinimumMaximum; }
            set { this.differenzPaintingMinimumMaximum = value; }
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
        /// Die Differenz zwischen dem maximalen und minimale Spannung für die Zeichnung
        /// </summary>
        public double DifferenzMaximumMinimum
        {
            get { return differenzMaximumMinimum; }
            set { this.differenzMaximumMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen dem Wert vom kleineren Maximum und der minimale Spannung für die Zeichnung
        /// </summary>
        public double DifferenzKleineresMaximumMinimum
        {
            get { return differenzKleineresMaximumMinimum; }
            set { this.differenzKleineresMaximumMinimum = value; }
        }
        /// <summary>
        /// Die größte Spannung
        /// </summary>
        public double Maximum
        {
            get
            {
                return maximum;
            }
            set { this.maximum = value; }
        }
        /// <summary>
        /// Die größte Spannung im einem Text
        /// </summary>
        public string MaximumText
        {
            get
            {
                return maximumText;
            }
            set { this.maximumText = value; }
        }
        /// <summary>
        /// Die kleine Spannung
        /// </summary>
        public double Minimum
        {
            get
            {
                return minimum;
            }
            set { this.minimum = value; }
        }
        /// <summary>
        /// Das kleinere Maximum, das Nächste absolute Maximum nach den höchste 
        /// </summary>
        public double KleinereMaximum
        {
            get
            {
                return kleinereMaximum;
            }
            set { this.kleinereMaximum = value; }
        }
        /// <summary>
        /// Das kleinere Maximum in einem Text 
        /// </summary>
        public string TextKleineresMaximum
        {
            get
            {
                return textKleineresMaximum;
            }
            set { this.textKleineresMaximum = value; }
        }
        /// <summary>
        /// Werte für U0 in einem Text
        /// </summary>
        public string Pruefstellen
        {
            get { return this.pruefstellen; }
            set { this.pruefstellen = value; }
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
            var g = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;

            
                // This holds three candidate limits: the inverter DC maximum, the module system
                // voltage and an optional project limit. A value of 0 marks a limit that does not
                // apply.
                var maximaList = new List<Tuple<double, string>> {
                    new Tuple<double,string>(b.MaxDcVoltage, Properties.Resources.RS_SystemspannungWechselrichter),
                    new Tuple<double,string>(b.PvModuleModel.MaxSystemspannung(), Properties.Resources.RS_SystemspannungModul),
                    new Tuple<double,string>(g.IstMaxSystemSpannung ? g.MaxSystemSpannung.Value : 0, Properties.Resources.RS_Systemspannung) };
            // The smallest positive limit is the one that binds. If no candidate is above 0,
            // FirstOrDefault returns null and the next line throws.
            var max = maximaList.Where(x => x.Item1 > 0).OrderBy(x => x.Item1).FirstOrDefault(); // minimaler Wert größer 0

            // Die größte Spannung                
            KleinereMaximum = max.Item1;
            // Maximum and KleinereMaximum always hold the same limit here, so
            // DifferenzMaximumMinimum and DifferenzKleineresMaximumMinimum are equal.
            Maximum = max.Item1;

            // Die maximale Spannung für die Zeichnung
            MaximumForThePainting = 1.2 * Maximum;
            // The label for the binding limit is taken from the same tuple, so the text always
            // names the limit whose value is drawn.
            MaximumText = max.Item2;
            TextKleineresMaximum = max.Item2;

            // Die minimale Spannung
            Minimum = Math.Min(b.ULeer, KleinereMaximum);
            // Die minimale Spannung für die Zeichnung
            MinimumForThePainting = Minimum * 0.8;
            // This public field holds the raw no-load voltage, while Minimum may be clipped down
            // to the limit.
            Uleer = b.ULeer;


            #region Differenz    
            // The axis runs from 0.8 × min(ULeer, limit) to 1.2 × limit. For example, with ULeer
            // 900 and limit 1000, the axis runs from 720 to 1200, a span of 480, with the limit
            // mark at 280.
            DifferenzPaintingMinimumMaximum = MaximumForThePainting - MinimumForThePainting;
            DifferenzMaximumMinimum = Maximum - MinimumForThePainting;
            DifferenzKleineresMaximumMinimum = KleinereMaximum - MinimumForThePainting;
            #endregion


            // Wert als Text
            Pruefstellen = String.Format(Properties.Resources.RS_SpannungBeiGundT,
                Properties.Resources.RS_U0,
                (new BravoMex.PV.Tools.CalculationModule.NecTemperatures(QuareTix.PV.Main.ProjectController.ProjectModel).TLeerlauf + 273.15).ToUserValueAndUnitWithDecimalPlaces(0, BravoMex.Common.UnitConversion.Quantity.Temperatur) +
                ", " + g.GLeerU.ValueAndUnit);

        }
        #endregion
    }
}
