/*
 * A plain set of public flags and one generator value that say which system parts a result covers,
 * plus derived properties that combine the car, battery and coupling flags.
 */
namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    public class ResultsConfig
    {
        public double Generatorleistung;
        public bool hasBackUpGenerator;
        public bool hasBattery;
        public bool hasConsumption;
        public bool hasElectricCar;
        public bool hasThermalSystem;
        public bool isBatteryAcCoupled;
        public bool isNetMetering;
        public bool isOffGrid;
        public bool isUeberschussEinspeisung;

        public bool IsCarAndAcBattery
        {
            get { return hasElectricCar && hasBattery && isBatteryAcCoupled; }
        }

        public bool IsCarAndDcBattery
        {
            get { return hasElectricCar && hasBattery && !isBatteryAcCoupled; }
        }

        /// <summary>
        /// True when exactly one of car and battery is present: car without battery gives true,
        /// while both or neither give false.
        /// </summary>
        public bool IsCarXorBattery
        {
            get
            {
                return (hasElectricCar && !hasBattery) ||
                       (!hasElectricCar && hasBattery);
            }
        }
    }
}
