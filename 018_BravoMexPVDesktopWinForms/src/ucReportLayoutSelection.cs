/*
 * Lets the user choose a report layout for one document config and marks the choice when it
 * differs from that document's template. The constructor binds one combo item per ReportLayout
 * value. Init must be called before any user selection, because the change handler writes the
 * layout into the stored config. The handler then refreshes the "* " mark and raises
 * SelectedIndexChanged. _InternalValueChange silences the handler while the code itself changes
 * the selection or rebinds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucReportLayoutSelection : UserControl
    {
        List<ReportLayoutSelectionDisplayItem> displayItems;

        public ucReportLayoutSelection()
        {
            this.displayItems = new List<ReportLayoutSelectionDisplayItem>();

            this.InitializeComponent();
            this.displayItems.Clear();

            foreach (ReportLayout layout in Enum.GetValues(typeof(ReportLayout)))
            {
                ReportLayoutSelectionDisplayItem displayItem = new ReportLayoutSelectionDisplayItem();
                displayItem.Layout = layout;
                displayItem.GuiText = ReportLayoutHelper.GuiText(layout);
                this.displayItems.Add(displayItem);
            }

            this.bindingSource1 = new BindingSource(this.displayItems, "");

            // Binding the data source selects an item and fires SelectedIndexChanged; the guard
            // keeps the handler from running before Init has supplied selectedDocumentConfig.
            this._InternalValueChange = true;
            this.cbReportLayout.DisplayMember = "GuiText";
            this.cbReportLayout.ValueMember = "Layout";
            this.cbReportLayout.DataSource = this.bindingSource1;
            this._InternalValueChange = false;
        }

        BindingSource bindingSource1;
        bool _InternalValueChange;


        ReportDocumentConfigModel selectedDocumentConfig;

        public void Init(ReportDocumentConfigModel selectedDocumentConfig)
        {
            this.selectedDocumentConfig = selectedDocumentConfig;

            this._InternalValueChange = true;
            // Clearing first makes the next assignment a real index change, so the handler runs,
            // writes back and marks the item even when that layout was already shown.
            this.cbReportLayout.SelectedIndex = -1;
            this._InternalValueChange = false;

            this.cbReportLayout.SelectedValue = selectedDocumentConfig.Data.Layout;
        }


        public ReportLayout SelectedLayout
        {
            // Needs a selection; with none, SelectedValue is null and the unboxing cast throws.
            get { return (ReportLayout)cbReportLayout.SelectedValue; }
        }

        public bool DiffersFromTemplate
        {
            get
            {
                return this.TemplateConfig != null 
                    && SelectedLayout != TemplateConfig.Layout;
            }
        }

        public event EventHandler SelectedIndexChanged;
        private void cbReportLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._InternalValueChange) return;

            this.selectedDocumentConfig.Data.Layout = SelectedLayout;
        
            this.UpdateForeColor();

            this.SelectedIndexChanged?.Invoke(this, e);
        }

        void UpdateForeColor()
        {
            // Only the selected item can carry the mark, and only while it differs from the
            // template; every other item is cleared.
            bool changed = this.TemplateConfig != null && this.SelectedLayout != this.TemplateConfig.Layout;
            var selectedValue = this.SelectedLayout;

            foreach (var item in displayItems)
            {
                if (item.Layout == selectedValue && changed)
                    item.MarkAsChanged(true);
                else
                    item.MarkAsChanged(false);
            }

            // GuiText is computed, so the combo shows the new "* " prefix only after the bindings
            // are reset; the reset can drop and reset the selection, so it runs under the guard
            // and the selection is restored below, to avoid re-entering the handler.
            this._InternalValueChange = true;
            this.bindingSource1.ResetBindings(false);
            cbReportLayout.SelectedValue = selectedValue;
            this._InternalValueChange = false;
        }

        /// <summary>
        /// Looked up again on every access by the config's Id, so it is usable only after Init.
        /// </summary>
        IReportDocumentConfig TemplateConfig => ProgramManagement.Ini.Report.Templates[this.selectedDocumentConfig.Data.Id];

        public void ResetToTemplate()
        {
            if (this.TemplateConfig != null)
                this.cbReportLayout.SelectedValue = this.TemplateConfig.Layout;

            // Also runs when no index change happens, such as a missing template or a layout that
            // already matched it, so the marks are still refreshed.
            this.UpdateForeColor();
        }

        private IContainer components = null;
        private ComboBox cbReportLayout;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbReportLayout = new ComboBox();
            this.SuspendLayout();
            // 
            // cbReportLayout
            // 
            this.cbReportLayout.FormattingEnabled = true;
            this.cbReportLayout.Location = new System.Drawing.Point(0, 0);
            this.cbReportLayout.Margin = new Padding(0);
            this.cbReportLayout.Name = "cbReportLayout";
            this.cbReportLayout.Size = new System.Drawing.Size(200, 21);
            this.cbReportLayout.TabIndex = 0;
            this.cbReportLayout.SelectedIndexChanged += new EventHandler(this.cbReportLayout_SelectedIndexChanged);
            // 
            // ucReportLayoutSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.cbReportLayout);
            this.Name = "ucReportLayoutSelection";
            this.Size = new System.Drawing.Size(200, 21);
            this.ResumeLayout(false);
        }

        class ReportLayoutSelectionDisplayItem
        {
            string _GuiText;

            bool _IsChanged;

            /// <summary>
            /// Layout and GuiText are bound by name as ValueMember and DisplayMember, so renaming
            /// either breaks the combo box.
            /// </summary>
            public ReportLayout Layout { get; set; }
            public string GuiText
            {
                // The raw text stays in _GuiText and the prefix is added on read, so marking an
                // item again never stacks prefixes.
                get => this.IsChanged() ? "* " + this._GuiText : this._GuiText;
                set => this._GuiText = value;
            }

            public bool IsChanged() => this._IsChanged;
            public void MarkAsChanged(bool b) => this._IsChanged = b;
        }
    }
}
