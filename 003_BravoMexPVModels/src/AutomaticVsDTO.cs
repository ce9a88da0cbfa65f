/*
 * Bundles every input for an automatic wiring run: the inverter list, absolute and relative limit
 * factors, the module areas keyed by Guid, unbalanced-load settings, behaviour flags and an
 * optional progress callback. All members are plain get/set properties or public fields with no
 * validation. The constructor fixes defaults for the flags, the MPP factors and the inverter type
 * count, but leaves others untouched, so a freshly built instance still needs its inverters, load
 * settings and the remaining factors supplied before use.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class AutomaticVsDTO
    {
        /// <summary>
        /// Arealiste starts as an empty dictionary, so areas can be added at once. AnzahlWrTypen
        /// starts at 2, SchieflastBerechnen at true and VerschiebeFaktor at 1, while the four MPP
        /// voltage factors and both inverter current limits start at 0. Inverters and Schieflast
        /// are not assigned and stay null. AbsMaxFaktor, AbsMinFaktor, RelMinFaktor, RelMaxFaktor,
        /// MaxSystemspannung and Iec60364K1 are not assigned either and keep their default of 0.
        /// </summary>
        public AutomaticVsDTO()
        {
            Arealiste = new Dictionary<Guid, Area>();
            // The progress reporter is explicitly null, so code that reports progress has to cope
            // with no reporter unless a caller assigns one.
            VerschaltungsFortschritt = null;
            IsMaxBelegen = false;
            IsFreeMpp = false;
            RelMaxIWr = 0;
            AbsMaxIWr = 0;
            AnzahlWrTypen = 2;
            AbsMaxMppUFaktor = 0.0;
            RelMaxMppUFaktor = 0.0;
            AbsMinMppUFaktor = 0.0;
            RelMinMppUFaktor = 0.0;
            SchieflastBerechnen = true;
            FilterToleranzConfigurations = false;
            VerschiebeFaktor = 1;
        }

        /// <summary>
        /// No list is created here; Inverters is null until a caller assigns one.
        /// </summary>
        private List<ProductsPVInverter> _inverters;
        public List<ProductsPVInverter> Inverters
        {
            get
            {
                return _inverters;
            }
            set
            {
                _inverters = value;
            }
        }

        private double _absMaxFaktor;
        public double AbsMaxFaktor
        {
            get
            {
                return _absMaxFaktor;
            }
            set
            {
                _absMaxFaktor = value;
            }
        }

        private double _absMinFaktor;
        public double AbsMinFaktor
        {
            get
            {
                return _absMinFaktor;
            }
            set
            {
                _absMinFaktor = value;
            }
        }

        private double _relMinFaktor;
        public double RelMinFaktor
        {
            get
            {
                return _relMinFaktor;
            }
            set
            {
                _relMinFaktor = value;
            }
        }

        private double _relMaxFaktor;
        public double RelMaxFaktor
        {
            get
            {
                return _relMaxFaktor;
            }
            set
            {
                _relMaxFaktor = value;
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

        /// <summary>
        /// Public field keyed by Guid; the dictionary does not tie a key to the stored Area's own
        /// AreaId, so keeping them the same is up to whoever adds entries.
        /// </summary>
        public Dictionary<Guid, Area> Arealiste;

        /// <summary>
        /// Stays null after construction even though SchieflastBerechnen defaults to true, so the
        /// load settings must be assigned before they are read.
        /// </summary>
        public SchieflastDTO Schieflast;

        private bool _isMaxBelegen;
        public bool IsMaxBelegen
        {
            get
            {
                return _isMaxBelegen;
            }
            set
            {
                _isMaxBelegen = value;
            }
        }

        private bool _isFreeMpp;
        public bool IsFreeMpp
        {
            get
            {
                return _isFreeMpp;
            }
            set
            {
                _isFreeMpp = value;
            }
        }

        private double _relMaxIWr;
        public double RelMaxIWr
        {
            get
            {
                return _relMaxIWr;
            }
            set
            {
                _relMaxIWr = value;
            }
        }

        private double _absMaxIWr;
        public double AbsMaxIWr
        {
            get
            {
                return _absMaxIWr;
            }
            set
            {
                _absMaxIWr = value;
            }
        }

        /// <summary>
        /// Stored as a double although the constructor gives it the whole number 2; callers that
        /// treat it as a count have to convert it.
        /// </summary>
        private double _anzahlWrTypen;
        public double AnzahlWrTypen
        {
            get
            {
                return _anzahlWrTypen;
            }
            set
            {
                _anzahlWrTypen = value;
            }
        }

        private double _absMaxMppUFaktor;
        public double AbsMaxMppUFaktor
        {
            get
            {
                return _absMaxMppUFaktor;
            }
            set
            {
                _absMaxMppUFaktor = value;
            }
        }

        private double _relMaxMppUFaktor;
        public double RelMaxMppUFaktor
        {
            get
            {
                return _relMaxMppUFaktor;
            }
            set
            {
                _relMaxMppUFaktor = value;
            }
        }

        private double _absMinMppUFaktor;
        public double AbsMinMppUFaktor
        {
            get
            {
                return _absMinMppUFaktor;
            }
            set
            {
                _absMinMppUFaktor = value;
            }
        }

        private double _relMinMppUFaktor;
        public double RelMinMppUFaktor
        {
            get
            {
                return _relMinMppUFaktor;
            }
            set
            {
                _relMinMppUFaktor = value;
            }
        }

        private bool _schieflastBerechnen;
        public bool SchieflastBerechnen
        {
            get
            {
                return _schieflastBerechnen;
            }
            set
            {
                _schieflastBerechnen = value;
            }
        }

        private bool _filterToleranzConfigurations;
        public bool FilterToleranzConfigurations
        {
            get
            {
                return _filterToleranzConfigurations;
            }
            set
            {
                _filterToleranzConfigurations = value;
            }
        }

        /// <summary>
        /// Defaults to 1, whereas the other numeric factors in the constructor default to 0.
        /// </summary>
        private double _verschiebeFaktor;
        public double VerschiebeFaktor
        {
            get
            {
                return _verschiebeFaktor;
            }
            set
            {
                _verschiebeFaktor = value;
            }
        }

        private double _iec60364K1;
        public double Iec60364K1
        {
            get
            {
                return _iec60364K1;
            }
            set
            {
                _iec60364K1 = value;
            }
        }

        /// <summary>
        /// Typed as an interface, so any implementation can be supplied; the constructor leaves it
        /// null.
        /// </summary>
        private IVerschaltungsFortschritt _verschaltungsFortschritt;
        public IVerschaltungsFortschritt VerschaltungsFortschritt
        {
            get
            {
                return _verschaltungsFortschritt;
            }
            set
            {
                _verschaltungsFortschritt = value;
            }
        }
    }
}
