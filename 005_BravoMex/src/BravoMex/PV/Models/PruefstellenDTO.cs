/*
 * Holds one PV module model plus an integer and three pairs of double values (TLeer/GLeer,
 * TMax/GMax, TMin/GMin). They are plain get/set properties with no checks, so each value is stored
 * exactly as assigned and the doubles stay 0 until set.
 */
using BravoMex.PV.ProjectModel;

namespace BravoMex.PV.Models
{
    public class PruefstellenDTO
    {
        public PruefstellenDTO()
        {
        }

        private PvModuleModel pvModuleModel;
        public PvModuleModel PvModuleModel
        {
            get { return pvModuleModel; }
            set { pvModuleModel = value; }
        }

        private int einbausituation;
        public int Einbausituation
        {
            get { return einbausituation; }
            set { einbausituation = value; }
        }

        private double tLeer;
        public double TLeer
        {
            get { return tLeer; }
            set { tLeer = value; }
        }

        private double gLeer;
        public double GLeer
        {
            get { return gLeer; }
            set { gLeer = value; }
        }
        private double tMax;
        public double TMax
        {
            get { return tMax; }
            set { tMax = value; }
        }

        private double gMax;
        public double GMax
        {
            get { return gMax; }
            set { gMax = value; }
        }
        private double tMin;
        public double TMin
        {
            get { return tMin; }
            set { tMin = value; }
        }

        private double gMin;
        public double GMin
        {
            get { return gMin; }
            set { gMin = value; }
        }

        /// <summary>
        /// Builds a four-line summary: the module's Data.Id, then each T/G pair on its own line,
        /// formatted in the current culture. PvModuleModel and its Data must be set, or the first
        /// line throws a NullReferenceException. Einbausituation is not part of the output.
        /// </summary>
        public override string ToString()
        {
            string toReturn = "PvModuleModel: " + PvModuleModel.Data.Id.ToString();
            toReturn += "\nTLeer: " + TLeer.ToString() + "; GLeer: " + GLeer.ToString();
            toReturn += "\nTMax: " + TMax.ToString() + "; GMax: " + GMax.ToString();
            toReturn += "\nTMin: " + TMin.ToString() + "; GMin: " + GMin.ToString();
            return toReturn;
        }
    }
}
