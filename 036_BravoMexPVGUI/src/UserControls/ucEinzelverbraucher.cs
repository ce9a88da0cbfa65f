/*
 * Edits one consumer item in a WinForms user control: LoadEinzelverbraucher copies an
 * EinzelverbraucherViewModelItem into the fields, and ReadValues writes the fields back into that
 * same item and returns it. The index chosen in cboTyp decides which of the four operating panels
 * is visible. The radio buttons, combo boxes and text boxes inside that panel describe when the
 * consumer runs. Hourly usage counts live in a per-day list of lists held in the grid's Tag; the
 * grid shows one day at a time and writes each validated cell back into that list. Field
 * Validating handlers check that numbers parse, and CheckInputData on the whole control checks
 * ranges and how power, standby power and annual demand relate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Consumption;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI.UserControls
{
    public partial class ucEinzelverbraucher : UserControl
    {
        /// <summary>
        /// The item passed to the last LoadEinzelverbraucher call; ReadValues changes and returns
        /// this same instance, so it is null until a load has happened.
        /// </summary>
        private EinzelverbraucherViewModelItem m_curItem = null;
        private bool m_IsDisabled = false;

        /// <summary>
        /// Combo items and captions are filled before the shared configuration call, so that call
        /// receives controls that already have their items and text.
        /// </summary>
        public ucEinzelverbraucher()
        {
            InitializeComponent();

            LoadComboBoxes();
            LoadResourceStrings();

            GuiConfig.Instance.ConfigureControls(this);
        }

        /// <summary>
        /// The order of these four items defines the type index: LoadEinzelverbraucher, ReadValues,
        /// cboTypSelectedIndexchanged and CheckInputData all compare against 0 to 3, so reordering
        /// or inserting items shifts every one of those meanings.
        /// </summary>
        private void LoadComboBoxes()
        {
            cboTyp.Items.Clear();
            cboTyp.Items.Add(Resources.RS_NutzerunabhaengigerVerbraucher_zBKuehlschrank);
            cboTyp.Items.Add(Resources.RS_NutzerabhaengigerVerbraucher_zBFernseher);
            cboTyp.Items.Add(Resources.RS_Kurzzeitverbraucher_zBKaffeemaschine);
            cboTyp.Items.Add(Resources.RS_Licht);
        }

        private void LoadResourceStrings()
        {
            lblNameEinzelverbraucher.Text = Resources.RS_Name;
            lblTypEinzelverbraucher.Text = Resources.RS_Typ;
            lblLeistungEinzelverbraucher.Text = Resources.RS_LeistungInW; 
            lblStandbyLeistungEinzelverbraucher.Text = Resources.RS_StandbyLeistungInW; 
            lblJahresstromEinzelverbraucher.Text = Resources.RS_JahresstrombedarfInKWH;
            grpBetrieb.Text = Resources.RS_Betriebszeiten;
            rs1.Text = Resources.RS_Dauerverbraucher;
            rs2.Text = Resources.RS_Einschaltintervall;
            lblEinschaltBedingung.Text = Resources.RS_VerbraucherSchaltetBedingungen;
            rs3.Text =Resources.RS_KeineWeitereEinschraenkung;
            rs4.Text = Resources.RS_NurNachts;
            rs5.Text = Resources.RS_NurTags;
            lblNutzungsdauer.Text = Resources.RS_ProBenutzung;

            // Index order matters here too: cboEinschaltIntervall index 0 is hours and 1 is
            // minutes, checked against 24 and 1440 in CheckInputData; cboNutzungsdauer index 0 is
            // minutes per use and 1 is energy in Wh.
            cboEinschaltIntervall.Items.Clear();
            cboEinschaltIntervall.Items.Add(Resources.RS_Stunden);
            cboEinschaltIntervall.Items.Add(Resources.RS_Minuten);

            cboNutzungsdauer.Items.Clear();
            cboNutzungsdauer.Items.Add(Resources.RS_NutzungsdauerInMin);
            cboNutzungsdauer.Items.Add(Resources.RS_StrombedarfInWh);

            chkAlleTage.Text = Resources.RS_AlleTageGleich;
            // rs12 is a Label heading the pnl3 options, with the same resource text as
            // lblEinschaltBedingung in pnl2.
            rs12.Text = Resources.RS_VerbraucherSchaltetBedingungen;
            rs7.Text = Resources.RS_beiVoelligerDunkelheit;
            rs8.Text = Resources.RS_BeiDaemmerung;
            rs9.Text = Resources.RS_BeiTruebemWetter;
            rs10.Text = Resources.RS_KeineWeitereEinschraenkung;

        }
        

        #region methods
        /// <summary>
        /// Builds a deep copy, with new outer and inner lists holding the same ints, so grid edits
        /// change only the copy. The item's own list is replaced only when ReadValues assigns the
        /// copy back. An empty input gives an empty list.
        /// </summary>
        private List<List<int>> CreateCopyOfBenutzungenProStunde(List<List<int>> benutzungetProStunde)
        {
            List<List<int>> res = new List<List<int>>();

            for (int j = 0; j < benutzungetProStunde.Count; j++)
            {
                List<int> copyElem = new List<int>();
                for (int k = 0; k < benutzungetProStunde[j].Count; k++)
                {
                    copyElem.Add(benutzungetProStunde[j][k]);
                }
                res.Add(copyElem);
            }

            return res;
        }

        /// <summary>
        /// Walks from the last index down because RemoveAt shifts later controls forward, so an
        /// upward loop would skip the control after each removed one. Only ucBetriebszeiten
        /// children are removed and disposed; the designer's radio buttons and labels stay.
        /// </summary>
        private void RemoveBetriebszeiten(Control panel)
        {
            for (int i = panel.Controls.Count - 1; i >= 0; i--)
            {
                ucBetriebszeiten old = panel.Controls[i] as ucBetriebszeiten;
                if (old != null)
                {
                    panel.Controls.RemoveAt(i);
                    old.Dispose();
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Must run before ReadValues. Several assignments here raise event handlers as a side
        /// effect, so the order of the steps below matters.
        /// </summary>
        public void LoadEinzelverbraucher(EinzelverbraucherViewModelItem vmi)
        {
            m_curItem = vmi;

            txtName.Text = vmi.Name;
            // Setting SelectedIndex raises cboTyp_SelectedIndexChanged, which switches panel
            // visibility using cboNutzungsdauer and rs2 as they stand at this moment, before they
            // are loaded below.
            cboTyp.SelectedIndex = vmi.Typ;
            // Changing Leistung raises TextChanged, which may recompute txtJahresstrom while rs1
            // is checked; assigning the annual demand right after makes the stored value win.
            txtLeistung.Text = vmi.Leistung.ToString();
            txtStandbyLeistung.Text = vmi.StandbyLeistung.ToString();
            txtJahresstrom.Text = vmi.Jahresstrombedarf.ToString();

            // If this changes rs1 and the control is not disabled, rs1_CheckedChanged runs and,
            // with rs1 checked, overwrites txtJahresstrom from the freshly loaded Leistung, e.g.
            // 50 W gives 438.
            rs1.Checked = vmi.IsDauerverbraucher;
            rs2.Checked = !vmi.IsDauerverbraucher;
            txtSchaltetAlle.Text = vmi.schaltetAlle.ToString();
            cboEinschaltIntervall.SelectedIndex = vmi.StundenOrMinuten;

            rs3.Checked = vmi.WeitereEinschraenkungTyp1 == 0;
            rs4.Checked = vmi.WeitereEinschraenkungTyp1 == 1;
            rs5.Checked = vmi.WeitereEinschraenkungTyp1 == 2;

            cboNutzungsdauer.SelectedIndex = vmi.NutzungsdauerOrStrombedarfisActive;
            txtNutzungsdauer.Text = vmi.NutzungsdauerOrStrombedarf.ToString();

            chkAlleTage.Checked = vmi.AlleTageGleich;

            
           
            // Day names are added only once; later loads reuse them, so SelectedIndex keeps
            // pointing at the same entries.
            if (cboTag.Items.Count == 0)
            {
                foreach (string i in Date.Days)
                {
                    cboTag.Items.Add(i);
                }
            }

            // If the index changes, this raises cboTag_SelectedIndexChanged while Tag still holds
            // the previous list, or null on the first load; the explicit SetTagValsInTable below
            // refills the row from the new copy.
            cboTag.SelectedIndex = vmi.Tag;

            this.dGVBenutzungenProStunde.TopLeftHeaderCell.Value = Resources.RS_Stunde;

            // Exactly one row is used; its cells hold counts for hours 0 to 23, one per designer
            // column.
            this.dGVBenutzungenProStunde.RowCount = 1;
            this.dGVBenutzungenProStunde.Rows[0].HeaderCell.Value = Resources.RS_Anzahl;

            // The grid's Tag is the working store for every day's hourly counts;
            // ReadBenutzungenProStunde writes into it and ReadValues hands it to the item.
            this.dGVBenutzungenProStunde.Tag = CreateCopyOfBenutzungenProStunde(vmi.BenutzungenProStunde);

            SetTagValsInTable(vmi.AlleTageGleich, vmi.Tag);
           

            // Each load disposes the panel's previous ucBetriebszeiten before adding a fresh one,
            // so each panel ends up holding one clock for ReadValues to find.
            RemoveBetriebszeiten(pnlJahresschaltuhr);
            ucBetriebszeiten ctrijr =new ucBetriebszeiten();
            pnlJahresschaltuhr.Controls.Add(ctrijr);
            // Only this yearly clock is loaded with true; the two clocks below pass false.
            ctrijr.LoadBetriebszeiten(true, vmi.Jahresschaltuhr);
            ctrijr.SetDisabled(IsDisabled);
            pnlJahresschaltuhr.Dock = DockStyle.Fill;
            


            RemoveBetriebszeiten(pnl2);
            ucBetriebszeiten ctrtjr = new ucBetriebszeiten();
            pnl2.Controls.Add(ctrtjr);
            // Places the clock just below the panel's last radio button so the two do not overlap.
            ctrtjr.Top = rs5.Bottom;
            ctrtjr.LoadBetriebszeiten(false, vmi.ZeitschaltuhrTyp1);
            ctrtjr.SetDisabled(IsDisabled);

            RemoveBetriebszeiten(pnl3);
            ucBetriebszeiten ctrlw = new ucBetriebszeiten();
            pnl3.Controls.Add(ctrlw);
            ctrlw.Top = rs9.Bottom;
            ctrlw.LoadBetriebszeiten(false, vmi.ZeitschaltuhrTyp3);
            ctrlw.SetDisabled(IsDisabled);

            // rs10, rs7, rs8 and rs9 map to 0, 1, 2 and 3, the mapping ReadValues uses in reverse.
            rs10.Checked = vmi.WeitereEinschraenkungTyp3 == 0;
            rs7.Checked = vmi.WeitereEinschraenkungTyp3 == 1;
            rs8.Checked = vmi.WeitereEinschraenkungTyp3 == 2;
            rs9.Checked = vmi.WeitereEinschraenkungTyp3 == 3;
        }

        /// <summary>
        /// Copies one grid cell into the Tag list for the day shown: day 0 when chkAlleTage is
        /// checked, otherwise the cboTag index. colIdx serves as both grid column and hour index,
        /// so the columns must stay in hour order. Before the first load Tag is null and nothing
        /// happens.
        /// </summary>
        public void ReadBenutzungenProStunde(int colIdx, int rowIdx)
        {
            int selTagSelVal = cboTag.SelectedIndex;
            int selTag = 0;
            if (chkAlleTage.Checked == false)
            {
                selTag = selTagSelVal;
            }

            Object tagObj2 = dGVBenutzungenProStunde.Tag;
            if (tagObj2 == null)
            {
                return;
            }

            (tagObj2 as List<List<int>>)[selTag][colIdx] = dGVBenutzungenProStunde.Rows[rowIdx].Cells[colIdx].Value.ToInt();
        }

        public EinzelverbraucherViewModelItem ReadValues()
        {
            m_curItem.Name = txtName.Text;
            m_curItem.Typ = cboTyp.SelectedIndex;
            m_curItem.Leistung = Convert.ToDouble(txtLeistung.Text);
            m_curItem.StandbyLeistung = Convert.ToDouble(txtStandbyLeistung.Text);
            m_curItem.Jahresstrombedarf = Convert.ToDouble(txtJahresstrom.Text);
            m_curItem.IsDauerverbraucher = rs1.Checked;
            m_curItem.schaltetAlle = txtSchaltetAlle.Text.ToInt();
            m_curItem.StundenOrMinuten = cboEinschaltIntervall.SelectedIndex;
            

            // Falls back to 2 when neither rs3 nor rs4 is checked, which also covers the case
            // where no button in pnl2 is checked.
            m_curItem.WeitereEinschraenkungTyp1 = rs3.Checked ? 0 : rs4.Checked ? 1 : 2;
            foreach (object item in pnl2.Controls)
            {
                if (item is ucBetriebszeiten)
                {
                    m_curItem.ZeitschaltuhrTyp1 = (item as ucBetriebszeiten).ReadValues();
                }
            }

            m_curItem.NutzungsdauerOrStrombedarfisActive = cboNutzungsdauer.SelectedIndex;
            m_curItem.NutzungsdauerOrStrombedarf = Convert.ToDouble(txtNutzungsdauer.Text);

            m_curItem.AlleTageGleich = chkAlleTage.Checked;
            m_curItem.Tag = cboTag.SelectedIndex;

            // Hands over the working list itself, so grid edits made after this call still change
            // the item's list.
            m_curItem.BenutzungenProStunde = dGVBenutzungenProStunde.Tag as List<List<int>>;

            // Same cascading fallback: anything other than rs10, rs7 or rs8 becomes 3.
            m_curItem.WeitereEinschraenkungTyp3 = rs10.Checked ? 0 : rs7.Checked ? 1 : rs8.Checked ? 2 : 3;
            foreach (object item in pnl3.Controls)
            {
                if (item is ucBetriebszeiten)
                {
                    m_curItem.ZeitschaltuhrTyp3 = (item as ucBetriebszeiten).ReadValues();
                }
            }

            foreach (object item in pnlJahresschaltuhr.Controls)
            {
                if (item is ucBetriebszeiten)
                {
                    m_curItem.Jahresschaltuhr = (item as ucBetriebszeiten).ReadValues();
                }
            }

            return m_curItem;
        }

        #endregion




        private void cboTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboTypSelectedIndexchanged(cboTyp.SelectedIndex);
        }

        /// <summary>
        /// Type 0 shows the annual demand field and pnl0, 1 shows pnl2, 2 shows pnl1 and 3 shows
        /// pnl3; an index of -1 hides all four panels.
        /// </summary>
        private void cboTypSelectedIndexchanged(int selIdx)
        {
            lblJahresstromEinzelverbraucher.Visible = (selIdx == 0);
            txtJahresstrom.Visible = (selIdx == 0);
            pnl0.Visible = (selIdx == 0);
            pnl2.Visible = (selIdx == 1);
            pnl1.Visible = (selIdx == 2);
            pnl3.Visible = (selIdx == 3);

            // Leistung is hidden only for type 2 when usage is given as energy. Standby power
            // stays enabled except for type 0 with rs2 unchecked.
            lblLeistungEinzelverbraucher.Visible = (selIdx != 2 || cboNutzungsdauer.SelectedIndex == 0);
            txtLeistung.Visible = (selIdx != 2 || cboNutzungsdauer.SelectedIndex == 0);
            txtStandbyLeistung.Enabled = (selIdx != 0 || rs2.Checked);
            lblStandbyLeistungEinzelverbraucher.Enabled = (selIdx != 0 || rs2.Checked);
        }

        /// <summary>
        /// Only rs1 is wired, which is enough because rs1 and rs2 share pnl0, so any switch between
        /// them changes rs1 too. While IsDisabled is true the handler returns early, leaving
        /// SetDisabled's state intact.
        /// </summary>
        private void rs1_CheckedChanged(object sender, EventArgs e)
        {
            if (IsDisabled) { return; }

            lblStandbyLeistungEinzelverbraucher.Enabled = rs2.Checked;
            txtStandbyLeistung.Enabled = rs2.Checked;

            lblJahresstromEinzelverbraucher.Enabled = rs2.Checked;
            txtJahresstrom.Enabled = rs2.Checked;

            txtSchaltetAlle.Enabled = rs2.Checked;
            cboEinschaltIntervall.Enabled = rs2.Checked;

            // Recomputes the annual demand only when rs1 is now checked; with rs2 the typed value
            // stays.
            calculateJahresstromBedarf();
        }






        /// <summary>
        /// This handler ignores the type, so Leistung hides whenever index 1 is chosen, even
        /// outside type 2.
        /// </summary>
        private void cboNutzungsdauer_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblLeistungEinzelverbraucher.Visible = (cboNutzungsdauer.SelectedIndex == 0);
            txtLeistung.Visible = (cboNutzungsdauer.SelectedIndex == 0);
        }

        /// <summary>
        /// Accepts an integer count; when usage is in minutes, count times minutes per use must lie
        /// between 0 and 60 so one hour is not overfilled. With 15 minutes per use, 4 uses gives 60
        /// and passes, while 5 gives 75 and is rejected. Any exception, including a
        /// txtNutzungsdauer that does not parse, cancels the edit.
        /// </summary>
        private void dGVBenutzungenProStunde_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                int test = e.FormattedValue.ToInt();

                if (cboNutzungsdauer.SelectedIndex == 0)
                {
                    double nd = Convert.ToDouble(txtNutzungsdauer.Text);
                    if (nd * test < 0 || nd * test > 60)
                    {
                        e.Cancel = true;
                        return;
                    }
                } 
                e.Cancel = false;
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// A continuous consumer runs all year: W times 24 h times 365 days divided by 1000 gives
        /// kWh, so 100 W becomes 876.
        /// </summary>
        private void calculateJahresstromBedarf()
        {
            if (rs1.Checked)
            {

                txtJahresstrom.Text = (Convert.ToDouble(txtLeistung.Text) * 24 * 365 / 1000).ToString();
            }
        }

        /// <summary>
        /// Recomputes only when the text parses, so partial input such as an empty box leaves the
        /// annual demand unchanged.
        /// </summary>
        private void txtLeistung_TextChanged(object sender, EventArgs e)
        {
            if (txtLeistung_Validating(txtLeistung))
            {
                calculateJahresstromBedarf();
            }
        }

        private void txtLeistung_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !txtLeistung_Validating(txtLeistung);
        }

        private void txtStandbyLeistung_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !txtLeistung_Validating(txtStandbyLeistung);
        }

        private bool txtLeistung_Validating(TextBox ctr)
        {
            try
            {
                Convert.ToDouble(ctr.Text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void txtJahresstrom_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !txtLeistung_Validating(txtJahresstrom);
        }

        /// <summary>
        /// Uses the integer conversion, matching the int that ReadValues stores; any exception
        /// cancels.
        /// </summary>
        private void txtSchaltetAlle_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                (txtSchaltetAlle.Text as string).ToInt();

                e.Cancel = false;
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        private void txtNutzungsdauer_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !txtLeistung_Validating(txtNutzungsdauer);
        }

        /// <summary>
        /// Shows the selected day's counts; with chkAlleTage checked it still shows day 0.
        /// </summary>
        private void cboTag_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTagValsInTable(chkAlleTage.Checked, cboTag.SelectedIndex);
        }

        private void chkAlleTage_CheckedChanged(object sender, EventArgs e)
        {
            // The day picker hides when all days are equal, because only day 0 is then read and
            // written.
            cboTag.Visible = !chkAlleTage.Checked;
            SetTagValsInTable(chkAlleTage.Checked, cboTag.SelectedIndex);
        }

        /// <summary>
        /// Fills every cell from the Tag list: column y takes hour y of day selTag, and with a
        /// single row the inner loop runs once. Each inner list needs at least as many entries as
        /// the grid has columns, and the outer list must contain selTag.
        /// </summary>
        private void SetTagValsInTable(bool alleTage, int tagSelIdx)
        {
            int selTag = 0;

            if (alleTage == false)
            {
                selTag = tagSelIdx;
            }


            Object tagObj = dGVBenutzungenProStunde.Tag;
            if (tagObj == null)
            {
                return;
            }

            List<List<int>> benutzungenProStundeList = tagObj as List<List<int>>;
            for (int y = 0; y < dGVBenutzungenProStunde.ColumnCount; y++)
            {
                    for (int x2 = 0; x2 < dGVBenutzungenProStunde.RowCount; x2++)
                    {
                        dGVBenutzungenProStunde.Rows[x2].Cells[y].Value = benutzungenProStundeList[selTag][y];
                    }
            }
        }

        /// <summary>
        /// Read by rs1_CheckedChanged and passed to new ucBetriebszeiten children in
        /// LoadEinzelverbraucher; setting it alone changes no control.
        /// </summary>
        public bool IsDisabled
        {
            get
            {
                return m_IsDisabled;
            }
            set
            {
                m_IsDisabled = value;
            }
        }

        /// <summary>
        /// Enables or disables the editable fields and records the state. The ucBetriebszeiten
        /// children are not touched here; they take IsDisabled only when LoadEinzelverbraucher
        /// creates them, so call this before loading for them to match.
        /// </summary>
        public void SetDisabled(bool isDisabled)
        {
            txtName.Enabled = !isDisabled;
            cboTyp.Enabled = !isDisabled;
            txtLeistung.Enabled = !isDisabled;
            txtStandbyLeistung.Enabled = !isDisabled;
            txtJahresstrom.Enabled = !isDisabled;
            rs1.Enabled = !isDisabled;
            rs2.Enabled = !isDisabled;
            txtSchaltetAlle.Enabled = !isDisabled;
            cboEinschaltIntervall.Enabled = !isDisabled;
            
            rs3.Enabled = !isDisabled;
            rs4.Enabled = !isDisabled;
            rs5.Enabled = !isDisabled;

            cboNutzungsdauer.Enabled = !isDisabled;
            txtNutzungsdauer.Enabled = !isDisabled;

            chkAlleTage.Enabled = !isDisabled;
            cboTag.Enabled = !isDisabled;
            dGVBenutzungenProStunde.Enabled = !isDisabled;
            rs8.Enabled = !isDisabled;
            rs10.Enabled = !isDisabled;
            rs9.Enabled = !isDisabled;
            rs7.Enabled = !isDisabled;

            IsDisabled = isDisabled;
        }

        /// <summary>
        /// Bound to the whole control's Validating event. If any numeric box fails to parse,
        /// validation is cancelled with no message. Otherwise the rules run in turn; some show a
        /// dialog and continue, so one pass can show several dialogs, while the three range checks
        /// stop at the first failure.
        /// </summary>
        private void CheckInputData(object sender, CancelEventArgs e)
        {
            int nutzungsdauerIsInWh = 0;
            double nutzungsdauerWh = 0.0;
            List<List<int>> benutzungenProStundeTmp = new List<List<int>>();
            int intervall = 0;
            double schaltetAlle = 0.0;

            double standbyvalue = 0.0;
            double leistungvalue = 0.0;
            double standbyjstrom = 0.0;
            double leistungjstr = 0.0;
            double pvjstrom = 0.0;
            try
            {
                pvjstrom=Convert.ToDouble(txtJahresstrom.Text);
                standbyvalue=Convert.ToDouble(txtStandbyLeistung.Text);
                leistungvalue=Convert.ToDouble(txtLeistung.Text);
                // Yearly energy in kWh for running all year: 2 W standby gives 17.52 and 100 W
                // power gives 876.
                standbyjstrom = standbyvalue * 24.0 * 365.0 / 1000.0;
                leistungjstr = leistungvalue * 24.0 * 365.0 / 1000.0;
                schaltetAlle = Convert.ToDouble(txtSchaltetAlle.Text);
                intervall = cboEinschaltIntervall.SelectedIndex;
                nutzungsdauerIsInWh = cboNutzungsdauer.SelectedIndex;
                nutzungsdauerWh = Convert.ToDouble(txtNutzungsdauer.Text);
                benutzungenProStundeTmp = this.dGVBenutzungenProStunde.Tag as List<List<int>>;
            }
            catch (Exception)
            {
                e.Cancel = true;
                return;
            }
            
            
            // Type 2 with minutes per use: the duration must lie between 0 and 60, and for every
            // day and hour, count times duration must not exceed 60. The first cell that exceeds
            // it ends the check.
            if (cboTyp.SelectedIndex == 2  && nutzungsdauerIsInWh == 0)
            {
                if (nutzungsdauerWh < 0 || nutzungsdauerWh > 60)
                {
                    MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_NutzungsdauerInMin, 0, 60), Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }


                for (int i1 = 0; i1 < benutzungenProStundeTmp.Count; i1++)
                {
                    for (int k = 0; k < benutzungenProStundeTmp[i1].Count; k++)
                    {
                        if (benutzungenProStundeTmp[i1][k] * nutzungsdauerWh > 60)
                        {
                            MessageBox.Show(Resources.RS_NutzungsdauerMultipliziertBenutzungenProStundeOberhalbMaximum, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }


            // Type 0 with rs2: the switching interval may be at most one day, either 24 hours or
            // 1440 minutes.
            if (cboTyp.SelectedIndex == 0 && !rs1.Checked)
            {
                if (intervall == 0)
                {
                    if (schaltetAlle > 24 || schaltetAlle < 0)
                    {
                        MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_Einschaltintervall, 0, 24), Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }

                if (intervall == 1)
                {
                    if (schaltetAlle > 1440 || schaltetAlle < 0)
                    {
                        MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_Einschaltintervall, 0, 1440), Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
            }


            // With usage given in Wh, the upper bound comes from txtNutzungsdauer instead of
            // Leistung, using the same factor of 8.76.
            if (cboNutzungsdauer.SelectedIndex == 1)
            {
                leistungjstr = Convert.ToDouble(txtNutzungsdauer.Text) * 24 * 365 / 1000;
            }


            // Full-time consumption must be at least standby consumption; because both use the
            // same factor, this compares the two inputs directly.
            if (leistungjstr < standbyjstrom)
            {
                MessageBox.Show(Resources.RS_StandbyLeistungKleinerLeistung, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }

            if (leistungvalue < 0 || leistungvalue > 9999999999)
            {
                MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_Leistung, 0, 9999999999));
                e.Cancel = true;
                return;
            }

            if (standbyvalue < 0 || standbyvalue > 9999999999)
            {
                MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_StandbyLeistungInW, 0, 9999999999));
                e.Cancel = true;
                return;
            }

            if (pvjstrom < 0 || pvjstrom > 9999999999)
            {
                MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_JahresstrombedarfInKWH, 0, 9999999999));
                e.Cancel = true;
                return;
            }

            // The remaining checks on annual demand apply only to type 0.
            if (cboTyp.SelectedIndex != 0)
            {
                return;
            }
            
           
            // For type 0 the annual demand must lie between the standby and full-power totals;
            // with 2 W standby and 100 W power, any value from 17.52 to 876 kWh passes.
            if(pvjstrom<standbyjstrom)
            {
                MessageBox.Show(Resources.RS_DerEingegebeneJahresstrombedarfWirdUeberschritten + Environment.NewLine + Environment.NewLine
                   + string.Format(Resources.RS_AufgrundDerEingegebenenStandbyLeistungErgibtSichEinMinimalerJahresstrombedarfVon_Kwh, standbyjstrom)
                    , Resources.RS_Fehler
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);

                e.Cancel = true;
            }

            if (pvjstrom > leistungjstr)
            {
                MessageBox.Show(Resources.RS_DerEingegebeneJahresstrombedarfKannNichtErreichtWerden + Environment.NewLine + Environment.NewLine
                    + string.Format(Resources.RS_AufgrundDerEingegebenenLeistungErgibtSichEinMaximalerJahresstrombedarfVon_Kwh, leistungjstr)
                    , Resources.RS_Fehler
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after a cell has passed CellValidating, so only accepted values reach the Tag list.
        /// </summary>
        private void dGVBenutzungenProStunde_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            ReadBenutzungenProStunde(e.ColumnIndex, e.RowIndex);
        }
    }
}
