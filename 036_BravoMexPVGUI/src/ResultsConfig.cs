/*
 * Holds public flags and a generator power value for a results configuration. It also derives
 * three combined conditions from the electric-car, battery and AC-coupling flags, computed on each
 * read so they track the current field values.
 */
using System.Runtime.CompilerServices;
namespace BravoMex.PV.GUI
{
    public class ResultsConfig
    {
        /// <summary>
        /// True when exactly one of car or battery is set: car true and battery false gives true,
        /// while both true gives false.
        /// </summary>
        public bool IsCarXorBattery => (isElectricCar && !isBatterie) || (!isElectricCar && isBatterie);

        public bool IsCarAndAcBattery => isElectricCar && isBatterie && isBatterieAcKopplung;

        /// <summary>
        /// When car and battery are both set, exactly one of this and the AC variant is true,
        /// chosen by isBatterieAcKopplung.
        /// </summary>
        public bool IsCarAndDcBattery => isElectricCar && isBatterie && !isBatterieAcKopplung;

        #region Construction and Destruction

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultsConfig()
        {
             
        }

        #endregion Construction and Destruction

        #region Member Variables

        public double Generatorleistung;

        public bool isBackUp;

        public bool isBatterie;

        public bool isNetMetering;

        public bool isOffGrid;

        public bool isUeberschuss;

        public bool isVerbrauch;

        public bool isBatterieAcKopplung;

        public bool isElectricCar;

        #endregion Member Variables
    }
}
