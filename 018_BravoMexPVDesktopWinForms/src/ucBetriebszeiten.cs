/*
 * Shows operating-time flags as a colored grid: green with "X" means on, yellow means off, and
 * white marks a slot that does not exist. LoadBetriebszeiten builds the grid as either 12 month
 * rows by 31 day columns or 7 weekday rows by 24 hour columns, then paints it from nested bool
 * lists. Mouse-up repaints the selected non-white cells, with the color taken from the radio
 * buttons. ReadValues turns the colors back into nested bool lists and skips white cells. Cell
 * back color is the only state these steps share, and SetDisabled reads the first cell, so the
 * grid must be loaded before it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuareTix.Common.Helper;
using System.Linq;
using System.Drawing;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Represents the operating times component.
    /// </summary>
    public partial class ucBetriebszeiten : UserControl
    {

        /// <summary>Initializes a new instance of the <see cref="ucBetriebszeiten"/> class.</summary>
        public ucBetriebszeiten()
        {
            this.InitializeComponent();

            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
            SetLocalizedStrings();

            //Farben
            In_Ber_status.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.GreenFillColor;
            // The two legend swatches use the same green and yellow as the grid cells, beside the
            // localized in-operation and out-of-operation labels.
            Ueber_Ber_status.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.YellowFillColor;
        }


        /// <summary>
        /// Sets the localized strings.
        /// </summary>
        private void SetLocalizedStrings()
        {
            
            status_in.Text = Resources.RS_InBetrieb;
            status_ueber.Text = Resources.RS_AusserBetrieb;

        }


        /// <summary>
        /// Setzt alle Eingabefelder auf den Disabled-Status
        /// </summary>
        public void SetDisabled(bool isDisabled)
        {
            dgvBetriebszeiten.Enabled = !isDisabled;
            jahr_radiobutton.Enabled = !isDisabled;
            tagebene_radiobutton.Enabled = !isDisabled;
            if (isDisabled)
            {
                // Indexing row 0, cell 0 throws unless LoadBetriebszeiten has already created
                // rows. Selected cells then draw in that first cell's color with black text
                // instead of the default selection highlight.
                this.dgvBetriebszeiten.RowsDefaultCellStyle.SelectionBackColor = this.dgvBetriebszeiten.Rows[0].Cells[0].Style.BackColor;
                this.dgvBetriebszeiten.RowsDefaultCellStyle.SelectionForeColor = Color.Black;

                this.dgvBetriebszeiten.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Black;
                this.dgvBetriebszeiten.AlternatingRowsDefaultCellStyle.SelectionBackColor = this.dgvBetriebszeiten.Rows[0].Cells[0].Style.BackColor;

            }


        }


        #region Persistance

        /// <summary>
        /// Loads the operating times.
        /// </summary>
        public void LoadBetriebszeiten(bool istGanzesJahr, List<List<bool>> betriebszeiten)
        {
            // Load always checks the first radio button, so clicks after loading paint green until
            // the other button is chosen.
            jahr_radiobutton.Checked = true;

            dgvBetriebszeiten.TopLeftHeaderCell.Value = istGanzesJahr ? Resources.RS_Tage : Resources.RS_Stunde;

            dgvBetriebszeiten.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvBetriebszeiten.AlternatingRowsDefaultCellStyle.BackColor = Color.White;

            dgvBetriebszeiten.EditMode = DataGridViewEditMode.EditProgrammatically;

            // Year mode has 12 month rows and week mode has 7 day rows. betriebszeiten must hold
            // at least this many inner lists, or the fill loop below throws.
            dgvBetriebszeiten.RowCount = istGanzesJahr ? 12 : 7; //Anzahl Zeilen
            //Zeilennamen Tage
            for (int i = 0; i < 7; i++)
            {
                // Both layouts have at least seven rows, so they share this loop. Date.Months or
                // Date.Days must supply indexes 0 to 6.
                dgvBetriebszeiten.Rows[i].HeaderCell.Value = istGanzesJahr ? Date.Months[i] : Date.Days[i];
            }

            if (istGanzesJahr)
            {
                // Only year mode has the remaining five month rows, 7 to 11.
                for (int i = 7; i < 12; i++)
                {
                    dgvBetriebszeiten.Rows[i].HeaderCell.Value = Date.Months[i];
                }
            }


            //Anzahl Spalten
            dgvBetriebszeiten.ColumnCount = istGanzesJahr ? 31 : 24;
            //Zeilenheader Breite
            dgvBetriebszeiten.RowHeadersWidth = 50;
            //Kopfzeilennamen
            for (int i = 1; i <= dgvBetriebszeiten.ColumnCount; i++)
            {
                // Headers are 1-based, so column index 0 shows "1". In year mode, setting 31
                // columns adds seven columns beyond the designer's 24, and these get headers and
                // widths here.
                dgvBetriebszeiten.Columns[i - 1].HeaderText = i.ToString();
                dgvBetriebszeiten.Columns[i - 1].Width = 20;
            }

            for (int i = 0; i < dgvBetriebszeiten.Rows.Count; i++)
            {
                for (int j = 0; j < dgvBetriebszeiten.Columns.Count; j++)
                {
                    // A short inner list leaves its trailing cells white, which marks them as
                    // nonexistent. For example, a row with 24 values in year mode leaves columns
                    // 24 to 30 white.
                    if (betriebszeiten[i].Count <= j)
                    {
                        dgvBetriebszeiten.Rows[i].Cells[j].Style.BackColor = Color.White;
                        dgvBetriebszeiten.Rows[i].Cells[j].Value = "";
                    }
                    else
                    {
                        // True becomes a centered green "X" and false becomes an empty yellow
                        // cell.
                        if (betriebszeiten[i][j])
                        {
                            dgvBetriebszeiten.Rows[i].Cells[j].Style.BackColor = Main.ProgramManagement.ProgramManagement.Gui.Colors.GreenFillColor;
                            dgvBetriebszeiten.Rows[i].Cells[j].Value = "X";
                            dgvBetriebszeiten.Rows[i].Cells[j].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                        else
                        {
                            dgvBetriebszeiten.Rows[i].Cells[j].Style.BackColor = Main.ProgramManagement.ProgramManagement.Gui.Colors.YellowFillColor;
                            dgvBetriebszeiten.Rows[i].Cells[j].Value = "";
                        }
                    }

                }
            }

            // Short-month cells are forced white after the fill, whatever the data held. February
            // (row 1) keeps 28 slots because columns 28 to 30 are cleared. April, June, September
            // and November (rows 3, 5, 8, 10) lose column 30.
            if (istGanzesJahr)
            {//Überspringen der nicht vorhandenen Tage im Feb/Apr/Jun/Sep/Nov-Ganzes Jahr
                //Feb
                dgvBetriebszeiten.Rows[1].Cells[30].Style.BackColor = Color.White;
                dgvBetriebszeiten.Rows[1].Cells[30].Value = "";
                dgvBetriebszeiten.Rows[1].Cells[29].Style.BackColor = Color.White;
                dgvBetriebszeiten.Rows[1].Cells[29].Value = "";
                dgvBetriebszeiten.Rows[1].Cells[28].Style.BackColor = Color.White;
                dgvBetriebszeiten.Rows[1].Cells[28].Value = "";
                //Apr
                dgvBetriebszeiten.Rows[3].Cells[30].Style.BackColor = Color.White;
                dgvBetriebszeiten.Rows[3].Cells[30].Value = "";
                //Jun
                dgvBetriebszeiten.Rows[5].Cells[30].Style.BackColor = Color.White;
                dgvBetriebszeiten.Rows[5].Cells[30].Value = "";
                //Sep
                dgvBetriebszeiten.Rows[8].Cells[30].Style.BackColor = Color.White;
                dgvBetriebszeiten.Rows[8].Cells[30].Value = "";
                //Nov
                dgvBetriebszeiten.Rows[10].Cells[30].Style.BackColor = Color.White;
                dgvBetriebszeiten.Rows[10].Cells[30].Value = "";

            }


        }


        /// <summary>
        /// Handles the CellMouseUp event of the dgvBetriebszeiten control.
        /// Wechseln der Farbe von den markierten Zellen.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellMouseEventArgs"/> instance containing the event data.</param>
        private void dgvBetriebszeiten_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // White cells are skipped, so slots that do not exist never become paintable. Every
            // other selected cell takes the same color.
            for (int i = 0; i < dgvBetriebszeiten.SelectedCells.Count; i++)
            {
                if (dgvBetriebszeiten.SelectedCells[i].Style.BackColor != (Color.White))
                {
                    // The two radio buttons share panel1, so at most one is checked. The first
                    // gives green; otherwise, including when neither is checked, cells turn
                    // yellow.
                    var newColor = jahr_radiobutton.Checked ?
                        ProgramManagement.Gui.Colors.GreenFillColor :
                        ProgramManagement.Gui.Colors.YellowFillColor;
                    dgvBetriebszeiten.SelectedCells[i].Style.BackColor = newColor;
                    // The text follows the chosen color: "X" only for green, empty for yellow.
                    dgvBetriebszeiten.SelectedCells[i].Value =
                        newColor == ProgramManagement.Gui.Colors.GreenFillColor ? "X" : "";
                    dgvBetriebszeiten.SelectedCells[i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }

        /// <summary>
        /// Liest Werte aus der Gui
        /// </summary>
        public List<List<bool>> ReadValues()
        {
            List<List<bool>> ergebnis = new List<List<bool>>();
            for (int i = 0; i < dgvBetriebszeiten.Rows.Count; i++)
            {
                List<bool> listBool = new List<bool>();
                for (int j = 0; j < dgvBetriebszeiten.Columns.Count; j++)
                {
                    // White cells are omitted rather than stored as false, so each list length
                    // equals the row's non-white cell count. For example, February yields 28
                    // values, a 30-day month 30, and a weekday row 24, which matches what
                    // LoadBetriebszeiten accepts back.
                    if (dgvBetriebszeiten.Rows[i].Cells[j].Style.BackColor != (Color.White))
                    {
                        // Any non-white color other than GreenFillColor reads as false.
                        listBool.Add(dgvBetriebszeiten.Rows[i].Cells[j].Style.BackColor == ProgramManagement.Gui.Colors.GreenFillColor);
                    }
                }

                ergebnis.Add(listBool);
            }

            // The outer list has one entry per grid row, 12 or 7, in row order.
            return ergebnis;
        }



        #endregion
    }
}
