/*
 * A WinForms user control that lets the user pick one of a report's document configurations from a
 * combo box and marks entries that differ from, or are missing in, the program's report templates.
 * Init builds an item per configuration in the report model and compares it with the template of
 * the same Id, first by layout and then by the Checked state of every content item. It then binds
 * the items to the combo box and restores the saved selection. Later selection changes write the
 * chosen Id back into the report model, refresh the warning tooltip and are passed on to
 * SelectedIndexChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucReportDocumentConfigSelection : UserControl
    {
        /// <summary>
        /// Bound to the combo box through tvBindingsource; Init clears and refills it, and the
        /// marker setters change its items in place.
        /// </summary>
        private readonly List<itemClass> sourceData;
        private BindingSource tvBindingsource;
        /// <summary>
        /// True while Init binds and clears the selection, so the combo's change events during that
        /// phase neither write into the report model nor notify subscribers.
        /// </summary>
        private bool constructing;
        private ReportModel reportModel;
        private EventHandler m_SelectedIndexChanged;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cb_DocumentConfig;
        private ToolTip toolTip_DocumentConfigWarning;

        public ucReportDocumentConfigSelection()
        {
            sourceData = new List<itemClass>();

            InitializeComponent();

            Load += OnLoad;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Outside the designer this reads SelectedDocumentConfigId, which unboxes the combo's
            // SelectedValue, so Init has to run before the control loads.
            if (DesignMode) { return; }
            updateTooltip();
        }

        public void Init(ReportModel reportModel)
        {
            this.reportModel = reportModel;

            constructing = true;

            sourceData.Clear();

            // Looked up by configuration Id; a null result is treated as "no template with this
            // Id".
            var reportTemplates = ProgramManagement.Ini.Report.Templates;

            // Alle im Projekt eingebetteten Konfigurationen mit den Vorlagen vergleichen
            foreach (var docConfig in reportModel.Data.DocumentConfigCollection)
            {
                // The plain text is stored; the marker prefixes are added only when GuiText is
                // read.
                var sourceItem = new itemClass { GuiText = docConfig.GuiText, Id = docConfig.Data.Id };
                sourceData.Add(sourceItem);

                var templateDocConfig = reportTemplates[docConfig.Data.Id];

                // Nach einem Update kann die Konfiguration der Vorlage fehlen,
                // dann aber auch die Markierung nicht angezeigt werden
                if (templateDocConfig != null)
                {
                    // Die Config kann von der Vorlage abweichen, wenn
                    //  - sie ein anderes Layout verwendet
                    //  - sie sich bei den Optionen unterscheidet
                    if (templateDocConfig.Layout != docConfig.Data.Layout)
                    {
                        sourceItem.SetDiffersFromTemplateMarkerValue(true);
                    }
                    else
                    {
                        // Reached only when the layouts match; every ReportContentItemId value is
                        // compared, and the first Checked mismatch sets the marker and ends the
                        // loop.
                        foreach (ReportContentItemId id in Enum.GetValues(typeof(ReportContentItemId)))
                        {
                            if (docConfig.GetContentItemById(id).Data.Checked != templateDocConfig.GetContentItemById(id).Checked)
                            {
                                sourceItem.SetDiffersFromTemplateMarkerValue(true);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Project-only configuration: it gets the second marker and no tooltip about
                    // differing options.
                    sourceItem.SetIsNotInTemplateMarkerValue(true);
                }
            }

            tvBindingsource = new BindingSource(sourceData, "");

            cb_DocumentConfig.DisplayMember = "GuiText";
            cb_DocumentConfig.ValueMember = "Id";
            cb_DocumentConfig.DataSource = tvBindingsource;

            // Starting from -1 means the selection made after constructing is reset is a real
            // change, so the handler runs once and stores the Id, updates the tooltip and notifies
            // subscribers.
            cb_DocumentConfig.SelectedIndex = -1;

            constructing = false;

            if (sourceData.Any(x => x.Id == reportModel.Data.SelectedDocumentConfigId))
            {
                // The saved Id is still present, so it is selected by value through ValueMember
                // "Id".
                cb_DocumentConfig.SelectedValue = reportModel.Data.SelectedDocumentConfigId;
            }
            else
            {
                // Falls eine gespeicherte, ausgewählte Vorlage nicht mehr gefunden werden konnte, soll der erste Eintrag ausgewählt werden.
                cb_DocumentConfig.SelectedIndex = 0;
            }
        }

        public event EventHandler SelectedIndexChanged
        {
            add { m_SelectedIndexChanged += value; }
            remove { m_SelectedIndexChanged -= value; }
        }

        public Guid SelectedDocumentConfigId
        {
            // Unboxes the bound Guid; with no selected item SelectedValue is null and the cast
            // throws.
            get { return (Guid)cb_DocumentConfig.SelectedValue; }
        }

        public void SetDiffersFromTemplateMarkerForSelectedDocumentConfig(bool differs)
        {
            // Does nothing unless the marker actually changes. ResetBindings(false) makes the
            // combo read GuiText again, so the "*" prefix appears or disappears.
            var ci = sourceData.FirstOrDefault(x => x.Id == SelectedDocumentConfigId);
            if (ci != null && ci.GetDiffersFromTemplateMarkerValue() != differs)
            {
                ci.SetDiffersFromTemplateMarkerValue(differs);
                tvBindingsource.ResetBindings(false);
                updateTooltip();
            }
        }

        private void updateTooltip()
        {
            // Stays empty when neither marker is set; the "differs" text takes precedence, in the
            // same order as the GuiText prefixes.
            var toolTip = "";
            var ci = sourceData.FirstOrDefault(x => x.Id == SelectedDocumentConfigId);
            if (ci != null)
            {
                if (ci.GetDiffersFromTemplateMarkerValue())
                {
                    toolTip = Resources.RS_DieProjekteinstellungWeichtVonDerVorlageAb;
                }
                else if (ci.GetIsNotInTemplateMarkerValue())
                {
                    toolTip = Resources.RS_DieImProjektVerwendeteVorlageIstNichtInIhrenVorlagenEnthalten_SieExistiertNurImProjekt;
                }
            }

            // SetToolTip is called only when the text has changed.
            if (toolTip_DocumentConfigWarning.GetToolTip(cb_DocumentConfig) != toolTip)
            {
                toolTip_DocumentConfigWarning.SetToolTip(cb_DocumentConfig, toolTip);
            }
        }

        private void cb_DocumentConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (constructing) { return; }

            // Keeps the report model's saved selection in step with the combo.
            reportModel.Data.SelectedDocumentConfigId = SelectedDocumentConfigId;

            updateTooltip();

            m_SelectedIndexChanged?.Invoke(this, e);
        }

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_DocumentConfig = new System.Windows.Forms.ComboBox();
            this.toolTip_DocumentConfigWarning = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cb_DocumentConfig, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 24);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cb_DocumentConfig
            // 
            this.cb_DocumentConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_DocumentConfig.FormattingEnabled = true;
            this.cb_DocumentConfig.Location = new System.Drawing.Point(0, 2);
            this.cb_DocumentConfig.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.cb_DocumentConfig.Name = "cb_DocumentConfig";
            this.cb_DocumentConfig.Size = new System.Drawing.Size(220, 21);
            this.cb_DocumentConfig.TabIndex = 1;
            this.cb_DocumentConfig.SelectedIndexChanged += new System.EventHandler(this.cb_DocumentConfig_SelectedIndexChanged);
            // 
            // toolTip_DocumentConfigWarning
            // 
            this.toolTip_DocumentConfigWarning.AutomaticDelay = 100;
            this.toolTip_DocumentConfigWarning.AutoPopDelay = 10000;
            this.toolTip_DocumentConfigWarning.InitialDelay = 100;
            this.toolTip_DocumentConfigWarning.ReshowDelay = 20;
            // 
            // ucReportDocumentConfigSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucReportDocumentConfigSelection";
            this.Size = new System.Drawing.Size(220, 24);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Row of the combo box: Id is the ValueMember, and GuiText is the DisplayMember with the
        /// marker prefixes added.
        /// </summary>
        private class itemClass
        {
            private string guiText;
            private Guid id;
            private bool differsFomTemplateMarker;
            private bool notInTemplateMarker;

            public Guid Id
            {
                get { return id; }
                set { id = value; }
            }
            public bool GetDiffersFromTemplateMarkerValue()
            {
                return differsFomTemplateMarker;
            }
            public void SetDiffersFromTemplateMarkerValue(bool b)
            {
                differsFomTemplateMarker = b;
            }

            public string GuiText
            {
                get
                {
                    // Example: "Standard" that differs is shown as "* Standard"; one missing from
                    // the templates is shown as "† Standard"; if both markers are set, "*" wins.
                    if (GetDiffersFromTemplateMarkerValue())
                    {
                        return "* " + guiText;
                    }
                    if (GetIsNotInTemplateMarkerValue())
                    {
                        return "† " + guiText;
                    }
                    return guiText;
                }
                set { guiText = value; }
            }
            public bool GetIsNotInTemplateMarkerValue()
            {
                return notInTemplateMarker;
            }
            public void SetIsNotInTemplateMarkerValue(bool b)
            {
                notInTemplateMarker = b;
            }
        }
    }
}
