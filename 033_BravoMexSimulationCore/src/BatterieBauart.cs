using System;

namespace BravoMex.Simulation.Core
{

    /// <summary>
    /// Klasse zur Bestimmung der Batteriebauart auf Grundlage der internen Id. 
    /// Gleichzeitiger Zugriff der Variablen BauartId möglich. => auf jeden Fall Überprüfung mit Parameter möglich bei Abfrage!
    /// </summary>
    public class BatterieBauart
    {
        /// <summary>
        /// Keeps the id it was built from, even when no type matches it.
        /// </summary>
        private Guid IDMy;
        public Guid ID
        {
            get { return IDMy; }
            private set { IDMy = value; }
        }

        /// <summary>
        /// Sammelparameter der die Batterie bestimmt.
        /// </summary>
        private Bauart BauartMy;
        public Bauart Bauart
        {
            get { return BauartMy; }
            private set { BauartMy = value; }
        }

        /// <summary>
        /// ist Geschlossen
        /// </summary>
        public bool IsVerschlossen => (this.Bauart == Bauart.VerschlossenGel || this.Bauart == Bauart.VerschlossenAGM);

        /// <summary>
        /// Unknown ids leave Bauart at the enum default, which the voltage and DoD helpers handle
        /// with their fallback branch.
        /// </summary>
        public BatterieBauart(Guid id)
        {
            this.ID = id;

            if (ID.Equals(BravoMex.Infrastructure.Shared.DefaultGuids.Geschlossen))
                this.Bauart = Bauart.Geschlossen;

            if (ID.Equals(BravoMex.Infrastructure.Shared.DefaultGuids.VerschlossenGel))
                this.Bauart = Bauart.VerschlossenGel;

            if (ID.Equals(BravoMex.Infrastructure.Shared.DefaultGuids.VerschlossenAGM))
                this.Bauart = Bauart.VerschlossenAGM;
        }
    }
}
