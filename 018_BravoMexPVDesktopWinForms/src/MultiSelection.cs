/*
 * Shows a dialog in which the user ticks chart series in a grid, gives each ticked series a colour
 * and gets the chosen set back. The constructor fills the grid from the full series list and ticks
 * the preselected entries. A palette map records which colours are taken: ticking a row takes the
 * next free colour, unticking gives it back, and clicking the colour cell opens a colour picker.
 * OK and Save both run one check that rebuilds the selection from the ticked rows. The check turns
 * down more than the allowed number of series or more than two distinct units, and only when it
 * passes does it replace Selected and UsedUnits. Save also writes the names and colours to the
 * program settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.HelpController;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms
{
    public class MultiSelection : Form
    {
        /// <summary>
        /// Holds the caller's preselection until a check passes; after that it holds the grid rows'
        /// own SeriesUnitInfo objects, keyed by curve name.
        /// </summary>
        public Dictionary<string, SeriesUnitInfo> Selected;
        /// <summary>
        /// Stays null until a check passes; it then holds the distinct unit display texts of the
        /// ticked rows, at most two of them.
        /// </summary>
        public List<String> UsedUnits;
        private readonly Dictionary<string, SeriesUnitInfo> kurvenListe;
        /// <summary>
        /// Maps each palette colour to a taken flag; the dictionary's order is the palette order
        /// that GetNotUsedColor searches.
        /// </summary>
        private readonly Dictionary<Color, bool> colorUsed;
        private int maxValue = 1;

        private IContainer components;
        private DataGridView dataGridView;
        private ColorDialog colorDialog;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumnSelect;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnCurve;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnUnit;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumnColor;
        private TableLayoutPanel tableLayoutPanel;
        private Panel buttonPanel;
        private Button helpButton;
        private Button saveButton;
        private Button cancelButton;
        private Button okButton;

        /// <summary>
        /// Creates a new instance of the MultiSelection form.
        /// </summary>
        public MultiSelection(Dictionary<string, SeriesUnitInfo> kurvenListe, Dictionary<string, SeriesUnitInfo> selected, Color[] colors, int maxSeries)
        {
            // Must run first, because SetLanguage, the palette setup and AddToList all use the
            // controls it creates.
            InitializeComponent();

            Text = Resources.rs_Datenreihen_auswählen;
            maxValue = maxSeries;
            this.kurvenListe = kurvenListe;
            Selected = selected;

            SetLanguage();
            GuiConfig.Instance.ConfigureControls(this);

            // The palette map is built before AddToList, which marks the colours of preselected
            // series as taken.
            colorUsed = new Dictionary<Color, bool>();

            for (int i = 0; i < colors.Length; i++)
            {
                // Add throws if the palette holds the same colour twice. The keys are plain ARGB
                // values, as a project reads its series colours back, so a stored palette colour
                // (e.g. a named one) is found as taken.
                colorUsed.Add(Color.FromArgb(colors[i].ToArgb()), false);
            }

            AddToList(kurvenListe);
        }

        private void SetLanguage()
        {
            cancelButton.Text = Resources.RS_Abbrechen;
            okButton.Text = Resources.RS_OK;
            saveButton.Text = Resources.RS_AlsStandardSpeichern;

            dataGridViewTextBoxColumnUnit.HeaderText = Resources.RS_Einheit;
            dataGridViewTextBoxColumnColor.HeaderText = Resources.RS_Farbe;
            dataGridViewTextBoxColumnCurve.HeaderText = Resources.RS_Kurve;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton already carries DialogResult.OK, so the form would close after this
            // handler; setting None keeps it open when the check fails, so the user can correct
            // the selection.
            if (!Valid())
            {
                DialogResult = DialogResult.None;
            }
        }

        private void AddToList(Dictionary<string, SeriesUnitInfo> kurven)
        {
            //Clear
            dataGridView.Rows.Clear();

            //Add Rows
            foreach (KeyValuePair<string, SeriesUnitInfo> val in kurven)
            {
                // The cell order follows the column order (tick box, curve name, unit, colour);
                // the colour cell stays empty text and is drawn by dataGridView_CellPainting.
                dataGridView.Rows.Add(new object[] { false, val.Key, val.Value.UnitDisplay, "" });

                DataGridViewRow row = dataGridView.Rows[dataGridView.Rows.Count - 1];
                DataGridViewCheckBoxCell ck = (DataGridViewCheckBoxCell)row.Cells[0];
                // The handlers and GetSelected read the series object back from the row Tag.
                row.Tag = val.Value;

                ck.Value = Selected.ContainsKey(val.Key);

                if (Convert.ToBoolean(ck.Value))
                {
                    // The row keeps the list's own SeriesUnitInfo and takes over the preselected
                    // colour, so ticking, unticking and the colour dialog leave the caller's
                    // selected objects as they were until OK. A preselected series without a
                    // colour gets the next free palette colour.
                    val.Value.SeriesColor = Selected[val.Key].SeriesColor;
                    if (val.Value.SeriesColor.IsEmpty)
                    {
                        val.Value.SeriesColor = GetNotUsedColor();
                    }

                    // A colour that is not in the palette, for example one picked in the colour
                    // dialog, is not tracked.
                    if (colorUsed.ContainsKey(val.Value.SeriesColor))
                    {
                        colorUsed[val.Value.SeriesColor] = true;
                    }
                }
            }
        }

        private bool Valid()
        {
            // get valid selected series
            (Dictionary<string, SeriesUnitInfo> selected, List<string> units) = GetSelected();

            // For example, with maxSeries 10 and 11 ticked rows, the message is formatted with 10,
            // the method returns false, and Selected keeps its earlier value.
            if (selected.Count > maxValue)
            {
                MessageBox.Show(string.Format(Resources.rs_maximal_10_Kurven, maxValue), Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (units.Count > 2)
            {
                MessageBox.Show(Resources.rs_2_unterschiedlichen_Einheiten, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Replaced only when both limits hold, so a failed check leaves the earlier selection
            // in place.
            Selected = selected;
            UsedUnits = units;

            return true;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Save shares the check with OK, so a successful save also replaces Selected and
            // UsedUnits even though the dialog stays open.
            if (!Valid())
            {
                return;
            }

            //Save Selection
            ProgramManagement.Ini.LastSelectedChartCurves.Clear();
            foreach (var curve in Selected)
            {
                string key = curve.Key;
                Color value = curve.Value.SeriesColor;

                ProgramManagement.Ini.LastSelectedChartCurves.Add(key, value);
            }

            ProgramManagement.Ini.Save();
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                DataGridViewRow row = dataGridView.Rows[e.RowIndex];

                // The check on e.RowIndex repeats the outer test; column 0 is the tick box.
                if (e.ColumnIndex == 0 && e.RowIndex != -1)// zeilenauswahl per checkbox
                {
                    // With EditOnEnter the new tick state is not yet in the cell when this event
                    // fires; without the commit, the Value read below would still be the old
                    // state.
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);

                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        SeriesUnitInfo rowData = (SeriesUnitInfo)row.Tag;
                        // If every palette colour is taken, this returns the first palette colour
                        // again, so two series can share a colour.
                        rowData.SeriesColor = GetNotUsedColor();

                        row.Tag = rowData;
                    }
                    else
                    {
                        SeriesUnitInfo rowData = (SeriesUnitInfo)row.Tag;
                        // Only a palette colour is freed; a colour picked in the dialog is simply
                        // dropped.
                        SetColorUnused(rowData.SeriesColor);
                        rowData.SeriesColor = Color.Empty;
                        row.Tag = rowData;
                    }
                    // Forces a repaint of the tick box and of the colour cell, so the colour line
                    // appears or disappears at once.
                    dataGridView.InvalidateCell(0, e.RowIndex);
                    dataGridView.InvalidateCell(3, e.RowIndex);
                }
            }
        }

        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex != -1) // look in color-cell
            {
                DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                // The picker opens only for ticked rows. The palette colour it replaces stays
                // marked as taken in colorUsed.
                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)row.Cells[0]).Value))
                {
                    SeriesUnitInfo rowData = (SeriesUnitInfo)row.Tag;

                    colorDialog.Color = rowData.SeriesColor;

                    if (colorDialog.ShowDialog() == DialogResult.OK)
                        rowData.SeriesColor = colorDialog.Color;

                    row.Tag = rowData;
                }
            }

        }

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Unticked rows fall through to the default painting, which shows the empty text, so
            // no line is drawn.
            if (e.ColumnIndex == 3 && e.RowIndex != -1) // color cell of a data row
            {
                DataGridViewRow row = dataGridView.Rows[e.RowIndex];

                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)row.Cells[0]).Value))
                {
                    SeriesUnitInfo rowData = (SeriesUnitInfo)row.Tag;

                    using (Brush gridBrush = new SolidBrush(rowData.SeriesColor), backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (Pen gridLinePen = new Pen(gridBrush))
                        {
                            // Erase the cell.
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                            gridLinePen.Width = 5;
                            gridLinePen.Color = rowData.SeriesColor;
                            // The line leaves a tenth of the width free at each side and sits at
                            // the vertical middle; for a cell from x=0 to x=100, it runs from 10
                            // to 90.
                            int width = e.CellBounds.Width / 10;
                            int height = e.CellBounds.Bottom - e.CellBounds.Height / 2;
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left + width, height, e.CellBounds.Right - width, height);

                            // Handled = true stops the grid's default painting, which would
                            // otherwise paint over the line.
                            e.PaintContent(e.ClipBounds);
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void SetColorUnused(Color color)
        {
            // Colours outside the palette are ignored.
            if (colorUsed.ContainsKey(color))
                colorUsed[color] = false;
        }

        /// <summary>
        /// Returns the first free palette colour and marks it as taken. The loop returns right
        /// after the change, so the enumerator is never advanced after it.
        /// </summary>
        private Color GetNotUsedColor()
        {
            foreach (KeyValuePair<Color, bool> kvp in colorUsed)
            {
                if (!kvp.Value)
                {
                    colorUsed[kvp.Key] = true;
                    return kvp.Key;
                }
            }

            // When every colour is taken, this falls back to the first palette colour; with an
            // empty palette, First throws InvalidOperationException.
            return colorUsed.First().Key;
        }

        /// <summary>
        /// Walks the rows in grid order. The curve-name keys cannot clash, because the rows come
        /// from the keys of one dictionary. For example, ticked units "V", "A", "V" give the unit
        /// list ["V", "A"].
        /// </summary>
        private ValueTuple<Dictionary<string, SeriesUnitInfo>, List<string>> GetSelected()
        {
            Dictionary<string, SeriesUnitInfo> selected = new Dictionary<string, SeriesUnitInfo>();
            List<String> units = new List<String>();

            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];

                if (Convert.ToBoolean(((DataGridViewCheckBoxCell)row.Cells[0]).Value))
                {
                    selected.Add(row.Cells[1].Value.ToString(), (SeriesUnitInfo)row.Tag);

                    if (!units.Contains(row.Cells[2].Value.ToString()))
                    {
                        units.Add(row.Cells[2].Value.ToString());
                    }
                }
            }

            return new ValueTuple<Dictionary<string, SeriesUnitInfo>, List<string>>(selected, units);
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            HelpController hp = new HelpController();
            hp.ShowHelp(HelpIDs.Results_DiagramEditor_SelectDataSeries);
        }

        private void formHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 opens the same help topic as the help button.
            HelpController hp = new HelpController();
            hp.ShowHelp(HelpIDs.Results_DiagramEditor_SelectDataSeries);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid fills the upper row and the buttons sit in a 40-pixel row
        /// below it. The column order set here fixes the cell indices 0–3 that the handlers use.
        /// Cancel returns Abort and closes the form without any check.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridView = new DataGridView();
            dataGridViewCheckBoxColumnSelect = new DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumnCurve = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnUnit = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumnColor = new DataGridViewTextBoxColumn();
            colorDialog = new ColorDialog();
            tableLayoutPanel = new TableLayoutPanel();
            buttonPanel = new Panel();
            helpButton = new Button();
            saveButton = new Button();
            cancelButton = new Button();
            okButton = new Button();
            ((ISupportInitialize)dataGridView).BeginInit();
            tableLayoutPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new DataGridViewColumn[] { dataGridViewCheckBoxColumnSelect, dataGridViewTextBoxColumnCurve, dataGridViewTextBoxColumnUnit, dataGridViewTextBoxColumnColor });
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView.Location = new Point(3, 3);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.RowHeadersVisible = false;
            dataGridView.Size = new Size(610, 422);
            dataGridView.TabIndex = 8;
            dataGridView.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
            dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridView_CellMouseDown);
            dataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView_CellPainting);
            // 
            // dataGridViewCheckBoxColumnSelect
            // 
            dataGridViewCheckBoxColumnSelect.HeaderText = "";
            dataGridViewCheckBoxColumnSelect.Name = "dataGridViewCheckBoxColumnSelect";
            dataGridViewCheckBoxColumnSelect.Width = 40;
            // 
            // dataGridViewTextBoxColumnCurve
            // 
            dataGridViewTextBoxColumnCurve.Name = "dataGridViewTextBoxColumnCurve";
            dataGridViewTextBoxColumnCurve.ReadOnly = true;
            dataGridViewTextBoxColumnCurve.Width = 300;
            // 
            // dataGridViewTextBoxColumnUnit
            // 
            dataGridViewTextBoxColumnUnit.Name = "dataGridViewTextBoxColumnUnit";
            dataGridViewTextBoxColumnUnit.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumnColor
            // 
            dataGridViewTextBoxColumnColor.Name = "dataGridViewTextBoxColumnColor";
            dataGridViewTextBoxColumnColor.ReadOnly = true;
            dataGridViewTextBoxColumnColor.Resizable = DataGridViewTriState.True;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(buttonPanel, 0, 1);
            tableLayoutPanel.Controls.Add(dataGridView, 0, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel.Size = new Size(616, 468);
            tableLayoutPanel.TabIndex = 9;
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.Add(helpButton);
            buttonPanel.Controls.Add(saveButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.Location = new Point(3, 431);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(610, 34);
            buttonPanel.TabIndex = 9;
            // 
            // helpButton
            // 
            helpButton.Anchor = AnchorStyles.Right;
            helpButton.FlatStyle = FlatStyle.System;
            helpButton.Image = Images.help;
            helpButton.ImeMode = ImeMode.NoControl;
            helpButton.Location = new Point(404, 5);
            helpButton.Name = "helpButton";
            helpButton.Size = new Size(30, 25);
            helpButton.TabIndex = 9;
            helpButton.TextImageRelation = TextImageRelation.ImageAboveText;
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += new EventHandler(helpButton_Click);
            // 
            // saveButton
            // 
            saveButton.Anchor = AnchorStyles.Left;
            saveButton.FlatStyle = FlatStyle.System;
            saveButton.ImeMode = ImeMode.NoControl;
            saveButton.Location = new Point(3, 5);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(140, 25);
            saveButton.TabIndex = 8;
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += new EventHandler(saveButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Abort;
            cancelButton.FlatStyle = FlatStyle.System;
            cancelButton.ImeMode = ImeMode.NoControl;
            cancelButton.Location = new Point(527, 5);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(80, 25);
            cancelButton.TabIndex = 4;
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Right;
            okButton.DialogResult = DialogResult.OK;
            okButton.FlatStyle = FlatStyle.System;
            okButton.ImeMode = ImeMode.NoControl;
            okButton.Location = new Point(441, 5);
            okButton.Name = "okButton";
            okButton.Size = new Size(80, 25);
            okButton.TabIndex = 3;
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // MultiSelection
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(616, 468);
            Controls.Add(tableLayoutPanel);
            Name = "MultiSelection";
            ((ISupportInitialize)dataGridView).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            HelpRequested += new HelpEventHandler(formHelpRequested);
        }
    }
}
