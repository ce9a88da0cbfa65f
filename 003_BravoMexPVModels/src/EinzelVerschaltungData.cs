/*
 * Stores the raw wiring data of one string group: how many parallel strings, how many modules in
 * series, a string number, and Guids that link it to a module area, an MPP tracker, an inverter
 * configuration and its own identity, plus an optional power optimizer. SingleConfiguration builds
 * it through the internal constructor and derives all module counts and texts from these values.
 * The public parameterless constructor gives a blank instance whose Guids are default and whose
 * optimizer is null.
 */
using Newtonsoft.Json;
using System;


namespace BravoMex.PV.Models
{
    public class EinzelVerschaltungData
    {
        private int _strings;
        public int Strings
        {
            get
            {
                return _strings;
            }
            set
            {
                _strings = value;
            }
        }

        private int _numberInSeries;
        public int NumberInSeries
        {
            get
            {
                return _numberInSeries;
            }
            set
            {
                _numberInSeries = value;
            }
        }

        private int _strangNr;
        public int StrangNr
        {
            get
            {
                return _strangNr;
            }
            set
            {
                _strangNr = value;
            }
        }

        private Guid _inverterConfigurationGuid;
        public Guid InverterConfigurationGuid
        {
            get
            {
                return _inverterConfigurationGuid;
            }
            set
            {
                _inverterConfigurationGuid = value;
            }
        }

        private Guid _strangId;
        public Guid StrangId
        {
            get
            {
                return _strangId;
            }
            set
            {
                _strangId = value;
            }
        }

        private Guid _moduleAreaID;
        public Guid ModuleAreaID
        {
            get
            {
                return _moduleAreaID;
            }
            set
            {
                _moduleAreaID = value;
            }
        }

        private Guid _mppTrackerId;
        public Guid MppTrackerId
        {
            get
            {
                return _mppTrackerId;
            }
            set
            {
                _mppTrackerId = value;
            }
        }

        private PowerOptimizer _powerOptimizer;
        public PowerOptimizer PowerOptimizer
        {
            get
            {
                return _powerOptimizer;
            }
            set
            {
                _powerOptimizer = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default, including StrangId, so an instance made this way has
        /// no generated identity.
        /// </summary>
        public EinzelVerschaltungData()
        {
        }

        /// <summary>
        /// Reachable only inside this assembly; SingleConfiguration calls it. PowerOptimizer is not
        /// assigned here and stays null.
        /// </summary>
        internal EinzelVerschaltungData(int numberStrings, int numberInSerie, Guid moduleAreaID, Guid mppTrackerId, Guid inverterConfigurationGuid, int strangNr, bool optimizer = false)
        {
            Strings = numberStrings;
            NumberInSeries = numberInSerie;
            ModuleAreaID = moduleAreaID;
            MppTrackerId = mppTrackerId;
            InverterConfigurationGuid = inverterConfigurationGuid;
            StrangNr = strangNr;
            // A fresh Guid on each call means two groups built from identical arguments still
            // differ in StrangId.
            StrangId = Guid.NewGuid();
        }
    }
}
