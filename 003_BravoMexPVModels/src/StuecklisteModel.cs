/*
 * Models a parts list. StuecklistenEntry is one row with position, article number, designation,
 * quantity, unit, manufacturer, and visible, fixed and own-record flags, and Stueckliste is a
 * plain list of those rows. StuecklistenModel holds two such lists, one for fixed positions and
 * one for entries still in the calculation flow. It also holds StuecklistenWerte, a string-keyed
 * dictionary of StuecklistenData pairs that carry visibility and an article number. None of these
 * types moves entries between the lists or checks that they agree.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    public class StuecklistenEntry
    {
        private bool isVisibleValue;
        public bool IsVisible
        {
            get { return this.isVisibleValue; }
            set { this.isVisibleValue = value; }
        }

        private bool isFixiertValue;
        public bool IsFixiert
        {
            get { return this.isFixiertValue; }
            set { this.isFixiertValue = value; }
        }

        private string iDValue;
        public string ID
        {
            get { return this.iDValue; }
            set { this.iDValue = value; }
        }

        /// <summary>
        /// Position is an int with no range check, and nothing here ties it to the entry's index in
        /// a Stueckliste, so the two can differ.
        /// </summary>
        private int positionValue;
        public int Position
        {
            get { return this.positionValue; }
            set { this.positionValue = value; }
        }

        private string artikelnummerValue;
        public string Artikelnummer
        {
            get { return this.artikelnummerValue; }
            set { this.artikelnummerValue = value; }
        }

        private string bezeichnerValue;

        public string Bezeichner
        {
            get { return this.bezeichnerValue; }
            set { this.bezeichnerValue = value; }
        }

        /// <summary>
        /// Menge is an integer, so fractional quantities cannot be stored; an entry whose quantity
        /// is never set has quantity 0.
        /// </summary>
        private int mengeValue;
        public int Menge
        {
            get { return this.mengeValue; }
            set { this.mengeValue = value; }
        }

        private string einheitValue;
        public string Einheit
        {
            get { return this.einheitValue; }
            set { this.einheitValue = value; }
        }

        private string positionsbezeichnungValue;
        public string Positionsbezeichnung
        {
            get { return this.positionsbezeichnungValue; }
            set { this.positionsbezeichnungValue = value; }
        }

        private string hersteller;
        public string Hersteller
        {
            get { return this.hersteller; }
            set { this.hersteller = value; }
        }

        private bool isEigenerDatensatzValue = false;
        public bool IsEigenerDatensatz
        {
            get { return this.isEigenerDatensatzValue; }
            set { this.isEigenerDatensatzValue = value; }
        }
    }

    /// <summary>
    /// Stückliste
    /// </summary>
    public class Stueckliste : List<StuecklistenEntry>
    {
        /// <summary>
        /// Stueckliste adds nothing to List&lt;StuecklistenEntry&gt;: order is insertion order and
        /// duplicate entries are allowed.
        /// </summary>
        public Stueckliste() : base()
        {
        }
    }

    public class StuecklistenModel
    {
        /// <summary>
        /// Public field keyed by string: Add throws on a key that already exists, while the indexer
        /// overwrites it. The model never fills it itself.
        /// </summary>
        public Dictionary<string, StuecklistenData> StuecklistenWerte;

        public StuecklistenModel()
        {
            this.StuecklistenWerte = new Dictionary<string, StuecklistenData>();
            // Both lists start empty so a new model has no null lists, but the setters below can
            // still replace them with null.
            this.FixierteListe = new Stueckliste();
            this.Liste = new Stueckliste();
        }

        private Stueckliste fixierteListe;

        /// <summary>
        /// Liste der fixierten Positionen
        /// </summary> 
        public Stueckliste FixierteListe
        {
            get { return this.fixierteListe; }
            set { this.fixierteListe = value; }
        }

        private Stueckliste liste;
        /// <summary>
        /// Fixierte Einträge = false - noch im Berechnungsfluss = true
        /// </summary>
        public Stueckliste Liste
        {
            get { return this.liste; }
            set { this.liste = value; }
        }
    }

    public class StuecklistenData
    {
        public bool IsVisible;
        public string Artikelnummer;

        public StuecklistenData(bool isVisible, string artikelnummer)
        {
            IsVisible = isVisible;
            Artikelnummer = artikelnummer;
        }
    }
}
