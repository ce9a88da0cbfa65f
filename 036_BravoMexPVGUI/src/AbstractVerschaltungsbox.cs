/*
 * A WinForms user control that holds one inverter part and three circuit parts, and passes shared
 * click and double-click handlers and up to three inverter models down to them. The Wr1 to Wr3
 * setters copy each model into its part along with a sizing factor looked up in Verschaltung, so
 * Verschaltung must be set before any of them. Subclasses can override ErzeugeVerschaltungsbox,
 * Adapt and Load to supply their own instance and layout; the base versions only create a base box
 * or do nothing. Abstract_MouseEnter, when attached to a tagged picture box, opens a modal check
 * dialog for the matching inverter.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Models;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace BravoMex.PV.GUI
{
    public class AbstractVerschaltungsbox : System.Windows.Forms.UserControl
    {
        protected TeilVerschaltung aTeilVS;
        protected TeilVerschaltung aTeilVS1;
        protected TeilVerschaltung aTeilVS2;
        protected TeilWR aTeilWR;
        private FormVSUeberpruefung _pruefungsForm;
        private EventHandler _vsClickEvent;
        private EventHandler _doubleClickEvent;
        private WrModel _wr1;
        private WrModel _wr2;
        private WrModel _wr3;
        private AutomaticPvSystem _verschaltung;
        private ModuleAreaList _areaList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelVerschalternContainer;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Reads and writes only the first circuit part's colour map; aTeilVS1 and aTeilVS2 keep
        /// their own.
        /// </summary>
        public Dictionary<Guid, Color> ModulFeldFarbe {
            get { return aTeilVS.ModulFeldFarbe; }
            set { aTeilVS.ModulFeldFarbe = value; }
        }
        /// <summary>
        /// The setter adds the handler to this control's Click instead of replacing it, so
        /// assigning twice leaves both subscribed, while the getter returns only the last value.
        /// </summary>
        public EventHandler VSClickEvent {
            get { return _vsClickEvent; }
            set {
                Click += value;
                aTeilWR.ClickEvent = value;
                aTeilVS.ClickEvent = value;
                aTeilVS1.ClickEvent = value;
                aTeilVS2.ClickEvent = value;
                _vsClickEvent = value;
            }
        }
        public EventHandler DoubleClickEvent {
            get { return _doubleClickEvent; }
            set {
                DoubleClick += value;
                aTeilWR.DoubleClickEvent = value;
                aTeilVS.DoubleClickEvent = value;
                aTeilVS1.DoubleClickEvent = value;
                aTeilVS2.DoubleClickEvent = value;
                _doubleClickEvent = value;
            }
        }
        public AutomaticPvSystem Verschaltung {
            get { return _verschaltung; }
            set { _verschaltung = value; }
        }
        public ModuleAreaList AreaList {
            get { return _areaList; }
            set { _areaList = value; }
        }
        /// <summary>
        /// Wr1 feeds both the inverter part and the first circuit part; a null Verschaltung or
        /// value, or a configuration Guid missing from Dimensionierungsfaktoren, makes this setter
        /// throw.
        /// </summary>
        public WrModel Wr1 {
            get { return _wr1; }
            set {
                _wr1 = value;
                aTeilWR.WrModel = value;
                aTeilVS.WrModel = value;
                aTeilVS.Dimensionierungsfaktor = Verschaltung.Dimensionierungsfaktoren[value.Data.InverterConfigurationGuid];
            }
        }
        public WrModel Wr2 {
            get { return _wr2; }
            set {
                _wr2 = value;
                aTeilVS1.WrModel = value;
                aTeilVS1.Dimensionierungsfaktor = Verschaltung.Dimensionierungsfaktoren[value.Data.InverterConfigurationGuid];
            }
        }
        public WrModel Wr3 {
            get { return _wr3; }
            set {
                _wr3 = value;
                aTeilVS2.WrModel = value;
                aTeilVS2.Dimensionierungsfaktor = Verschaltung.Dimensionierungsfaktoren[value.Data.InverterConfigurationGuid];
            }
        }
        public AbstractVerschaltungsbox()
        {
            InitializeComponent();
            aTeilVS = new TeilVerschaltung();
            aTeilWR = new TeilWR();
            aTeilVS1 = new TeilVerschaltung();
            aTeilVS2 = new TeilVerschaltung();
        }
        public virtual AbstractVerschaltungsbox ErzeugeVerschaltungsbox()
        {
            return new AbstractVerschaltungsbox();
        }
        public virtual void
        Adapt()
        {
        }
        /// <summary>
        /// Walks every descendant of uc recursively and adds the current VSClickEvent, but never
        /// subscribes uc itself, so call it after VSClickEvent is assigned.
        /// </summary>
        protected void SetClickEvent(Control uc)
        {
            foreach (Control uc2 in uc.Controls) {
                uc2.Click += VSClickEvent;
                if (uc2.Controls.Count > 0)
                    SetClickEvent(uc2);
            }
        }
        /// <summary>
        /// Same recursive walk as SetClickEvent, using whatever DoubleClickEvent holds at call
        /// time.
        /// </summary>
        protected void SetDoubleClickEvent(Control uc)
        {
            foreach (Control uc2 in uc.Controls) {
                uc2.DoubleClick += DoubleClickEvent;
                if (uc2.Controls.Count > 0)
                    SetDoubleClickEvent(uc2);
            }
        }
        public virtual void Load()
        {
        }
        protected void Abstract_MouseEnter(object sender, System.EventArgs e)
        {
            int tag;
            WrModel mls;
            // The sender must be a PictureBox or the cast throws; Tag 1 picks _wr1, Tag 2 picks
            // _wr2, and any other value, such as 3 or a null Tag converted to 0, picks _wr3.
            tag = Convert.ToInt32(((PictureBox)sender).Tag);
            switch (tag) {
                case 1:
                    mls = _wr1;
                    break;
                case 2:
                    mls = _wr2;
                    break;
                default:
                    mls = _wr3;
                    break;
            }
            WrModel mls2 = mls;
            // Verschaltung is wrapped in a one-element WRVerschaltungen collection, and the dialog
            // is disposed once its modal loop returns.
            _pruefungsForm = new FormVSUeberpruefung(new WRVerschaltungen { Verschaltung }, mls2.Data.InverterConfigurationGuid, AreaList);
            _pruefungsForm.ShowDialog();
            _pruefungsForm.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it here also releases the tooltip.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelVerschalternContainer = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            //panelVerschalternContainer
            //
            this.panelVerschalternContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVerschalternContainer.Location = new System.Drawing.Point(0, 0);
            this.panelVerschalternContainer.Name = "panelVerschalternContainer";
            this.panelVerschalternContainer.Size = new System.Drawing.Size(789, 40);
            this.panelVerschalternContainer.TabIndex = 16;
            //
            //toolTip
            //
            this.toolTip.AutomaticDelay = 300;
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 0;
            //
            //AbstractVerschaltungsbox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelVerschalternContainer);
            this.Name = "AbstractVerschaltungsbox";
            this.Size = new System.Drawing.Size(789, 40);
            this.ResumeLayout(false);
        }
    }
}
