/*
 * Computes the power scale in kW for checking one MPP tracker from the DTO's MaxLeistung, the
 * tracker's STC power and the project-wide wiring limits. The constructor follows the same scheme
 * as the current check: a lower bound at 60% of the smaller limit, upper marks from configured
 * factors, and every mark stored as a distance from that bound. All values are fixed once
 * construction ends.
 */
using BravoMex.PV.Models;
using System.Linq;
using QuareTix.PV.Main;
using System;
using BravoMex.PV.Tools.InverterConfiguration.InverterTemplatePopup;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.GUI
{
    public class ValidateMppPower
    {
        double _absolutesMaximum;

        public double AbsolutesMaximum
        {
            get { return _absolutesMaximum; }
            set { _absolutesMaximum = value; }
        }
        double _stringLeistung;

        public double DifferenzAbsMaximumMinimum
        {
            get { return _stringLeistung; }
            set { _stringLeistung = value; }
        }
        double _stcLeistung;

        public double DifferenzObereGrenzeMinimum
        {
            get { return _stcLeistung; }
            set { _stcLeistung = value; }
        }
        double _differenzOberePruefungMinimum;

        public double DifferenzOberePruefungMinimum
        {
            get { return _differenzOberePruefungMinimum; }
            set { _differenzOberePruefungMinimum = value; }
        }

        double _differenzRelMaximumMinimum;

        public double DifferenzRelMaximumMinimum
        {
            get { return _differenzRelMaximumMinimum; }
            set { _differenzRelMaximumMinimum = value; }
        }
        double _leistung;

        public double Leistung
        {
            get { return _leistung; }
            set { _leistung = value; }
        }
        double _minimum;

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }
        double _obereGrenzeInKW;

        public double ObereGrenzeInKW
        {
            get { return _obereGrenzeInKW; }
            set { _obereGrenzeInKW = value; }
        }
        double _oPruefunginKW;

        public double OberePruefunginKW
        {
            get { return _oPruefunginKW; }
            set { _oPruefunginKW = value; }
        }
        double _maximumPainting;

        public double MaximumForThePainting
        {
            get { return _maximumPainting; }
            set { _maximumPainting = value; }
        }
        double _diffPaintMinMax;

        public double DifferenzPaintMaximumMinimum
        {
            get { return _diffPaintMinMax; }
            set { _diffPaintMinMax = value; }
        }

        ValidationMppTracker _val;

        public ValidationMppTracker Val
        {
            get { return _val; }
            set { _val = value; }
        }

        /// <summary>
        /// Example: MaxLeistung 5000 gives ObereGrenzeInKW 5, and STC power 6 gives Minimum 3.
        /// RelMaxDimFaktor 1.1 gives 5.5, and AbsMaxDimFaktor 1.2 gives AbsolutesMaximum 6 and a
        /// painting maximum of 6.6.
        /// </summary>
        public ValidateMppPower(MppPruefungDTO data, ValidationMppTracker val)
        {
            Val = val;
            // MaxLeistung honours OneMpp, unlike the current check. Dividing by 1000 puts it on
            // the same kW scale as the STC power.
            ObereGrenzeInKW = data.MaxLeistung / 1000;
            OberePruefunginKW = Val.GetSTCPowerInKW;
            VerschaltungsGrenzen ver = ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
            // The smaller of the two reference values sets the bottom of the scale, so both marks
            // lie above it.
            Minimum = 0.6 * Math.Min(ObereGrenzeInKW, OberePruefunginKW);
            // Unlike the current factors, the Dim factors are full multipliers, with no 1 added,
            // so 1.1 means 110% of the limit.
            double relMaxDimFactor = ObereGrenzeInKW * ver.RelMaxDimFaktor.Value;
            AbsolutesMaximum = ObereGrenzeInKW * ver.AbsMaxDimFaktor.Value;
            MaximumForThePainting = 1.1 * AbsolutesMaximum;

            // With the example values the stored differences are 3.6, 3, 2.5, 2 and 3.
            DifferenzPaintMaximumMinimum = MaximumForThePainting - Minimum;
            DifferenzAbsMaximumMinimum = AbsolutesMaximum - Minimum;
            DifferenzRelMaximumMinimum = relMaxDimFactor - Minimum;
            DifferenzObereGrenzeMinimum = ObereGrenzeInKW - Minimum;
            DifferenzOberePruefungMinimum = OberePruefunginKW - Minimum;
        }




    }
}
