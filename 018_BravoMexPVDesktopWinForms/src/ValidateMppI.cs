namespace BravoMex.PV.Desktop.WinForms
{
    using QuareTix.PV.Main.Inverter;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Models;
    using BravoMex.PV.Tools.InverterConfiguration;

    /// <summary>
    /// Chart figures for the maximum input current check. All Differenz values are offsets from
    /// Minimum, which is the lower edge of the current axis.
    /// </summary>
    public class ValidateMppI
    {
        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ValidateMppI(MppPruefungDTO data, ValidationMppTracker val)
        {
            // Val has to be set before Init, because Init takes the tracker limit and the STC
            // currents from it.
            this.Val = val;
            Init(data);
        }
        #endregion

        #region Felder
        private double absoluteMaximum;
        private double differenzAbsMaximumMinimum;
        private double differenzObereGrenzeMinimum;
        private double differenzObereGrenzeIscMinimum;
        private double differenzOberePruefungMinimum;
        private double differenzOberePruefungIscMinimum;
        private double differenzRelMaximumMinimum;
        private double minimum;
        private double obereGrenze;
        private double obereGrenzeIsc;
        private double oberePruefung;
        private double oberePruefungIsc;
        private double maximumForThePainting;
        private double differenzPaintMaximumMinimum;
        private List<List<double>> substrangstromwerte;
        private ValidationMppTracker val;
        #endregion



        #region Properties

        /// <summary>
        /// Der zulässige maximale absolute Strom
        /// </summary>
        public double AbsolutesMaximum
        {
            get { return absoluteMaximum; }
            set { this.absoluteMaximum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen dem zulässigen absoluten maximalen Strom und dem minimalen Strom für die Zeichnung
        /// </summary>
        public double DifferenzAbsMaximumMinimum
        {
            get { return differenzAbsMaximumMinimum; }
            set { this.differenzAbsMaximumMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der oberen relativen Toleranzgrenze der maximalen Spannung und dem minimalen Strom für die Zeichnung
        /// </summary>
        public double DifferenzObereGrenzeMinimum
        {
            get { return differenzObereGrenzeMinimum; }
            set { this.differenzObereGrenzeMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen dem Kurzschlussstrom des Wechselrichters und dem minimalen Strom für die Zeichnung
        /// </summary>
        public double DifferenzObereGrenzeIscMinimum
        {
            get { return differenzObereGrenzeIscMinimum; }
            set { this.differenzObereGrenzeIscMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen den Prüfstrom bei T_min + 20 K und E_max und dem minimalen Strom für die Zeichnung
        /// </summary>
        public double DifferenzOberePruefungMinimum
        {
            get
            {
                return this.differenzOberePruefungMinimum;
            }
            set { this.differenzOberePruefungMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen den Prüfstrom bei Kurschlussstrom des Wechselrichters und der minimale Strom für die Zeichnung
        /// </summary>
        public double DifferenzOberePruefungIscMinimum
        {
            get { return differenzOberePruefungIscMinimum; }
            set { this.differenzOberePruefungIscMinimum = value; }
        }
        /// <summary>
        /// Die Differenz zwischen der obere relative Toleranzgrenze der maximalen Spannung und die unteren tatsächliche MPP-Spannung für die Zeichnung
        /// </summary>
        public double DifferenzRelMaximumMinimum
        {
            get { return differenzRelMaximumMinimum; }
            set { this.differenzRelMaximumMinimum = value; }
        }
        /// <summary>
        /// Der minimale Strom für die Zeichnnung
        /// </summary>
        public double Minimum
        {

            get { return minimum; }
            set { this.minimum = value; }
        }
        /// <summary>
        /// Der maximale Strom
        /// </summary>
        public double ObereGrenze
        {
            get { return obereGrenze; }
            set { this.obereGrenze = value; }
        }
        /// <summary>
        /// Der maximale Strom bei Kurzschluss
        /// </summary>
        public double ObereGrenzeIsc
        {
            get { return obereGrenzeIsc; }
            set { this.obereGrenzeIsc = value; }
        }
        /// <summary>
        /// Der maximale Strom vom STC-Prüfung
        /// </summary>
        public double OberePruefung
        {
            get { return oberePruefung; }
            set { this.oberePruefung = value; }
        }
        /// <summary>
        /// Der maximale Strom bei Kurzschluss vom STC-Prüfung
        /// </summary>
        public double OberePruefungIsc
        {
            get { return oberePruefungIsc; }
            set { this.oberePruefungIsc = value; }
        }
        /// <summary>
        /// Der maximale Strom für die Zeichnung
        /// </summary>
        public double MaximumForThePainting
        {
            get { return maximumForThePainting; }
            set { this.maximumForThePainting = value; }
        }
        /// <summary>
        /// Die Differenz zwischen dem zulässigen absoluten maximalen Strom und dem minimalen Strom für die Zeichnung
        /// </summary>
        public double DifferenzPaintMaximumMinimum
        {
            get { return differenzPaintMaximumMinimum; }
            set { this.differenzPaintMaximumMinimum = value; }
        }
        /// <summary>
        /// Der Substring Strom aller Strings
        /// </summary>
        public List<List<double>> SubStrangStromWerte
        {
            get { return this.substrangstromwerte; }
            set { this.substrangstromwerte = value; }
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

            // Der maximale Strom
            ObereGrenze = Val.GetDefaultGrenze().CalculateMaxStrom(true, false);
            // Der maximale Strom bei Kurzschluss
            ObereGrenzeIsc = b.MaxDcShortCircuitCurrent;
            // Der maximale Strom vom STC-Prüfung
            OberePruefung = Val.GetSTCStrom;
            // Der maximale Strom bei Kurzschluss vom STC-Prüfung
            OberePruefungIsc = Val.GetSTCStromIsc;

            // Der minimale Strom
            Minimum = 0.6 * Math.Min(ObereGrenze, OberePruefung);
            // Der Zusatzfaktor für die relative maximale Spannung
            var quote10 = ObereGrenze * (1 + g.RelMaxIwr.Value);
            
            // Die maximale Strom für man soll nach Außen hin besser sehen
            AbsolutesMaximum = Math.Max(ObereGrenzeIsc, ObereGrenze) * (1 + g.AbsMaxIwr.Value);
            
            // Der maximale Strom für die Zeichnug
            MaximumForThePainting = 1.1 * AbsolutesMaximum;

            // Die Differenz zwischen der maximale und minimale Spannung für die Zeichnung
            DifferenzPaintMaximumMinimum = this.MaximumForThePainting - this.Minimum;
            // Die Differenz zwischen dem zulässigen absoluten maximalen Strom und dem minimalen Strom für die Zeichnung
            DifferenzAbsMaximumMinimum = b.MaxDcShortCircuitCurrent > b.MaxDcCurrent ? Math.Min(ObereGrenzeIsc, (ObereGrenze * (1 + g.AbsMaxIwr.Value))) - this.Minimum : (ObereGrenze * (1 + g.AbsMaxIwr.Value)) - this.Minimum;
            // Die Differenz zwischen der oberen relative Toleranzgrenze der maximalen Spannung und die unteren tatsächliche MPP-Spannung für die Zeichnung
            DifferenzRelMaximumMinimum = quote10 - this.Minimum;
            // Die Differenz zwischen der obere relative Toleranzgrenze der maximalen Spannung und dem minimalen Strom für die Zeichnung
            DifferenzObereGrenzeMinimum = ObereGrenze - this.Minimum;
            // Die Differenz zwischen dem Kurzschlussstrom des Wechselrichters und dem minimalen Strom für die Zeichnung
            DifferenzObereGrenzeIscMinimum = ObereGrenzeIsc - this.Minimum;
            // Die Differenz zwischen den Prüfstrom bei T_min + 20 K und E_max und dem minimalen Strom für die Zeichnung
            DifferenzOberePruefungMinimum = OberePruefung - this.Minimum;
            // Die Differenz zwischen den Prüfstrom bei Kurschlussstrom des Wechselrichters und der minimale Strom für die Zeichnung
            DifferenzOberePruefungIscMinimum = OberePruefungIsc - this.Minimum;
            

            // This scans for any string that is split into more than one substring. Per-substring
            // currents are only loaded if such a string exists.
            List<StringConfigurations> strings = Val.MPP.GetStringsWithSubstrings(false);
            bool stringInSubstringIsVorhanden = false;
            foreach(StringConfigurations string1 in strings)
            {
                if(string1.Count > 1)
                {
                    stringInSubstringIsVorhanden = true;
                }
            }
            if(stringInSubstringIsVorhanden)
            {
                // When no string has substrings, SubStrangStromWerte keeps its default value of
                // null, so the charts must handle null.
                SubStrangStromWerte = Val.GetSTCStromProStrang(true);
            }
        }
        #endregion
    }
}
