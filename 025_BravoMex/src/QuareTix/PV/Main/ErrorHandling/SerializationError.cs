/*
 * Holds load-time errors for one process-wide instance, created on first access of Instance: a
 * missing climate data file and old project data. Callers set flags through SetMeteoFehler or the
 * public setter, turn them into Error entries with GetFehlerID, and clear them with the reset
 * methods.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.ErrorHandling
{
    public class SerializationError
    {
        /// <summary>
        /// Set together with MeteoFehler and inserted into the climate data message.
        /// </summary>
        private string meteoFileName;

        /// <summary>
        /// Meteo-Datei loeschen/umbennen und dann die das project oeffnen koennen ohne fehler
        /// </summary>
        public bool MeteoFehler { get; private set; } = false;

        public bool AlteProjektdatenFehler { get; set; } = false;

        #region Singleton

        private static SerializationError _soleInstance;

        public void SetMeteoFehler(string missingMeteoFile)
        {
            this.MeteoFehler = true;
            this.meteoFileName = missingMeteoFile;
        }

        public void ResetMeteoFehler()
        {
            MeteoFehler    = false;
            meteoFileName = string.Empty;
        }

        public static SerializationError Instance
        {
            get
            {
                if (_soleInstance == null)
                {
                    _soleInstance = new SerializationError();
                }

                return _soleInstance;
            }
        }

        #endregion

        public List<BravoMex.PV.Models.OldModels.Error> GetFehlerID()
        {
            List<BravoMex.PV.Models.OldModels.Error> errors = new List<BravoMex.PV.Models.OldModels.Error>();

            if (MeteoFehler)
            {
                // The missing-climate message is critical and names the file. It comes before the
                // weak old-data message.
                errors.Add(new BravoMex.PV.Models.OldModels.Error(string.Format(Resources.RS_KeineKlimadatenGefunden, meteoFileName), BravoMex.PV.Models.OldModels.ErrorType.crit));
            }

            if (AlteProjektdatenFehler)
            {
                errors.Add(new BravoMex.PV.Models.OldModels.Error(Resources.RS_LadenPP1, ErrorType.weak));
            }

            return errors;
        }

        /// <summary>
        /// Clears both flags and the file name, unlike ResetMeteoFehler, which leaves
        /// AlteProjektdatenFehler set.
        /// </summary>
        public void ResetFehler()
        {
            this.MeteoFehler            = false;
            this.AlteProjektdatenFehler = false;
            this.meteoFileName         = string.Empty;
        }
    }
}
