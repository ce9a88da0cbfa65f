/*
 * Shows one inverter model as a row of controls. For each MPP tracker it adds a tracker icon and a
 * coloured text label, and it shows the total module count and a dimensioning percentage. The
 * caller sets WrModel, Dimensionierungsfaktor, ModulFeldFarbe and the click handlers, then calls
 * Load. The handlers must be set before Load, because InitControls attaches the handler stored at
 * that moment to each tracker control it creates. The control grows taller as tracker rows are
 * stacked, and the side controls are re-centred to match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;

using QuareTix.Common.Forms;
using BravoMex.PV.Models;

using WrModel = BravoMex.PV.Models.WrModel;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Stellt den Teil der Verschaltung dar, der von Interesse ist.
    /// </summary>
    public partial class TeilVerschaltung : UserControl
    {
        #region Events

        /// <summary>
        /// Einzelklick
        /// </summary>
        private EventHandler mClickEvent;

        /// <summary>
        /// Doppelklick
        /// </summary>
        private EventHandler mDoubleClickEvent;

        #endregion // Events

        #region Felder

        /// <summary>
        /// WR-Modell
        /// </summary>        
        private WrModel mWrModel;

        /// <summary>
        /// Dimensionierungsfaktor
        /// </summary>
        private double mDimensionierungsFaktor;

        /// <summary>
        /// Modulfeldfarben
        /// </summary>
        private Dictionary<Guid, Color> mModulFeldFarbe;

        #endregion // Felder

        #region Konstruktor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TeilVerschaltung"/>-Klasse.
        /// </summary>
        public TeilVerschaltung()
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            // These run after ConfigureControls, so the borderless zoom setting is what takes
            // effect on the symbol.
            pbSymbol.BorderStyle = AlsavexPictureBox.BorderStyles.None;
            this.pbSymbol.SizeMode = PictureBoxSizeMode.Zoom;
        }

        #endregion // Konstruktor

        #region Eigenschaften

        /// <summary>
        /// Holt oder setzt den WR-Modell.
        /// </summary>
        public WrModel WrModel
        {
            get { return this.mWrModel; }
            set { this.mWrModel = value; }
        }

        /// <summary>
        /// Holt oder setzt den Dimensionierungsfaktor.
        /// </summary>
        public double Dimensionierungsfaktor
        {
            get { return mDimensionierungsFaktor; }
            set { mDimensionierungsFaktor = value; }
        }

        /// <summary>
        /// Holt oder setzt den Modulfeldfarbe.
        /// </summary>
        public Dictionary<Guid, Color> ModulFeldFarbe
        {
            get { return mModulFeldFarbe; }
            set { mModulFeldFarbe = value; }
        }

        /// <summary>
        /// Holt oder setzt die Einzelklick.
        /// </summary>
        public EventHandler ClickEvent
        {
            get { return mClickEvent; }
            set
            {
                // Each assignment adds another subscription to every child control rather than
                // replacing the earlier one. The getter returns only the last value, and
                // InitControls attaches that value to the controls it creates.
                mainPanel.Click += value;
                lbDimensionierung.Click += value;
                pbModulFeld.Click += value;
                lbModulFeldAnzahl.Click += value;
                pbSymbol.Click += value;
                pbTracker.Click += value;
                lbTracker.Click += value;

                mClickEvent = value;
            }
        }

        /// <summary>
        /// Holt oder setzt die Doppelklick.
        /// </summary>
        public EventHandler DoubleClickEvent
        {
            get { return mDoubleClickEvent; }
            set
            {
                // Same additive behaviour as ClickEvent, and InitControls reads the stored value
                // in the same way.
                mainPanel.DoubleClick += value;
                lbDimensionierung.DoubleClick += value;
                pbModulFeld.DoubleClick += value;
                lbModulFeldAnzahl.DoubleClick += value;
                pbSymbol.DoubleClick += value;
                pbTracker.DoubleClick += value;
                lbTracker.DoubleClick += value;

                mDoubleClickEvent = value;
            }
        }

        #endregion // Eigenschaften

        #region Public Methods

        /// <summary>
        /// Lädt die Informationen aus dem <see cref="WrModel"/>.
        /// </summary>
        public void Load()
        {           
            // The factor is inserted unformatted in the current culture, so 98.5 shows as
            // "Dimensionierung: 98.5 %" or "98,5 %".
            lbDimensionierung.Text = string.Format("Dimensionierung: {0} %", this.Dimensionierungsfaktor);
            
            this.InitControls();
        }

        #endregion // Public Methods

        /// <summary>
        /// Inits the controls.
        /// </summary>        
        private void InitControls()
        {
            Font fs8 = new Font(GuiConfig.Instance.AlsavexFont.Name, 7.0f);                        

            // The designer's tracker icon and label are kept only as templates for image, size and
            // position; the visible rows are the copies created below.
            pbTracker.Visible = false;
            lbTracker.Visible = false;

            int x = 0;
            int modulAnzahl = 0;
            // Each tracker must have at least one string, and only the first string's module count
            // and colour are used. ModulFeldFarbe must contain that string's ModuleAreaID, or the
            // indexer throws.
            foreach (MPPTrackerConfiguration mppTracker in this.WrModel.Data.ListOfMppTrackers)
            {
                modulAnzahl += mppTracker.Data.Strings[0].AnzahlModule;

                PictureBox newPictureBox = new PictureBox();
                newPictureBox.Image = pbTracker.Image;
                this.ttMeldung.SetToolTip(newPictureBox, mppTracker.Data.Strings[0].GetHint());
                newPictureBox.Width = pbTracker.Width;
                newPictureBox.Height = pbTracker.Height;
                newPictureBox.Left = pbTracker.Left;
                // Rows are spaced by the icon height plus one pixel, so with a 16 px icon row x
                // sits at top 17·x and its label at 2 + 17·x.
                newPictureBox.Top = pbTracker.Top + (x * (pbTracker.Height + 1));
                newPictureBox.Click += mClickEvent;
                newPictureBox.DoubleClick += mDoubleClickEvent;

                this.mainPanel.Controls.Add(newPictureBox);

                UltraLabel newLabel = new UltraLabel();
                newLabel.Text = mppTracker.GetMPPText(false)[0];
                newLabel.Appearance.ForeColor = this.ModulFeldFarbe[mppTracker.Data.Strings[0].Data.ModuleAreaID];
                newLabel.AutoSize = true;
                newLabel.Font = fs8;
                newLabel.Click += mClickEvent;
                newLabel.DoubleClick += mDoubleClickEvent;
                newLabel.Left = lbTracker.Left;
                newLabel.Top = lbTracker.Top + (x * (pbTracker.Height + 1));

                this.mainPanel.Controls.Add(newLabel);

                x++;

                // With exactly one tracker, the single row is moved down to roughly centre it in
                // the 33 px height.
                if (this.WrModel.Data.ListOfMppTrackers.Count == 1)
                {
                    newPictureBox.Top = 10;
                    newLabel.Top = 12;
                }

                // Whenever a label's bottom goes past the current height, the control grows and
                // the side controls are re-centred. With three trackers, the third label's top is
                // 36, so Height becomes 50, pbSymbol 46, and the count, field icon and
                // dimensioning label move to top 21.
                if (newLabel.Top + newLabel.Height > this.Height)
                {
                    this.Height = newLabel.Top + 14;
                    pbSymbol.Height = this.Height - 4;
                    lbModulFeldAnzahl.Top = pbSymbol.Height / 2 - 2;
                    pbModulFeld.Top = lbModulFeldAnzahl.Top;
                    lbDimensionierung.Top = lbModulFeldAnzahl.Top;
                }
            }

            // This is the sum of the first-string module counts across all trackers; it shows 0
            // when there are no trackers.
            this.lbModulFeldAnzahl.Text = modulAnzahl.ToString();
        }
    }
}
