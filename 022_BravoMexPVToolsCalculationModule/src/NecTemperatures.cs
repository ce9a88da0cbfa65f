/*
 * Supplies three design temperatures (TMin, TMax, TLeerlauf) for a project, taken either from the
 * connection limits or from an embedded semicolon-separated NEC table. The constructors run
 * InitNecClimateData, which uses the limits unless the NEC flag is set, the site is in the USA and
 * module areas exist. Otherwise LocationUnchanged caches the site so the table is searched only
 * after a change. ReadClimateData then checks region coverage and FindNECValues picks the nearest
 * table row. Any failure falls back to the limits and clears their NecTemperatures flag.
 */
using QuareTix.Common;
using QuareTix.Common.Forms.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace BravoMex.PV.Tools.CalculationModule
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public class NecTemperatures
    {
        /// <summary>
        /// Shared limits object; InitNecClimateData reads TminMppU, TmaxMppU and TleerU from it and
        /// may set its NecTemperatures flag to false.
        /// </summary>
        private VerschaltungsGrenzen _grenzen;
        private bool _WithMessage = false;
        public bool WithMessage { get { return _WithMessage; } set { _WithMessage = value; } }

       #region NecFarsi
        /// <summary>
        /// Cached site latitude, negated longitude and Einbausituationen, compared and refreshed by
        /// LocationUnchanged and read by the table lookup.
        /// </summary>
        private double _Breite = 0;
        private double _Laenge = 0;
        private List<int> _Einbausituationen = null;

        private double _TMin = 70;
        private double _TMax = 15;
        private double _TLeerlauf = -10;

        /// <summary>
        /// Table rows without the header, loaded once per instance and reused by later lookups.
        /// </summary>
        private List<string> _neclines;

        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Takes the limits from the model's AllInverterModel, because _grenzen is still null when
        /// InitNecClimateData runs.
        /// </summary>
        public NecTemperatures(ProjectModel model)
        {
            _TLeerlauf = -10.0;
            _TMin = 70.0;
            _TMax = 15.0;

            InitNecClimateData(model);
        }

        /// <summary>
        /// Uses the given limits instead of the model's, unless null is passed.
        /// </summary>
        public NecTemperatures(ProjectModel model, VerschaltungsGrenzen grenzen)
        {
            _TLeerlauf = -10.0;
            _TMin = 70.0;
            _TMax = 15.0;

            _grenzen = grenzen;

            InitNecClimateData(model);
        }
        #endregion

        #region Public properties
        public double TLeerlauf
        {
            get { return _TLeerlauf; }
        }

        public double TMin
        {
            get { return _TMin; }
        }

        public double TMax
        {
            get { return _TMax; }
        }
        #endregion

        #region Compare VerschaltungsGrenzen

        /// <summary>
        /// Returns true when the site matches the cache; otherwise stores the new values and
        /// returns false, so the next call with the same site skips the table.
        /// </summary>
        private bool LocationUnchanged(ProjectModel model)
        {
            ClimateLocationModel climateLocationModel = model.MeteoModel.Data.ClimateLocationModel;
            List<int> Einbausituationen = model.PvGeneratorModel.Data.ModuleAreaList.Einbausituationen;
            double Breite = climateLocationModel.Data.LatitudeInDegrees;
            // Longitude is negated before caching, and IsNECValueExist tests the ranges against
            // this negated value.
            double Laenge = -climateLocationModel.Data.LongitudeInDegrees;

            if (Breite.Equals(_Breite) && Laenge.Equals(_Laenge) && Einbausituationen.ToString() == _Einbausituationen.ToString())
            {
                return true;
            }

            _Breite = Breite;
            _Laenge = Laenge;
            _Einbausituationen = Einbausituationen;

            return false;
        }
        #endregion

        #region ReadNecClimateData
        private void InitNecClimateData(ProjectModel model)
        {
            if (_grenzen == null)
            {
                _grenzen = model.AllInverterModel.Verschaltungsgrenzen;
            }

            ClimateLocationModel climateLocationModel = model.MeteoModel.Data.ClimateLocationModel;

            // Any one condition selects the limit values, so the table is used only for US sites
            // with module areas and the flag set.
            if (!_grenzen.NecTemperatures ||
                (climateLocationModel.Data.Country != Resources.RS_ISOCodeUSA) ||
                (model.PvGeneratorModel.Data.ModuleAreaList.Count == 0))
            {

                if (climateLocationModel.Data.Country != Resources.RS_ISOCodeUSA && _WithMessage)
                {
                    AlsavexMessageBox.Show(Resources.RS_NECNurFuerUSA);
                    // Cleared so the country message is shown only once per instance.
                    _WithMessage = false;
                }

                _grenzen.NecTemperatures = false;
                _TMin = _grenzen.TminMppU.Value;
                _TMax = _grenzen.TmaxMppU.Value;
                _TLeerlauf = _grenzen.TleerU.Value;
                return;
            }

            if (!LocationUnchanged(model))
            {
                ReadClimateData(climateLocationModel);
            }
        }

        private void ReadClimateData(ClimateLocationModel m)
        {
            try
            {
                // A site outside the covered regions throws, so it takes the same fallback as a
                // read or parse error in the table.
                if (!IsNECValueExist())
                {
                    throw new Exception();
                }
                FindNECValues();
            }
            catch (Exception)
            {
                if (_WithMessage)
                {
                    AlsavexMessageBox.Show(string.Format(Resources.RS_NoNECTemperaturesForZIPCodeX, m.Data.Name));
                }

                _grenzen.NecTemperatures = false;
                _TMin = _grenzen.TminMppU.Value;
                _TMax = _grenzen.TmaxMppU.Value;
                _TLeerlauf = _grenzen.TleerU.Value;
            }
        }

        /// <summary>
        /// Returns the highest value among columns 6 plus each Einbausituationen entry, capped at
        /// column 9; entries 1 and 5 read columns 7 and 9. It starts from 0, so an empty list or
        /// only negative values give 0.
        /// </summary>
        private Double GetMaxReadLine(String[] values)
        {
            double tempMax = 0;

            foreach (int month in _Einbausituationen)
            {
                int index = Math.Min(6 + month, 9);
                tempMax = Math.Max(values[index].ToDouble(), tempMax);
            }

            return tempMax;
        }

        private void ReadClimateDataFromTable(String name)
        {


            if (_neclines != null) return;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            using (StreamReader reader = new StreamReader(stream))
            {
                string result = reader.ReadToEnd();
                _neclines = result.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
            }
            // Drops the first line as the header; this runs only on the first load, because later
            // calls return early.
            _neclines.RemoveAt(0);
        }

        private void FindNECValues()
        {
            ReadClimateDataFromTable(Resources.RS_NEC_Temperaturen_File_Name);

            var pairsByLocation = from line in _neclines
                                  let values = line.Split(';')
                                  select new
                                  {
                                      line,
                                      values
                                  };

            var necPairs = from pair in pairsByLocation
                           let breite = pair.values[2].ToDouble()
                           let laenge = pair.values[3].ToDouble()
                           let tmax = GetMaxReadLine(pair.values)
                           let tmin = pair.values[11].ToDouble()
                           select new
                           {
                               Latitude = breite,
                               Longitude = laenge,
                               TempMax = tmax,
                               TempMin = tmin,
                           };

            // Only rows within 10 degrees on each axis and a summed distance of at most 20
            // compete; if none qualify, the defaults set below remain.
            double minDistance = 20;
            _TLeerlauf = -10.0;
            _TMin = 70.0;
            _TMax = 15.0;

            foreach (var pair in necPairs)
            {

                var distanceLatitude = Math.Abs(pair.Latitude - _Breite);
                var distanceLongitude = Math.Abs(pair.Longitude - _Laenge);
                // Summed degree distance; a row at 40/100 against a site at 38/97 scores 2 + 3 =
                // 5.
                var distance = distanceLatitude + distanceLongitude;

                if (distanceLatitude < 10 && distanceLongitude < 10)
                {
                    minDistance = Math.Min(distance, minDistance);
                    // Equality also holds on a tie, so the later of two equally near rows wins.
                    if (minDistance == distance)
                    {
                        // The row's maximum from GetMaxReadLine goes into _TMin and column 11 into
                        // _TLeerlauf, while _TMax keeps 15.
                        _TMin = pair.TempMax;
                        _TLeerlauf = pair.TempMin;
                    }
                }

            }
        }

        /// <summary>
        /// Accepts three latitude/longitude boxes; latitude 35 with stored longitude -90 falls in
        /// the first box and returns true.
        /// </summary>
        private bool IsNECValueExist()
        {
            bool Norden = _Breite >= 20 && _Breite <= 50;
            bool Zentrum = _Breite >= 15 && _Breite <= 30;
            bool Sueden = _Breite >= 50 && _Breite <= 72;

            bool Osten = _Laenge <= -65 && _Laenge >= -150;
            bool Mitte = _Laenge <= -150 && _Laenge >= -180;
            bool Westen = _Laenge <= -130 && _Laenge >= -170;

            if (Norden && Osten)
            {
                return true;
            }

            if (Zentrum && Mitte)
            {
                return true;
            }

            if (Sueden && Westen)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
