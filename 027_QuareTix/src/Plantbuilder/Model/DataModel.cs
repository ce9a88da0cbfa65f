/*
 * Holds one Meteo, Verbraucher, PVGenerator and Verschaltung object together as a single model.
 */
namespace Plantbuilder.Model
{
    public class DataModel
    {
        public Meteo Meteo;
        public Verbraucher Verbraucher;
        public PVGenerator PvGenerator;
        public Verschaltung Verschaltung;

        /// <summary>
        /// Gives each field a new instance, so none starts null, though the public fields can be
        /// reassigned later.
        /// </summary>
        public DataModel()
        {
            this.Meteo = new Meteo();
            this.Verbraucher = new Verbraucher();
            this.PvGenerator = new PVGenerator();
            this.Verschaltung = new Verschaltung();
        }
    }
}
