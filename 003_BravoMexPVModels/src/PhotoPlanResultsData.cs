/*
 * Holds the outcome of a photo plan: whether results exist, roof and module coordinate strings, a
 * flag for several module areas, the module tilt and the number of modules.
 */
namespace BravoMex.PV.Models
{
    public class PhotoPlanResultsData
    {
        private bool _hasResults;

        private string[] _dachkoordinaten;

        private bool _hasMehrereModulareas;

        private int _modulTilt;

        private string[] _modulkoordinaten;

        private int _anzahlDerModule;

        /// <summary>
        /// Only HasResults is set explicitly; the coordinate arrays stay null and the numbers zero
        /// until a caller assigns them, so HasResults is what tells whether the other fields are
        /// filled.
        /// </summary>
        internal PhotoPlanResultsData()
        {
            HasResults = false;
        }

        public bool HasResults
        {
            get => _hasResults;
            set => _hasResults = value;
        }

        public string[] Dachkoordinaten
        {
            get => _dachkoordinaten;
            set => _dachkoordinaten = value;
        }

        public bool HasMehrereModulflaechen
        {
            get => _hasMehrereModulareas;
            set => _hasMehrereModulareas = value;
        }

        public int ModulesTilt
        {
            get => _modulTilt;
            set => _modulTilt = value;
        }

        public string[] Modulkoordinaten
        {
            get => _modulkoordinaten;
            set => _modulkoordinaten = value;
        }

        public int NumberOfModules
        {
            get => _anzahlDerModule;
            set => _anzahlDerModule = value;
        }
    }
}
