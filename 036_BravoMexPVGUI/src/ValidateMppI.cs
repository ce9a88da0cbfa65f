/*
 * Computes the current scale for checking one MPP tracker from the DTO's DC current limit, the
 * tracker's STC current and the project-wide wiring limits. The constructor does all the work. It
 * derives a lower bound and several upper marks, then stores each mark as a distance from that
 * bound. When any string is split into substrings, it also keeps the per-string STC currents.
 */
using QuareTix.PV.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.PV.Tools.InverterConfiguration.InverterTemplatePopup;

namespace BravoMex.PV.GUI
{
    public class ValidateMppI
    {
        double _absolutesMaximum;

        public double AbsolutesMaximum
        {
            get { return _absolutesMaximum; }
            set { _absolutesMaximum = value; }
        }
        double _stringStrom;

        public double DifferenzAbsMaximumMinimum
        {
            get { return _stringStrom; }
            set { _stringStrom = value; }
        }
        double _stringLeistung;

        public double DifferenzObereGrenzeMinimum
        {
            get { return _stringLeistung; }
            set { _stringLeistung = value; }
        }
        double _stcLeistung;

        public double DifferenzOberePruefungMinimum
        {
            get { return _stcLeistung; }
            set { _stcLeistung = value; }
        }
        double _differenzRelMaximumMinimum;

        public double DifferenzRelMaximumMinimum
        {
            get { return _differenzRelMaximumMinimum; }
            set { _differenzRelMaximumMinimum = value; }
        }
        double _minimum;

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }
        double _obereGrenze;

        public double ObereGrenze
        {
            get { return _obereGrenze; }
            set { _obereGrenze = value; }
        }
        double _oPruefung;

        public double OberePruefung
        {
            get { return _oPruefung; }
            set { _oPruefung = value; }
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
        List<List<double>> _subStrang;

        public List<List<double>> SubStrangStromWerte
        {
            get { return _subStrang; }
            set { _subStrang = value; }
        }
        ValidationMppTracker _val;

        public ValidationMppTracker Val
        {
            get { return _val; }
            set { _val = value; }
        }

        /// <summary>
        /// Val must be assigned before SetParametersStrom runs, because that method reads the STC
        /// current and the tracker configuration through Val.
        /// </summary>
        public ValidateMppI(MppPruefungDTO data, ValidationMppTracker val)
        {
            Val = val;
            SetParametersStrom(data);
        }

        /// <summary>
        /// It reads c.MaxDcCurrent directly, not c.MaxStrom, so OneMpp has no effect here. Example:
        /// ObereGrenze 10 and OberePruefung 12 give Minimum 6. RelMaxIwr 0.1 gives 11, and
        /// AbsMaxIwr 0.2 gives AbsolutesMaximum 12 and a painting maximum of 13.2.
        /// </summary>
        private void SetParametersStrom(MppPruefungDTO c)
        {
            // These limits come from static project state, so the project model and its inverter
            // model must already be loaded.
            VerschaltungsGrenzen ver = ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
            ObereGrenze = c.MaxDcCurrent;
            OberePruefung = Val.GetSTCStrom;
            // The scale starts at 60% of the smaller of the DC limit and the STC current, so both
            // marks fall above the bottom.
            Minimum = 0.6 * Math.Min(ObereGrenze, OberePruefung);
            // The Iwr factors are relative surcharges: 1 is added before multiplying, so 0.1 means
            // 10% above the DC limit.
            double relMaxIwr = ObereGrenze * (1+ver.RelMaxIwr.Value);
            AbsolutesMaximum = ObereGrenze * (1+ver.AbsMaxIwr.Value);
            // The painted range goes 10% past the absolute maximum so that that mark still falls
            // inside it.
            MaximumForThePainting = 1.1 * AbsolutesMaximum;

            // Each mark is stored relative to Minimum. With the example values these are 7.2, 6,
            // 5, 4 and 6.
            DifferenzPaintMaximumMinimum = MaximumForThePainting - Minimum;
            DifferenzAbsMaximumMinimum = AbsolutesMaximum - Minimum;
            // The relative maximum exists only as this difference and is not kept as a property of
            // its own.
            DifferenzRelMaximumMinimum = relMaxIwr - Minimum;
            DifferenzObereGrenzeMinimum = ObereGrenze - Minimum;
            DifferenzOberePruefungMinimum = OberePruefung - Minimum;


            // Each inner list is one string with its configurations. More than one entry means the
            // string is split into substrings.
            List<List<SingleConfiguration>> temp =  Val.MPP.GetStringsWithSubstrings(false);
            bool haveSubtring = false;
            foreach (List<SingleConfiguration> s in temp)
            {
                if (s.Count > 1 )
                    haveSubtring = true;
            }             

            // Without substrings SubStrangStromWerte keeps its default null, so readers must
            // handle null.
            if (haveSubtring)
            {
                SubStrangStromWerte = Val.GetSTCStromProStrang;
            }

        }




    }
}
