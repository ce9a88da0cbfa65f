/*
 * Holds one module area's figures as plain get/set properties: a module count, a Guid identifier,
 * and several voltage, current and power values, plus a link to a PruefstellenResultsDTO with
 * three voltage results. No setter validates, clamps or converts its input, so any range rules
 * belong to the code that fills or reads these values. AutomaticVsDTO collects these objects by
 * Guid in its Arealiste dictionary.
 */
using System;

namespace BravoMex.PV.Models
{
    public class Area
    {
        /// <summary>
        /// Assigns the default Guid, which the backing field already holds, so a distinct id comes
        /// only from a later AreaId assignment.
        /// </summary>
        public Area()
        {
            AreaId = default(Guid);
        }

        private int _modulanzahl;
        public int Modulanzahl
        {
            get
            {
                return _modulanzahl;
            }
            set
            {
                _modulanzahl = value;
            }
        }

        private Guid _areaId;
        public Guid AreaId
        {
            get
            {
                return _areaId;
            }
            set
            {
                _areaId = value;
            }
        }

        private double _maxSystemspannung;
        public double MaxSystemspannung
        {
            get
            {
                return _maxSystemspannung;
            }
            set
            {
                _maxSystemspannung = value;
            }
        }

        private double _erhoehungU0;
        public double ErhoehungU0
        {
            get
            {
                return _erhoehungU0;
            }
            set
            {
                _erhoehungU0 = value;
            }
        }

        private double _nennleistungInKW;
        public double NennleistungInKW
        {
            get
            {
                return _nennleistungInKW;
            }
            set
            {
                _nennleistungInKW = value;
            }
        }

        private double _spannungImMpp;
        public double SpannungImMpp
        {
            get
            {
                return _spannungImMpp;
            }
            set
            {
                _spannungImMpp = value;
            }
        }

        private double _stromImMpp;
        public double StromImMpp
        {
            get
            {
                return _stromImMpp;
            }
            set
            {
                _stromImMpp = value;
            }
        }

        private double _stromKurzSchluss;
        public double StromKurzSchluss
        {
            get
            {
                return _stromKurzSchluss;
            }
            set
            {
                _stromKurzSchluss = value;
            }
        }

        /// <summary>
        /// Unlike the other members this is a public field with no initialiser, so it is null until
        /// assigned and readers must handle that case.
        /// </summary>
        public PruefstellenResultsDTO PruefstellenResult;
    }
}
