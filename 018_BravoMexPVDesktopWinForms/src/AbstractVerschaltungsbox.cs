/*
 * A user control that holds one inverter part (TeilWR) and three string-connection parts
 * (TeilVerschaltung), one for each of the inverter models Wr1, Wr2 and Wr3, and passes shared
 * settings on to them. Click and double-click handlers assigned here are attached to the control
 * itself and handed to all four parts. SetClickEvent and SetDoubleClickEvent extend those handlers
 * to a child control tree. Verschaltung must be assigned before any Wr setter, because each setter
 * reads its dimensioning factor from it. Adapt and Load are empty virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public class AbstractVerschaltungsbox : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pictureBox1;
        private System.Windows.Forms.ToolTip DimWarn_ToolTip;
        /// <summary>
        /// Part for the first inverter; it receives Wr1 and owns the colour map exposed through
        /// ModulFeldFarbe.
        /// </summary>
        protected TeilVerschaltung aTeilVS; // fuer die Stringverschaltung bzw MPPT

        protected TeilVerschaltung aTeilVS1; // fuer die Stringverschaltung bzw MPPT
        protected TeilVerschaltung aTeilVS2; // fuer die Stringverschaltung bzw MPPT

        protected TeilWR aTeilWR;
        private FormVSUeberpruefung f;
        private EventHandler aClickEvent;

        private EventHandler aDoubleClickEvent;
        private WrModel aWr, aWr2, aWr3;
        private AutomaticPvSystem aVSDef;
        private ModuleAreaList aModuleAreaList;

        /// <summary>
        /// The owner handle is passed only to the inverter part; the string-connection parts are
        /// created without it.
        /// </summary>
        public AbstractVerschaltungsbox(IntPtr childViewOwnerHandle)
        {
            InitializeComponent();
            aTeilVS = new TeilVerschaltung();                           // fuer die Stringverschaltung bzw MPPT
            aTeilWR = new TeilWR(childViewOwnerHandle);
            aTeilVS1 = new TeilVerschaltung(); // fuer die Stringverschaltung bzw MPPT
            aTeilVS2 = new TeilVerschaltung(); // fuer die Stringverschaltung bzw MPPT
        }

        public Dictionary<Guid, Color> ModulFeldFarbe
        {
            get { return aTeilVS.ModulFeldFarbe; }
            set { aTeilVS.ModulFeldFarbe = value; }
        }

        /// <summary>
        /// Each assignment adds the handler with += to this control and hands it to all four parts,
        /// so assigning two handlers leaves both subscribed here while the getter returns only the
        /// last one.
        /// </summary>
        public EventHandler VSClickEvent
        {
            set
            {
                Click += value;
                aTeilWR.ClickEvent = value;
                aTeilVS.ClickEvent = value;
                aTeilVS1.ClickEvent = value;
                aTeilVS2.ClickEvent = value;

                aClickEvent = value;
            }
            get { return aClickEvent; }
        }

        public EventHandler DoubleClickEvent
        {
            set
            {
                DoubleClick += value;
                aTeilWR.DoubleClickEvent = value;
                aTeilVS.DoubleClickEvent = value;
                aTeilVS1.DoubleClickEvent = value;
                aTeilVS2.DoubleClickEvent = value;

                aDoubleClickEvent = value;
            }
            get { return aDoubleClickEvent; }
        }

        public AutomaticPvSystem Verschaltung
        {
            get { return aVSDef; }
            set { aVSDef = value; }
        }

        public ModuleAreaList AreaList
        {
            get { return aModuleAreaList; }
            set { aModuleAreaList = value; }
        }

        /// <summary>
        /// Setting needs a non-null model and an assigned Verschaltung whose
        /// Dimensionierungsfaktoren contains the model's InverterConfigurationGuid; a missing key
        /// makes the indexer throw KeyNotFoundException after the field and parts already hold the
        /// new model. Wr1 is the only setter that also feeds the inverter part.
        /// </summary>
        public WrModel Wr1
        {
            get { return aWr; }
            set
            {
                aWr = value;
                aTeilWR.WrModel = value;
                aTeilVS.WrModel = value;
                aTeilVS.Dimensionierungsfaktor = Verschaltung.Dimensionierungsfaktoren[value.Data.InverterConfigurationGuid];
            }
        }


        public WrModel Wr2
        {
            get { return aWr2; }
            set
            {
                aWr2 = value;
                aTeilVS1.WrModel = value;
                aTeilVS1.Dimensionierungsfaktor = Verschaltung.Dimensionierungsfaktoren[value.Data.InverterConfigurationGuid];
            }
        }


        public WrModel Wr3
        {
            get { return aWr3; }
            set
            {
                aWr3 = value;
                aTeilVS2.WrModel = value;
                aTeilVS2.Dimensionierungsfaktor = Verschaltung.Dimensionierungsfaktoren[value.Data.InverterConfigurationGuid];
            }
        }

        public virtual void Adapt()
        {
        }

        /// <summary>
        /// Walks the child tree depth-first and adds the current VSClickEvent handler to every
        /// descendant but not to uc itself; calling it twice subscribes each child twice.
        /// </summary>
        protected void SetClickEvent(Control uc)
        {
            foreach (Control c in uc.Controls)
            {
                c.Click += VSClickEvent;
                if (c.Controls.Count > 0)
                {
                    SetClickEvent(c);
                }
            }
        }

        protected void SetDoubleClickEvent(Control uc)
        {
            foreach (Control c in uc.Controls)
            {
                c.DoubleClick += DoubleClickEvent;
                if (c.Controls.Count > 0)
                {
                    SetDoubleClickEvent(c);
                }
            }
        }

        public virtual void Load()
        {
        }


        /// <summary>
        /// The sender must be a PictureBox or the cast throws; a Tag of 1 selects Wr1, 2 selects
        /// Wr2, and any other value, including one that converts to 0, selects Wr3.
        /// </summary>
        protected void Abstract_MouseEnter(object sender, EventArgs e)
        {
            WrModel wr = null;
            switch (Convert.ToInt32(((PictureBox)sender).Tag))
            {
                case 1:
                    wr = aWr;
                    break;
                case 2:
                    wr = aWr2;
                    break;
                default:
                    wr = aWr3;
                    break;
            }

            // The check dialog gets a list holding only the current Verschaltung, plus the chosen
            // inverter configuration GUID and the area list; ShowDialog blocks until it closes,
            // then it is disposed.
            WRVerschaltungen l = new WRVerschaltungen();
            l.Add(Verschaltung);
            f = new FormVSUeberpruefung(l, wr.Data.InverterConfigurationGuid, AreaList);
            f.ShowDialog();
            f.Dispose();
        }


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.Panel();
            this.DimWarn_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(789, 40);
            this.pictureBox1.TabIndex = 16;
            // 
            // DimWarn_ToolTip
            // 
            this.DimWarn_ToolTip.AutomaticDelay = 300;
            this.DimWarn_ToolTip.AutoPopDelay = 20000;
            this.DimWarn_ToolTip.InitialDelay = 300;
            this.DimWarn_ToolTip.ReshowDelay = 0;
            // 
            // AbstractVerschaltungsbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "AbstractVerschaltungsbox";
            this.Size = new System.Drawing.Size(789, 40);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
