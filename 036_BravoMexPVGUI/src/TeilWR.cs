using System;
using System.ComponentModel;
using System.Windows.Forms;

using QuareTix.Common.Forms;
using QuareTix.PV.Main.DB;

using WrModel = BravoMex.PV.Models.WrModel;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Stellt den Wechselrichter-Teil der Verschaltung dar.
    /// </summary>
    public partial class TeilWR : UserControl
    {
        #region Felder

        /// <summary>
        /// WR-Modell
        /// </summary>        
        private WrModel mWrModel;

        #endregion // Felder

        #region Konstruktor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TeilWR"/>-Klasse.
        /// </summary>
        public TeilWR()
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);
        }

        #endregion // Konstruktor      

        #region Eigenschaften

        /// <summary>
        /// Setzt die Einzelklick.
        /// </summary>
        public EventHandler ClickEvent
        {
            // The property has a setter only. Each assignment adds the handler to the control, the
            // name label and the icon on top of earlier ones.
            set
            {
                this.Click += value;
                lbInverterName.Click += value;
                pbBoxIcon.Click += value;
            }
        }

        /// <summary>
        /// Setzt die Doppelklick.
        /// </summary>
        public EventHandler DoubleClickEvent
        {
            set
            {
                this.DoubleClick += value;
                lbInverterName.DoubleClick += value;
                pbBoxIcon.DoubleClick += value;
            }
        }

        /// <summary>
        /// Holt oder setzt den WR-Modell.
        /// </summary>
        public WrModel WrModel
        {
            get { return this.mWrModel; }
            set { this.mWrModel = value; }
        }

        #endregion // Eigenschaften                

        #region Public Methods

        /// <summary>
        /// Lädt die Informationen aus dem <see cref="WrModel"/>.
        /// </summary>
        public void Load()
        {
            // The chain WrModel.Data.Inverter.Data.DbInverter must be fully populated before Load.
            // A gap in it throws.
            string wrName = this.WrModel.Data.Inverter.Data.DbInverter.Name;

            // The handler is subscribed inside Load, so each further call to Load adds another
            // subscription. One click on the icon would then open the description several times.
            this.pbBoxIcon.MouseClick += new MouseEventHandler(inverter_MouseClick);
            this.lbInverterName.Text = wrName;
            // The tooltip repeats the full name, so it stays readable when the label text is cut
            // off by the 204 pixel wide control.
            this.ttMeldung.SetToolTip(this.lbInverterName, wrName);
        }

        #endregion // Public Methods

        #region Event Methoden

        /// <summary>
        /// Handles the MouseClick event of the inverter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void inverter_MouseClick(object sender, EventArgs e)
        {
            // A new wrapper is created for each click, and no instance is kept between clicks.
            DatabaseWrapper db = new DatabaseWrapper();
            db.Description(this.WrModel.Data.Inverter.Data.DbInverter);
        }

        #endregion // Event Methoden
    }
}
