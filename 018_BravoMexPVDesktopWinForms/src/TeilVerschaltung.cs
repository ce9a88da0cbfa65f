/*
 * A user control that shows one inverter's partial wiring: a panel holding a picture, a
 * module-count label, an edit icon, a dimensioning-factor label and one icon-plus-text row per MPP
 * tracker. Callers set WrModel, ModulFeldFarbe, Dimensionierungsfaktor and the two click handlers,
 * then call Load, which fills the factor label and builds the tracker rows in RefreshMppPanel. The
 * designer's pbMppHint and lbMppText act as templates: they are hidden, and their image, size and
 * position are copied into each generated row. The control grows taller when the rows no longer
 * fit.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.Desktop.WinForms
{
    public class TeilVerschaltung : UserControl
    {
        #region Fields

        private EventHandler _ClickEvent;
        private EventHandler _DoubleClickEvent;
        private WrModel _WrModel;
        private double _Dimensionierungsfaktor;
        private Dictionary<Guid, Color> _ModulFeldFarbe;

        private System.ComponentModel.IContainer components;
        private Panel plWrBaum;
        private Label lbWrBaumDimfaktor;
        private PictureBox pbEdit;
        private Label lbWrBaumAnzMod;
        private PictureBox pbMppHint;
        private ToolTip ttMppHint;
        private Infragistics.Win.Misc.UltraLabel lbMppText;
        private AlsavexPictureBox KWR_TeilVerschaltungsbild;

        #endregion Fields

        #region Constructor

        public TeilVerschaltung()
        {
            // Erforderlich für die Windows Form-Designerunterstützung
            InitializeComponent();

            // GuiConfig styling runs after InitializeComponent so it reaches the designer-created
            // children. The two picture-box settings below come after it, so they overwrite
            // whatever it set for those properties.
            GuiConfig.Instance.ConfigureControls(this);

            KWR_TeilVerschaltungsbild.BorderStyle = AlsavexPictureBox.BorderStyles.Rectangular;
            KWR_TeilVerschaltungsbild.SizeMode = PictureBoxSizeMode.Zoom;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Must be set before Load, because RefreshMppPanel reads WrModel.Data.ListOfMppTrackers
        /// without a null check.
        /// </summary>
        public WrModel WrModel
        {
            get { return _WrModel; }
            set { _WrModel = value; }
        }

        public double Dimensionierungsfaktor
        {
            get { return _Dimensionierungsfaktor; }
            set { _Dimensionierungsfaktor = value; }
        }

        /// <summary>
        /// Needs an entry for the ModuleAreaID of every tracker's first string, otherwise the
        /// dictionary indexer in RefreshMppPanel throws KeyNotFoundException.
        /// </summary>
        public Dictionary<Guid, Color> ModulFeldFarbe
        {
            get { return _ModulFeldFarbe; }
            set { _ModulFeldFarbe = value; }
        }

        /// <summary>
        /// Methode um das Click-Event den einzelnen Steuerelementen zuzueisen.
        /// </summary>
        public EventHandler ClickEvent
        {
            // Each set adds the handler to the seven fixed children on top of any earlier ones.
            // The stored value is what RefreshMppPanel attaches to the generated rows, so it must
            // be set before Load; adding a null delegate attaches nothing.
            set
            {
                plWrBaum.Click += value;
                lbWrBaumDimfaktor.Click += value;
                pbEdit.Click += value;
                lbWrBaumAnzMod.Click += value;
                KWR_TeilVerschaltungsbild.Click += value;
                pbMppHint.Click += value;
                lbMppText.Click += value;
                _ClickEvent = value;
            }
            get
            {
                return _ClickEvent;
            }
        }

        /// <summary>
        /// Methode um das DoubleClick-Event den einzelnen Steuerelementen zuzueisen.
        /// </summary>
        public EventHandler DoubleClickEvent
        {
            // Same pattern as ClickEvent, for DoubleClick, including the need to set it before
            // Load.
            set
            {
                plWrBaum.DoubleClick += value;
                lbWrBaumDimfaktor.DoubleClick += value;
                pbEdit.DoubleClick += value;
                lbWrBaumAnzMod.DoubleClick += value;
                KWR_TeilVerschaltungsbild.DoubleClick += value;
                pbMppHint.DoubleClick += value;
                lbMppText.DoubleClick += value;
                _DoubleClickEvent = value;
            }
            get
            {
                return _DoubleClickEvent;
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Methode um die notwendigen Informationen zu befuellen.
        /// </summary>
        public void Load()
        {
            // Puts the factor into the localized format string before the tracker rows are built.
            lbWrBaumDimfaktor.Text = string.Format(Module_Text.LN_WRMPPMANUELL_DIMFAKTOR, Dimensionierungsfaktor);
            RefreshMppPanel();
        }

        #endregion Public Methods

        #region Private Functions

        private void RefreshMppPanel()
        {
            Font tempFont = new Font(GuiConfig.Instance.AlsavexFont.Name, 7);
            pbMppHint.Visible = false;
            lbMppText.Visible = false;

            int i = 0;
            int anzMod = 0;

            foreach (var item in WrModel.Data.ListOfMppTrackers)
            {
                // Only the first string of each tracker feeds the module count, hint and colour,
                // so every tracker needs at least one string or the index throws.
                anzMod += item.Data.Strings[0].AnzahlModule;

                PictureBox pcMppPic = new PictureBox();
                pcMppPic.Image = pbMppHint.Image;
                ttMppHint.SetToolTip(pcMppPic, item.Data.Strings[0].GetHint());
                pcMppPic.Width = pbMppHint.Width;
                pcMppPic.Height = pbMppHint.Height;
                pcMppPic.Left = pbMppHint.Left;
                // Rows are stacked 17 pixels apart (icon height 16 plus 1): icons at 0, 17, 34 and
                // labels at 2, 19, 36.
                pcMppPic.Top = pbMppHint.Top + i * (pbMppHint.Height + 1);
                pcMppPic.Click += ClickEvent;
                pcMppPic.DoubleClick += DoubleClickEvent;
                plWrBaum.Controls.Add(pcMppPic);

                Infragistics.Win.Misc.UltraLabel lb = new Infragistics.Win.Misc.UltraLabel();
                lb.Text = item.GetMPPText(false)[0];
                lb.Appearance.ForeColor = ModulFeldFarbe[item.Data.Strings[0].Data.ModuleAreaID];
                lb.AutoSize = true;
                lb.Font = tempFont;
                lb.Click += ClickEvent;
                lb.DoubleClick += DoubleClickEvent;
                lb.Left = lbMppText.Left;
                lb.Top = lbMppText.Top + i * (pbMppHint.Height + 1);
                plWrBaum.Controls.Add(lb);

                i = i + 1;

                // With exactly one tracker the single row is moved down to 10 and 12 instead of
                // sitting at the top edge.
                if (WrModel.Data.ListOfMppTrackers.Count == 1)
                {
                    pcMppPic.Top = 10;
                    lb.Top = 12;
                }
                // If a label's bottom passes the control's height (designer value 33), the control
                // grows to that label's top plus 14. For example, a third label at 36 gives height
                // 50, picture height 46, and the centre labels at 46 / 2 - 2 = 21.
                if (lb.Top + lb.Height > this.Height)
                {
                    this.Height = lb.Top + 14;
                    KWR_TeilVerschaltungsbild.Height = this.Height - 4;
                    lbWrBaumAnzMod.Top = KWR_TeilVerschaltungsbild.Height / 2 - 2;
                    pbEdit.Top = lbWrBaumAnzMod.Top;
                    lbWrBaumDimfaktor.Top = lbWrBaumAnzMod.Top;
                }
            }

            // Sum of the first-string module counts over all trackers.
            lbWrBaumAnzMod.Text = anzMod.ToString();
        }

        #endregion Private Functions

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeilVerschaltung));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.plWrBaum = new Panel();
            this.KWR_TeilVerschaltungsbild = new AlsavexPictureBox();
            this.lbMppText = new Infragistics.Win.Misc.UltraLabel();
            this.lbWrBaumDimfaktor = new Label();
            this.pbEdit = new PictureBox();
            this.lbWrBaumAnzMod = new Label();
            this.pbMppHint = new PictureBox();
            this.ttMppHint = new ToolTip(this.components);
            this.plWrBaum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KWR_TeilVerschaltungsbild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMppHint)).BeginInit();
            this.SuspendLayout();
            // 
            // plWrBaum
            // 
            this.plWrBaum.Controls.Add(this.KWR_TeilVerschaltungsbild);
            this.plWrBaum.Controls.Add(this.lbMppText);
            this.plWrBaum.Controls.Add(this.lbWrBaumDimfaktor);
            this.plWrBaum.Controls.Add(this.pbEdit);
            this.plWrBaum.Controls.Add(this.lbWrBaumAnzMod);
            this.plWrBaum.Controls.Add(this.pbMppHint);
            this.plWrBaum.Dock = DockStyle.Fill;
            this.plWrBaum.Location = new Point(0, 0);
            this.plWrBaum.Name = "plWrBaum";
            this.plWrBaum.Size = new Size(450, 33);
            this.plWrBaum.TabIndex = 17;
            // 
            // KWR_TeilVerschaltungsbild
            // 
            this.KWR_TeilVerschaltungsbild.DefaultImage = null;
            this.KWR_TeilVerschaltungsbild.Image = (Image)(resources.GetObject("KWR_TeilVerschaltungsbild.Image"));
            this.KWR_TeilVerschaltungsbild.ImeMode = ImeMode.NoControl;
            this.KWR_TeilVerschaltungsbild.Location = new Point(117, 3);
            this.KWR_TeilVerschaltungsbild.Name = "KWR_TeilVerschaltungsbild";
            this.KWR_TeilVerschaltungsbild.Size = new Size(16, 28);
            this.KWR_TeilVerschaltungsbild.SizeMode = PictureBoxSizeMode.Zoom;
            this.KWR_TeilVerschaltungsbild.TabIndex = 29;
            this.KWR_TeilVerschaltungsbild.TabStop = false;
            // 
            // lbMppText
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lbMppText.Appearance = appearance1;
            this.lbMppText.ImeMode = ImeMode.NoControl;
            this.lbMppText.Location = new Point(20, 2);
            this.lbMppText.Margin = new Padding(2);
            this.lbMppText.Name = "lbMppText";
            this.lbMppText.Size = new Size(48, 14);
            this.lbMppText.TabIndex = 28;
            this.lbMppText.Text = "MPP";
            // 
            // lbWrBaumDimfaktor
            // 
            this.lbWrBaumDimfaktor.Location = new Point(281, 12);
            this.lbWrBaumDimfaktor.Name = "lbWrBaumDimfaktor";
            this.lbWrBaumDimfaktor.Size = new Size(52, 14);
            this.lbWrBaumDimfaktor.TabIndex = 25;
            this.lbWrBaumDimfaktor.Text = "100 %";
            // 
            // pbEdit
            // 
            this.pbEdit.Image = (Image)(resources.GetObject("pbEdit.Image"));
            this.pbEdit.Location = new Point(181, 12);
            this.pbEdit.Name = "pbEdit";
            this.pbEdit.Size = new Size(16, 16);
            this.pbEdit.TabIndex = 23;
            this.pbEdit.TabStop = false;
            // 
            // lbWrBaumAnzMod
            // 
            this.lbWrBaumAnzMod.AutoSize = true;
            this.lbWrBaumAnzMod.Location = new Point(150, 12);
            this.lbWrBaumAnzMod.Name = "lbWrBaumAnzMod";
            this.lbWrBaumAnzMod.Size = new Size(25, 13);
            this.lbWrBaumAnzMod.TabIndex = 22;
            this.lbWrBaumAnzMod.Text = "0";
            // 
            // pbMppHint
            // 
            this.pbMppHint.Image = (Image)(resources.GetObject("pbMppHint.Image"));
            this.pbMppHint.Location = new Point(2, 0);
            this.pbMppHint.Name = "pbMppHint";
            this.pbMppHint.Size = new Size(16, 16);
            this.pbMppHint.TabIndex = 21;
            this.pbMppHint.TabStop = false;
            // 
            // ttMppHint
            // 
            this.ttMppHint.AutomaticDelay = 300;
            this.ttMppHint.AutoPopDelay = 20000;
            this.ttMppHint.InitialDelay = 300;
            this.ttMppHint.ReshowDelay = 0;
            // 
            // TeilVerschaltung
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.plWrBaum);
            this.Name = "TeilVerschaltung";
            this.Size = new Size(450, 33);
            this.plWrBaum.ResumeLayout(false);
            this.plWrBaum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KWR_TeilVerschaltungsbild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMppHint)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
