/*
 * Edits one electrical consumer held in an EinzelverbraucherViewModelItem. LoadEinzelverbraucher
 * copies the item into text boxes, radio buttons, combo boxes, an hourly grid and three nested
 * ucBetriebszeiten controls, and ReadValues writes the controls back into that same item and
 * returns it. The load-profile combo selects one of four types (0 to 3), and typ_Changed shows
 * only the controls that belong to that type. The hourly grid shows one day at a time from a
 * cloned day-by-hour list stored in the grid's Tag; cell edits are written into that list, and the
 * day combo and the all-days check box choose which day is displayed. Validating handlers keep
 * focus on unparsable or out-of-range input, and SetDisabled with the IsDisabled flag locks
 * editing, which the nested controls pick up only when LoadEinzelverbraucher creates them.
 */
using System;
using System.Collections.Generic;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using QuareTix.PV.Main.Consumption;
using BravoMex.Infrastructure.Resources.Properties;
using System.Windows.Forms;
using System.Drawing;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucEinzelverbraucher : UserControl
    {
        /// <summary>
        /// Holds the item given to LoadEinzelverbraucher; ReadValues assigns into this same object
        /// and returns it, so ReadValues throws a NullReferenceException if no item has been
        /// loaded.
        /// </summary>
        private EinzelverbraucherViewModelItem EinzelverbraucherVMI;

        #region Constructor

        /// <summary>
        /// The combo items added here replace the designer's empty placeholders; their order
        /// decides what each SelectedIndex stored in the view model means.
        /// </summary>
        public ucEinzelverbraucher()
        {
            InitializeComponent();
            InitializeComboBoxLoadProfil();
            InitializeComponentLabel();
            GuiConfig.Instance.ConfigureControls(this);
        }

        #region Initialisation

        /// <summary>
        /// The order matters: vmi.Typ is used directly as the index into this list, and typ_Changed
        /// maps 0 to the continuous/interval panel, 1 to the day/night panel, 2 to the hourly-usage
        /// panel and 3 to the darkness-condition panel.
        /// </summary>
        void InitializeComboBoxLoadProfil()
        {
            cmbLoadProfil.Items.Clear();
            cmbLoadProfil.Items.Add(Resources.RS_NutzerunabhaengigerVerbraucher_zBKuehlschrank);
            cmbLoadProfil.Items.Add(Resources.RS_NutzerabhaengigerVerbraucher_zBFernseher);
            cmbLoadProfil.Items.Add(Resources.RS_Kurzzeitverbraucher_zBKaffeemaschine);
            cmbLoadProfil.Items.Add(Resources.RS_Licht);
        }

        /// <summary>
        /// Besides setting captions, this rebuilds two combos whose index order is stored in the
        /// view model: StundenOrMinuten is 0 for hours and 1 for minutes, and
        /// NutzungsdauerOrStrombedarfisActive is 0 for duration in minutes and 1 for demand in Wh.
        /// </summary>
        private void InitializeComponentLabel()
        {
            lblGeraeteName.Text = Resources.RS_Name;
            lblTyp.Text = Resources.RS_Typ;
            lblLeistung.Text = Resources.RS_LeistungInW;
            lblSbeLeistung.Text = Resources.RS_StandbyLeistungInW;
            lblJahresBedarf.Text = Resources.RS_JahresstrombedarfInKWH;
            grbBetriebszeiten.Text = Resources.RS_Betriebszeiten;
            rbDauerverbraucher.Text = Resources.RS_Dauerverbraucher;
            rbIntervall.Text = Resources.RS_Einschaltintervall;
            lblVerbMoeglBedz.Text = Resources.RS_VerbraucherSchaltetBedingungen;
            rbKeinWeitEing1.Text = Resources.RS_KeineWeitereEinschraenkung;
            rbNurNachts.Text = Resources.RS_NurNachts;
            rbNurTags.Text = Resources.RS_NurTags;
            lblBenutzung.Text = Resources.RS_ProBenutzung;

            cmbStundenOderMinuten.Items.Clear();
            cmbStundenOderMinuten.Items.Add(Resources.RS_Stunden);
            cmbStundenOderMinuten.Items.Add(Resources.RS_Minuten);


            cmbNutzunsgdauerOderBenutzungen.Items.Clear();
            cmbNutzunsgdauerOderBenutzungen.Items.Add(Resources.RS_NutzungsdauerInMin);
            cmbNutzunsgdauerOderBenutzungen.Items.Add(Resources.RS_StrombedarfInWh);

            chkWieUeberall.Text = Resources.RS_AlleTageGleich;

            lblSteuerungen.Text = Resources.RS_VerbraucherSchaltetBedingungen;

            rbWennDunkel.Text = Resources.RS_beiVoelligerDunkelheit;
            rbWennDaemmerung.Text = Resources.RS_BeiDaemmerung;
            rbWennTruebemWetter.Text = Resources.RS_BeiTruebemWetter;
            rbKeinWeitEing3.Text = Resources.RS_KeineWeitereEinschraenkung;
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Copies the list row by row, so grid edits change only the copy until ReadValues assigns
        /// it back to the view model; an empty outer list gives an empty copy.
        /// </summary>
        List<List<int>> CloneBenutzungenProStunde(List<List<int>> benutzungenProStunde)
        {
            //clone benutzungenProStunde
            var benutzungenProStunde_Clone = new List<List<int>>();
            for (int j = 0; j < benutzungenProStunde.Count; j++)
            {
                var row = new List<int>();
                for (int i = 0; i < benutzungenProStunde[j].Count; i++)
                {
                    row.Add(benutzungenProStunde[j][i]);
                }
                benutzungenProStunde_Clone.Add(row);
            }

            return benutzungenProStunde_Clone;
        }


        #region Load / Read

        /// <summary>
        /// The assignment order below matters, because several of these setters raise change
        /// handlers that read other controls.
        /// </summary>
        public void LoadEinzelverbraucher(EinzelverbraucherViewModelItem vmi)
        {
            this.EinzelverbraucherVMI = vmi;

            txtGeraeteName.Text = vmi.Name;
            txtLeistung.Text = vmi.Leistung.ToString();
            txtSbeLeistung.Text = vmi.StandbyLeistung.ToString();
            txtJahresbedarf.Text = vmi.Jahresstrombedarf.ToString();
            rbDauerverbraucher.Checked = vmi.IsDauerverbraucher;
            rbIntervall.Checked = !vmi.IsDauerverbraucher;
            // Neither radio is checked before loading and only rbDauerverbraucher has the handler, so an
            // interval consumer raises none; the boxes that depend on the choice are set here.
            rbIntervall_CheckedChanged(rbIntervall, EventArgs.Empty);
            txtEinschaltIntervall.Text = vmi.schaltetAlle.ToString();
            // A stored index outside the two items makes the ComboBox setter throw an
            // ArgumentOutOfRangeException.
            cmbStundenOderMinuten.SelectedIndex = vmi.StundenOrMinuten;

            // Codes: 0 is no further restriction, 1 is nights only and 2 is days only, matching
            // the encoding in ReadValues.
            rbKeinWeitEing1.Checked = vmi.WeitereEinschraenkungTyp1 == 0;
            rbNurNachts.Checked = vmi.WeitereEinschraenkungTyp1 == 1;
            rbNurTags.Checked = vmi.WeitereEinschraenkungTyp1 == 2;

            // This is set before the type on purpose. With demand mode (1), its handler hides the
            // power field; setting the type next runs typ_Changed, which shows the field again for
            // every type except 2.
            cmbNutzunsgdauerOderBenutzungen.SelectedIndex = vmi.NutzungsdauerOrStrombedarfisActive;
            cmbLoadProfil.SelectedIndex = vmi.Typ;
            txtNutzungsdauerOderStrombedarf.Text = vmi.NutzungsdauerOrStrombedarf.ToString();

            chkWieUeberall.Checked = vmi.AlleTageGleich;

            foreach (string tag in Date.Days)
            {
                cmbTag.Items.Add(tag);
            }

            // This line, and the check box above when its value changes, raise handlers that call
            // gridHour_AlleTageGleich_Changed. That call returns early because the grid's Tag is
            // still unset, so the grid is filled explicitly once the clone has been stored.
            cmbTag.SelectedIndex = vmi.Tag;


            this.gridBenutzungenProStunde.TopLeftHeaderCell.Value = Resources.RS_Stunde;

            // The grid has a single row, whose 24 cells show the hourly counts for one day.
            this.gridBenutzungenProStunde.RowCount = 1;
            this.gridBenutzungenProStunde.Rows[0].HeaderCell.Value = Resources.RS_Anzahl;

            this.gridBenutzungenProStunde.Tag = CloneBenutzungenProStunde(vmi.BenutzungenProStunde);

            // Row 0 is shown when all days are equal; otherwise the row for the stored day is
            // shown.
            gridHour_AlleTageGleich_Changed(vmi.AlleTageGleich, vmi.Tag);

            // Each nested control copies IsDisabled only here, and SetDisabled does not update
            // these controls, so SetDisabled has to run before this method for them to be locked.
            ucBetriebszeiten betriebszeit = new ucBetriebszeiten();
            this.pnBetriebszeitJahr.Controls.Add(betriebszeit);
            betriebszeit.LoadBetriebszeiten(true, vmi.Jahresschaltuhr);
            betriebszeit.SetDisabled(this.IsDisabled);

            pnBetriebszeitJahr.Dock = DockStyle.Fill;

            ucBetriebszeiten betriebsZeitTyp1 = new ucBetriebszeiten();
            this.pnBetriebszeitTyp1.Controls.Add(betriebsZeitTyp1);
            // Places the timer below the last restriction radio button inside the same panel.
            betriebsZeitTyp1.Top = rbNurTags.Bottom;
            betriebsZeitTyp1.LoadBetriebszeiten(false, vmi.ZeitschaltuhrTyp1);
            betriebsZeitTyp1.SetDisabled(this.IsDisabled);

            ucBetriebszeiten betriebsZeitTyp3 = new ucBetriebszeiten();
            this.pnBetriebszeitTyp3.Controls.Add(betriebsZeitTyp3);
            betriebsZeitTyp3.Top = rbWennTruebemWetter.Bottom;
            betriebsZeitTyp3.LoadBetriebszeiten(false, vmi.ZeitschaltuhrTyp3);
            betriebsZeitTyp3.SetDisabled(this.IsDisabled);

            // Codes: 0 is no restriction, 1 is total darkness, 2 is twilight and 3 is overcast
            // weather, matching ReadValues.
            rbKeinWeitEing3.Checked = vmi.WeitereEinschraenkungTyp3 == 0;
            rbWennDunkel.Checked = vmi.WeitereEinschraenkungTyp3 == 1;
            rbWennDaemmerung.Checked = vmi.WeitereEinschraenkungTyp3 == 2;
            rbWennTruebemWetter.Checked = vmi.WeitereEinschraenkungTyp3 == 3;

        }

        /// <summary>
        /// Copies one edited grid cell into the day-by-hour list in the grid's Tag. With all days
        /// equal the row is day 0; otherwise it is the selected day. For example, with all days
        /// equal, typing 3 into column 7 stores list[0][7] = 3.
        /// </summary>
        public void ReadBenutzungenProStunde(int colIdx, int rowIdx)
        {
            int tag = cmbTag.SelectedIndex;
            int tagKorrigiert = 0;
            if (!chkWieUeberall.Checked)
            {
                tagKorrigiert = tag;
            }

            var data = this.gridBenutzungenProStunde.Tag;
            if (data == null)
            {
                return;
            }

            #region Benutzungen Prof Stunde

            var benutzungenProStunde = data as List<List<int>>;
            benutzungenProStunde[tagKorrigiert][colIdx] = this.gridBenutzungenProStunde.Rows[rowIdx].Cells[colIdx].Value.ToInt();

            #endregion
        }


        public EinzelverbraucherViewModelItem ReadValues()
        {

            #region common

            EinzelverbraucherVMI.Name = this.txtGeraeteName.Text;
            EinzelverbraucherVMI.Typ = this.cmbLoadProfil.SelectedIndex;
            EinzelverbraucherVMI.Leistung = Convert.ToDouble(txtLeistung.Text);
            EinzelverbraucherVMI.StandbyLeistung = Convert.ToDouble(txtSbeLeistung.Text);
            EinzelverbraucherVMI.Jahresstrombedarf = Convert.ToDouble(txtJahresbedarf.Text);
            EinzelverbraucherVMI.IsDauerverbraucher = this.rbDauerverbraucher.Checked;
            EinzelverbraucherVMI.schaltetAlle = this.txtEinschaltIntervall.Text.ToInt();
            EinzelverbraucherVMI.StundenOrMinuten = cmbStundenOderMinuten.SelectedIndex;

            #region zeitschaltuhr Typ 1
            // Any state other than "none" or "nights" is stored as 2, including the case where no
            // radio button is checked.
            EinzelverbraucherVMI.WeitereEinschraenkungTyp1 = (this.rbKeinWeitEing1.Checked ? 0 : (rbNurNachts.Checked ? 1 : 2));

            // If the panel holds more than one ucBetriebszeiten, the last one in Controls order
            // supplies the value.
            foreach (Control control in this.pnBetriebszeitTyp1.Controls)
            {
                if (control is ucBetriebszeiten)
                {
                    EinzelverbraucherVMI.ZeitschaltuhrTyp1 = (control as ucBetriebszeiten).ReadValues();
                }
            }
            #endregion
            #endregion

            #region Dauerverbraucher
            
            EinzelverbraucherVMI.NutzungsdauerOrStrombedarfisActive = this.cmbNutzunsgdauerOderBenutzungen.SelectedIndex;
            EinzelverbraucherVMI.NutzungsdauerOrStrombedarf = Convert.ToDouble(this.txtNutzungsdauerOderStrombedarf.Text);
            EinzelverbraucherVMI.AlleTageGleich = this.chkWieUeberall.Checked;
            EinzelverbraucherVMI.Tag = this.cmbTag.SelectedIndex;

            // From here on, the view model and the grid's Tag refer to the same list, so later
            // grid edits also change the view model's list.
            EinzelverbraucherVMI.BenutzungenProStunde = this.gridBenutzungenProStunde.Tag as List<List<int>>;

            #region zeitschaltuhr Typ 3
            // Falls back to 3 when none of the first three radio buttons is checked.
            EinzelverbraucherVMI.WeitereEinschraenkungTyp3 = (this.rbKeinWeitEing3.Checked ? 0 :
                (this.rbWennDunkel.Checked ? 1 : (this.rbWennDaemmerung.Checked ? 2 : 3)));

            foreach (Control control in this.pnBetriebszeitTyp3.Controls)
            {
                if (control is ucBetriebszeiten)
                {
                    EinzelverbraucherVMI.ZeitschaltuhrTyp3 = (control as ucBetriebszeiten).ReadValues();
                }
            }
            #endregion
            #endregion

            #region Jahresschaltuhr

            foreach (Control c in this.pnBetriebszeitJahr.Controls)
            {
                if (c is ucBetriebszeiten)
                {
                    EinzelverbraucherVMI.Jahresschaltuhr = (c as ucBetriebszeiten).ReadValues();
                }
            }
            #endregion


            return EinzelverbraucherVMI;
        }

        #endregion

        #region Disable editing

        /// <summary>
        /// When true, typ_Changed and rbIntervall_CheckedChanged skip their Enabled changes, so a
        /// locked control is not enabled again.
        /// </summary>
        private bool isDisabled = false;

        public bool IsDisabled
        {
            get { return this.isDisabled; }
            set { this.isDisabled = value; }
        }

        /// <summary>
        /// Locks or unlocks the direct input controls and stores the flag. The nested
        /// ucBetriebszeiten controls created earlier are not changed here.
        /// </summary>
        public void SetDisabled(bool isDisabled)
        {
            this.txtGeraeteName.Enabled = !isDisabled;
            this.cmbLoadProfil.Enabled = !isDisabled;
            this.txtLeistung.Enabled = !isDisabled;
            this.txtSbeLeistung.Enabled = !isDisabled;
            this.txtJahresbedarf.Enabled = !isDisabled;
            this.rbDauerverbraucher.Enabled = !isDisabled;
            this.rbIntervall.Enabled = !isDisabled;
            this.txtEinschaltIntervall.Enabled = !isDisabled;
            this.cmbStundenOderMinuten.Enabled = !isDisabled;
            this.rbKeinWeitEing1.Enabled = !isDisabled;
            this.rbNurTags.Enabled = !isDisabled;
            this.rbNurNachts.Enabled = !isDisabled;
            this.cmbNutzunsgdauerOderBenutzungen.Enabled = !isDisabled;
            this.txtNutzungsdauerOderStrombedarf.Enabled = !isDisabled;
            this.chkWieUeberall.Enabled = !isDisabled;
            this.cmbTag.Enabled = !isDisabled;
            this.gridBenutzungenProStunde.Enabled = !isDisabled;
            this.rbWennDaemmerung.Enabled = !isDisabled;
            this.rbKeinWeitEing3.Enabled = !isDisabled;
            this.rbWennTruebemWetter.Enabled = !isDisabled;
            this.rbWennDunkel.Enabled = !isDisabled;

            this.IsDisabled = isDisabled;
        }
        #endregion

        #endregion

        #region Events


        private void cmbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            typ_Changed(cmbLoadProfil.SelectedIndex);
        }

        /// <summary>
        /// Only one type panel is visible at a time. An index of -1 (no selection) hides all four
        /// panels.
        /// </summary>
        void typ_Changed(int idx)
        {
            //common
            lblJahresBedarf.Visible = (idx == 0);
            txtJahresbedarf.Visible = (idx == 0);
            panel1.Visible = (idx == 0); //dauerverbraucher - intervall

            pnBetriebszeitTyp1.Visible = (idx == 1);

            gbNutzungAutomatisch.Visible = (idx == 2);

            pnBetriebszeitTyp3.Visible = (idx == 3);


            // The power field is hidden only for type 2 in demand mode (combo index 1); in that
            // mode the energy comes from the Wh value instead.
            lblLeistung.Visible = (idx != 2 || cmbNutzunsgdauerOderBenutzungen.SelectedIndex == 0);
            txtLeistung.Visible = (idx != 2 || cmbNutzunsgdauerOderBenutzungen.SelectedIndex == 0);

            // When locked, the following lines must not enable the standby fields again.
            if (IsDisabled)
            {
                return;
            }

            // Standby power can be edited for every type except type 0 with continuous operation,
            // where the consumer is always on.
            txtSbeLeistung.Enabled = (idx != 0 || rbIntervall.Checked);
            lblSbeLeistung.Enabled = (idx != 0 || rbIntervall.Checked);
        }

        #endregion
        /// <summary>
        /// Ignores the type. LoadEinzelverbraucher sets the type after this combo so that
        /// typ_Changed can correct visibility for types other than 2.
        /// </summary>
        private void cmbNutzunsgdauerOderBenutzungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblLeistung.Visible = (cmbNutzunsgdauerOderBenutzungen.SelectedIndex == 0);
            txtLeistung.Visible = (cmbNutzunsgdauerOderBenutzungen.SelectedIndex == 0);
        }

        /// <summary>
        /// Switching the check box hides the day selector and shows either row 0 or the selected
        /// day's row.
        /// </summary>
        private void chkWieUeberall_CheckedChanged(object sender, EventArgs e)
        {
            cmbTag.Visible = !chkWieUeberall.Checked;

            //fill grid with value from grid
            this.gridHour_AlleTageGleich_Changed(chkWieUeberall.Checked, cmbTag.SelectedIndex);
        }

        private void cmbTag_SelectedIndexChanged(object sender, EventArgs e)
        {
            //reorg values from cmbtag.index
            this.gridHour_AlleTageGleich_Changed(chkWieUeberall.Checked, cmbTag.SelectedIndex);
        }

        #region validation

        /// <summary>
        /// Only rbDauerverbraucher is wired to this handler. Within the radio group it fires once
        /// on every switch between continuous and interval.
        /// </summary>
        private void rbIntervall_CheckedChanged(object sender, EventArgs e)
        {
            if (IsDisabled)
            {
                return;
            }

            // Standby power, annual demand, interval and unit can only be edited for interval
            // consumers; continuous consumers have their annual demand computed instead.
            lblSbeLeistung.Enabled = rbIntervall.Checked;
            txtSbeLeistung.Enabled = rbIntervall.Checked;

            lblJahresBedarf.Enabled = rbIntervall.Checked;
            txtJahresbedarf.Enabled = rbIntervall.Checked;
            txtEinschaltIntervall.Enabled = rbIntervall.Checked;

            cmbStundenOderMinuten.Enabled = rbIntervall.Checked;

            UpdateJahresbedarf();
        }

        /// <summary>
        /// For a continuous consumer, annual demand in kWh is the power running all year: 100 W
        /// gives 100 × 24 × 365 / 1000 = 876 kWh.
        /// </summary>
        void UpdateJahresbedarf()
        {
            if (rbDauerverbraucher.Checked)
            {
                txtJahresbedarf.Text = (Convert.ToDouble(txtLeistung.Text) * 24.0 * 365.0 / 1000.0).ToString();
            }
        }

        /// <summary>
        /// The annual demand is recalculated only while the power text still parses as a number.
        /// </summary>
        private void txtLeistung_TextChanged(object sender, EventArgs e)
        {
            if (TxtBox_TextChanged_Validation(txtLeistung))
            {
                UpdateJahresbedarf();
            }
        }

        /// <summary>
        /// Setting Cancel keeps focus in the text box until the text parses as a double.
        /// </summary>
        private void txtLeistung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !TxtBox_TextChanged_Validation(txtLeistung);
        }

        private void txtSbeLeistung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !TxtBox_TextChanged_Validation(txtSbeLeistung);
        }

        private void txtJahresbedarf_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !TxtBox_TextChanged_Validation(txtJahresbedarf);
        }

        /// <summary>
        /// Rejects an interval that converts to 0, and also rejects any text whose conversion
        /// throws.
        /// </summary>
        private void txtEinschaltIntervall_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this.txtEinschaltIntervall.Text.ToInt() == 0)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        private void txtNutzungsdauerOderStrombedarf_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !TxtBox_TextChanged_Validation(txtNutzungsdauerOderStrombedarf);
        }

        /// <summary>
        /// Cross-field validation for the whole control. Some checks set Cancel and continue, so
        /// one pass can show several error boxes; the range checks on power, standby and annual
        /// demand return at the first failure.
        /// </summary>
        private void ucEinzelverbraucher_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int Nutzungsdauer_Strombedarfis = 0;
            double Nutzungsdauer_Strombedarf = 0;
            List<List<int>> BenutzungenProStunde = new List<List<int>>();
            int stundenOderMinuten = 0;
            double einschaltIntervall = 0;

            double jahresbedarf = 0, strombedarf = 0, Leistung = 0, SbeLeistung = 0,
            minStrombedarfStandby = 0;
            try
            {
                // If any field fails to parse, the control stays focused without a message.
                jahresbedarf = Convert.ToDouble(txtJahresbedarf.Text);
                SbeLeistung = Convert.ToDouble(txtSbeLeistung.Text);
                Leistung = Convert.ToDouble(txtLeistung.Text);
                // Standby running all year sets the lowest possible annual demand, and full power
                // all year sets the highest. For example, 5 W standby gives 43.8 kWh and 100 W
                // gives 876 kWh.
                minStrombedarfStandby = SbeLeistung * 24.0 * 365.0 / 1000;
                strombedarf = Leistung * 24.0 * 365.0 / 1000;
                einschaltIntervall = Convert.ToDouble(txtEinschaltIntervall.Text);
                stundenOderMinuten = cmbStundenOderMinuten.SelectedIndex;
                Nutzungsdauer_Strombedarfis = cmbNutzunsgdauerOderBenutzungen.SelectedIndex;
                Nutzungsdauer_Strombedarf = Convert.ToDouble(txtNutzungsdauerOderStrombedarf.Text);
                BenutzungenProStunde = gridBenutzungenProStunde.Tag as List<List<int>>;
            }
            catch (Exception exp)
            {
                e.Cancel = true;
                return;
            }

            // Applies only to type 2 in duration mode, where the text box holds minutes per use.
            if (cmbLoadProfil.SelectedIndex == 2 && Nutzungsdauer_Strombedarfis == 0)
            {
                // An out-of-range duration still continues to the per-hour checks below.
                if (Nutzungsdauer_Strombedarf < 0 || Nutzungsdauer_Strombedarf > 60)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_NutzungsdauerInMin, 0, 60), Resources.RS_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    e.Cancel = true;
                }

                // With all days equal only day row 0 is checked: the grid edits it and the profile
                // reads it in this mode, whichever day the hidden day box shows.
                if (this.chkWieUeberall.Checked)
                {
                    int weekDay = 0;
                    for (int i = 0; i < BenutzungenProStunde[weekDay].Count; i++)
                    {
                        // Uses per hour times minutes per use must fit in one hour: 4 × 15 = 60
                        // passes, while 5 × 15 = 75 is rejected.
                        if (BenutzungenProStunde[weekDay][i] * Nutzungsdauer_Strombedarf > 60)
                        {
                            MessageBox.Show(Resources.RS_NutzungsdauerMultipliziertBenutzungenProStundeOberhalbMaximum, Resources.RS_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < BenutzungenProStunde.Count; j++)
                    {
                        for (int i = 0; i < BenutzungenProStunde[j].Count; i++)
                        {
                            if (BenutzungenProStunde[j][i] * Nutzungsdauer_Strombedarf > 60)
                            {
                                MessageBox.Show(Resources.RS_NutzungsdauerMultipliziertBenutzungenProStundeOberhalbMaximum, Resources.RS_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }


            // Applies only to type 0 interval consumers: the interval may be 0 to 24 hours or 0 to
            // 1440 minutes, depending on the unit combo.
            if (cmbLoadProfil.SelectedIndex == 0 && !rbDauerverbraucher.Checked)
            {
                if (stundenOderMinuten == 0)
                {
                    if (einschaltIntervall > 24 || einschaltIntervall < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_Einschaltintervall, 0, 24), Resources.RS_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }

                if (stundenOderMinuten == 1)//has Min
                {
                    if (einschaltIntervall > 24 * 60 || einschaltIntervall < 0)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_Einschaltintervall, 0, 24 * 60), Resources.RS_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
            }

            // In demand mode the Wh value replaces the power in the maximum: 50 gives 50 × 24 ×
            // 365 / 1000 = 438.
            if (cmbNutzunsgdauerOderBenutzungen.SelectedIndex == 1)
            {
                strombedarf = Convert.ToDouble(txtNutzungsdauerOderStrombedarf.Text) * 24.0 * 365.0 / 1000;
            }

            // The maximum derived from the consumer's load must not be lower than the standby
            // minimum.
            if (strombedarf < minStrombedarfStandby)
            {
                System.Windows.Forms.MessageBox.Show(Resources.RS_StandbyLeistungKleinerLeistung,
                    Resources.RS_Fehler,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                e.Cancel = true;
            }


            if (Leistung < 0 || Leistung > 9.999999999e9)
            {
                MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_Leistung, 0, 9999999999L));
                e.Cancel = true;
                return;
            }

            if (SbeLeistung < 0 || SbeLeistung > 9.999999999e9)
            {
                MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_StandbyLeistungInW, 0, 9999999999L));
                e.Cancel = true;
                return;
            }

            if (jahresbedarf < 0 || jahresbedarf > 9.999999999e9)
            {
                MessageBox.Show(string.Format(Resources.RS_WertFuerXMussZwischenYUndZLiegen, Resources.RS_JahresstrombedarfInKWH, 0, 9999999999L));
                e.Cancel = true;
                return;
            }

            // Every type other than 0 stops here, so the annual-demand bounds below apply only to
            // the continuous/interval type 0.
            if (cmbLoadProfil.SelectedIndex != 0)
            {
                //skip code block
                return;
            }

            // Annual demand must lie between the two bounds: with 5 W standby and 100 W power, any
            // value from 43.8 to 876 kWh passes.
            if (jahresbedarf < minStrombedarfStandby)
            {
                System.Windows.Forms.MessageBox.Show(Resources.RS_DerEingegebeneJahresstrombedarfWirdUeberschritten + System.Environment.NewLine + System.Environment.NewLine +
                        string.Format(Resources.RS_AufgrundDerEingegebenenStandbyLeistungErgibtSichEinMinimalerJahresstrombedarfVon_Kwh, minStrombedarfStandby),
                        Resources.RS_Fehler,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                e.Cancel = true;
            }

            if (jahresbedarf > strombedarf)
            {
                System.Windows.Forms.MessageBox.Show(
                    Resources.RS_DerEingegebeneJahresstrombedarfKannNichtErreichtWerden + System.Environment.NewLine + System.Environment.NewLine +
                    string.Format(Resources.RS_AufgrundDerEingegebenenLeistungErgibtSichEinMaximalerJahresstrombedarfVon_Kwh, strombedarf),
                        Resources.RS_Fehler,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after CellValidating has accepted the value, so the list in the grid's Tag receives
        /// only accepted values.
        /// </summary>
        private void gridBenutzungenProStunde_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            ReadBenutzungenProStunde(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// Checks the typed text before it is committed. A value that cannot be converted cancels
        /// the edit and keeps the cell in edit mode.
        /// </summary>
        private void gridBenutzungenProStunde_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                int val = e.FormattedValue.ToInt();

                #region Dauerverbraucher

                if (cmbNutzunsgdauerOderBenutzungen.SelectedIndex == 0)
                {
                    double NutzDauer = Convert.ToDouble(txtNutzungsdauerOderStrombedarf.Text);

                    // In duration mode, uses times minutes per use must be between 0 and 60, so
                    // negative counts are rejected. In demand mode any value that converts is
                    // accepted.
                    if (NutzDauer * val < 0 || NutzDauer * val > 60)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                #endregion

                e.Cancel = false;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
            }
        }

        #endregion


        #region validation methods

        #region IsTextboxValueATextAndALLowed

        bool TxtBox_TextChanged_Validation(TextBox txtBox)
        {
            try
            {
                double value = Convert.ToDouble(txtBox.Text);
                return true;
            }
            catch (Exception exp)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Writes one day's hourly values into the grid. The day is row 0 of the list when all days
        /// are equal; otherwise it is weekDayValue. It does nothing while the grid's Tag has not
        /// been set.
        /// </summary>
        void gridHour_AlleTageGleich_Changed(bool alleTageGleich, int weekDayValue)
        {
            int tagKorrigiert = 0;
            if (!alleTageGleich)
            {
                tagKorrigiert = weekDayValue;
            }

            // benutzungenProStunde_Clone
            var data = this.gridBenutzungenProStunde.Tag;
            if (data == null)
            {
                return;
            }

            #region Grid Fill
            var benutzungenProStunde = data as List<List<int>>;

            // Column i of the grid is hour i of the chosen day, and each grid row receives the
            // same day values.
            for (int i = 0; i < this.gridBenutzungenProStunde.ColumnCount; i++)
            {
                for (int j = 0; j < this.gridBenutzungenProStunde.RowCount; j++)
                {
                    this.gridBenutzungenProStunde.Rows[j].Cells[i].Value = benutzungenProStunde[tagKorrigiert][i];
                }
            }

            #endregion
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components when disposing and then calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers: Validating on four numeric boxes, the interval
        /// box and the control itself, grid CellValidating/CellValidated, and CheckedChanged on
        /// rbDauerverbraucher only.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtJahresbedarf = new System.Windows.Forms.TextBox();
            this.lblJahresBedarf = new System.Windows.Forms.Label();
            this.txtSbeLeistung = new System.Windows.Forms.TextBox();
            this.lblSbeLeistung = new System.Windows.Forms.Label();
            this.txtLeistung = new System.Windows.Forms.TextBox();
            this.lblLeistung = new System.Windows.Forms.Label();
            this.cmbLoadProfil = new System.Windows.Forms.ComboBox();
            this.lblTyp = new System.Windows.Forms.Label();
            this.txtGeraeteName = new System.Windows.Forms.TextBox();
            this.lblGeraeteName = new System.Windows.Forms.Label();
            this.grbBetriebszeiten = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.pnBetriebszeitJahr = new System.Windows.Forms.Panel();
            this.pnBetriebszeitTyp3 = new System.Windows.Forms.Panel();
            this.rbWennTruebemWetter = new System.Windows.Forms.RadioButton();
            this.rbWennDaemmerung = new System.Windows.Forms.RadioButton();
            this.rbWennDunkel = new System.Windows.Forms.RadioButton();
            this.rbKeinWeitEing3 = new System.Windows.Forms.RadioButton();
            this.lblSteuerungen = new System.Windows.Forms.Label();
            this.gbNutzungAutomatisch = new System.Windows.Forms.Panel();
            this.gridBenutzungenProStunde = new System.Windows.Forms.DataGridView();
            this.colStunde1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStunde24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbTag = new System.Windows.Forms.ComboBox();
            this.chkWieUeberall = new System.Windows.Forms.CheckBox();
            this.lblBenutzung = new System.Windows.Forms.Label();
            this.txtNutzungsdauerOderStrombedarf = new System.Windows.Forms.TextBox();
            this.cmbNutzunsgdauerOderBenutzungen = new System.Windows.Forms.ComboBox();
            this.pnBetriebszeitTyp1 = new System.Windows.Forms.Panel();
            this.rbNurTags = new System.Windows.Forms.RadioButton();
            this.rbNurNachts = new System.Windows.Forms.RadioButton();
            this.rbKeinWeitEing1 = new System.Windows.Forms.RadioButton();
            this.lblVerbMoeglBedz = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbDauerverbraucher = new System.Windows.Forms.RadioButton();
            this.rbIntervall = new System.Windows.Forms.RadioButton();
            this.cmbStundenOderMinuten = new System.Windows.Forms.ComboBox();
            this.txtEinschaltIntervall = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbBetriebszeiten.SuspendLayout();
            this.pnBetriebszeitTyp3.SuspendLayout();
            this.gbNutzungAutomatisch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBenutzungenProStunde)).BeginInit();
            this.pnBetriebszeitTyp1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtJahresbedarf
            // 
            this.txtJahresbedarf.Location = new System.Drawing.Point(213, 133);
            this.txtJahresbedarf.MaxLength = 10;
            this.txtJahresbedarf.Name = "txtJahresbedarf";
            this.txtJahresbedarf.Size = new System.Drawing.Size(100, 20);
            this.txtJahresbedarf.TabIndex = 22;
            this.txtJahresbedarf.Validating += new System.ComponentModel.CancelEventHandler(this.txtJahresbedarf_Validating);
            // 
            // lblJahresBedarf
            // 
            this.lblJahresBedarf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblJahresBedarf.AutoSize = true;
            this.lblJahresBedarf.Location = new System.Drawing.Point(13, 138);
            this.lblJahresBedarf.Name = "lblJahresBedarf";
            this.lblJahresBedarf.Size = new System.Drawing.Size(130, 13);
            this.lblJahresBedarf.TabIndex = 21;
            this.lblJahresBedarf.Text = "";
            // 
            // txtSbeLeistung
            // 
            this.txtSbeLeistung.Location = new System.Drawing.Point(213, 103);
            this.txtSbeLeistung.MaxLength = 10;
            this.txtSbeLeistung.Name = "txtSbeLeistung";
            this.txtSbeLeistung.Size = new System.Drawing.Size(100, 20);
            this.txtSbeLeistung.TabIndex = 20;
            this.txtSbeLeistung.Validating += new System.ComponentModel.CancelEventHandler(this.txtSbeLeistung_Validating);
            // 
            // lblSbeLeistung
            // 
            this.lblSbeLeistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSbeLeistung.AutoSize = true;
            this.lblSbeLeistung.Location = new System.Drawing.Point(13, 108);
            this.lblSbeLeistung.Name = "lblSbeLeistung";
            this.lblSbeLeistung.Size = new System.Drawing.Size(114, 13);
            this.lblSbeLeistung.TabIndex = 19;
            this.lblSbeLeistung.Text = "";
            // 
            // txtLeistung
            // 
            this.txtLeistung.Location = new System.Drawing.Point(213, 73);
            this.txtLeistung.MaxLength = 10;
            this.txtLeistung.Name = "txtLeistung";
            this.txtLeistung.Size = new System.Drawing.Size(100, 20);
            this.txtLeistung.TabIndex = 18;
            this.txtLeistung.TextChanged += new System.EventHandler(this.txtLeistung_TextChanged);
            this.txtLeistung.Validating += new System.ComponentModel.CancelEventHandler(this.txtLeistung_Validating);
            // 
            // lblLeistung
            // 
            this.lblLeistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeistung.AutoSize = true;
            this.lblLeistung.Location = new System.Drawing.Point(13, 78);
            this.lblLeistung.Name = "lblLeistung";
            this.lblLeistung.Size = new System.Drawing.Size(72, 13);
            this.lblLeistung.TabIndex = 17;
            this.lblLeistung.Text = "";
            // 
            // cmbLoadProfil
            // 
            this.cmbLoadProfil.FormattingEnabled = true;
            this.cmbLoadProfil.Items.AddRange(new object[] { "", "", "", "" });
            this.cmbLoadProfil.Location = new System.Drawing.Point(213, 43);
            this.cmbLoadProfil.Name = "cmbLoadProfil";
            this.cmbLoadProfil.Size = new System.Drawing.Size(307, 21);
            this.cmbLoadProfil.TabIndex = 16;
            this.cmbLoadProfil.SelectedIndexChanged += new System.EventHandler(this.cmbTyp_SelectedIndexChanged);
            // 
            // lblTyp
            // 
            this.lblTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTyp.AutoSize = true;
            this.lblTyp.Location = new System.Drawing.Point(13, 48);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(25, 13);
            this.lblTyp.TabIndex = 15;
            this.lblTyp.Text = "";
            // 
            // txtGeraeteName
            // 
            this.txtGeraeteName.Location = new System.Drawing.Point(213, 13);
            this.txtGeraeteName.Name = "txtGeraeteName";
            this.txtGeraeteName.Size = new System.Drawing.Size(307, 20);
            this.txtGeraeteName.TabIndex = 14;
            // 
            // lblGeraeteName
            // 
            this.lblGeraeteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGeraeteName.AutoSize = true;
            this.lblGeraeteName.Location = new System.Drawing.Point(13, 18);
            this.lblGeraeteName.Name = "lblGeraeteName";
            this.lblGeraeteName.Size = new System.Drawing.Size(35, 13);
            this.lblGeraeteName.TabIndex = 13;
            this.lblGeraeteName.Text = "";
            // 
            // grbBetriebszeiten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grbBetriebszeiten, 2);
            this.grbBetriebszeiten.Controls.Add(this.pnBetriebszeitJahr);
            this.grbBetriebszeiten.Controls.Add(this.pnBetriebszeitTyp3);
            this.grbBetriebszeiten.Controls.Add(this.gbNutzungAutomatisch);
            this.grbBetriebszeiten.Controls.Add(this.pnBetriebszeitTyp1);
            this.grbBetriebszeiten.Controls.Add(this.panel1);
            this.grbBetriebszeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbBetriebszeiten.Location = new System.Drawing.Point(13, 163);
            this.grbBetriebszeiten.Name = "grbBetriebszeiten";
            this.grbBetriebszeiten.Size = new System.Drawing.Size(751, 524);
            this.grbBetriebszeiten.TabIndex = 23;
            this.grbBetriebszeiten.TabStop = false;
            this.grbBetriebszeiten.Text = "";
            // 
            // pnBetriebszeitJahr
            // 
            this.pnBetriebszeitJahr.AutoScroll = true;
            this.pnBetriebszeitJahr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBetriebszeitJahr.Location = new System.Drawing.Point(3, 772);
            this.pnBetriebszeitJahr.Name = "pnBetriebszeitJahr";
            this.pnBetriebszeitJahr.Size = new System.Drawing.Size(745, 0);
            this.pnBetriebszeitJahr.TabIndex = 17;
            // 
            // pnBetriebszeitTyp3
            // 
            this.pnBetriebszeitTyp3.Controls.Add(this.rbWennTruebemWetter);
            this.pnBetriebszeitTyp3.Controls.Add(this.rbWennDaemmerung);
            this.pnBetriebszeitTyp3.Controls.Add(this.rbWennDunkel);
            this.pnBetriebszeitTyp3.Controls.Add(this.rbKeinWeitEing3);
            this.pnBetriebszeitTyp3.Controls.Add(this.lblSteuerungen);
            this.pnBetriebszeitTyp3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBetriebszeitTyp3.Location = new System.Drawing.Point(3, 482);
            this.pnBetriebszeitTyp3.Name = "pnBetriebszeitTyp3";
            this.pnBetriebszeitTyp3.Size = new System.Drawing.Size(745, 290);
            this.pnBetriebszeitTyp3.TabIndex = 16;
            // 
            // rbWennTruebemWetter
            // 
            this.rbWennTruebemWetter.AutoSize = true;
            this.rbWennTruebemWetter.Location = new System.Drawing.Point(475, 67);
            this.rbWennTruebemWetter.Name = "rbWennTruebemWetter";
            this.rbWennTruebemWetter.Size = new System.Drawing.Size(109, 17);
            this.rbWennTruebemWetter.TabIndex = 4;
            this.rbWennTruebemWetter.TabStop = true;
            this.rbWennTruebemWetter.Text = "";
            this.rbWennTruebemWetter.UseVisualStyleBackColor = true;
            // 
            // rbWennDaemmerung
            // 
            this.rbWennDaemmerung.AutoSize = true;
            this.rbWennDaemmerung.Location = new System.Drawing.Point(475, 47);
            this.rbWennDaemmerung.Name = "rbWennDaemmerung";
            this.rbWennDaemmerung.Size = new System.Drawing.Size(99, 17);
            this.rbWennDaemmerung.TabIndex = 3;
            this.rbWennDaemmerung.TabStop = true;
            this.rbWennDaemmerung.Text = "";
            this.rbWennDaemmerung.UseVisualStyleBackColor = true;
            // 
            // rbWennDunkel
            // 
            this.rbWennDunkel.AutoSize = true;
            this.rbWennDunkel.Location = new System.Drawing.Point(475, 27);
            this.rbWennDunkel.Name = "rbWennDunkel";
            this.rbWennDunkel.Size = new System.Drawing.Size(129, 17);
            this.rbWennDunkel.TabIndex = 2;
            this.rbWennDunkel.TabStop = true;
            this.rbWennDunkel.Text = "";
            this.rbWennDunkel.UseVisualStyleBackColor = true;
            // 
            // rbKeinWeitEing3
            // 
            this.rbKeinWeitEing3.AutoSize = true;
            this.rbKeinWeitEing3.Location = new System.Drawing.Point(475, 7);
            this.rbKeinWeitEing3.Name = "rbKeinWeitEing3";
            this.rbKeinWeitEing3.Size = new System.Drawing.Size(162, 17);
            this.rbKeinWeitEing3.TabIndex = 1;
            this.rbKeinWeitEing3.TabStop = true;
            this.rbKeinWeitEing3.Text = "";
            this.rbKeinWeitEing3.UseVisualStyleBackColor = true;
            // 
            // lblSteuerungen
            // 
            this.lblSteuerungen.AutoSize = true;
            this.lblSteuerungen.Location = new System.Drawing.Point(10, 9);
            this.lblSteuerungen.Name = "lblSteuerungen";
            this.lblSteuerungen.Size = new System.Drawing.Size(448, 13);
            this.lblSteuerungen.TabIndex = 0;
            this.lblSteuerungen.Text = "";
            // 
            // gbNutzungAutomatisch
            // 
            this.gbNutzungAutomatisch.Controls.Add(this.gridBenutzungenProStunde);
            this.gbNutzungAutomatisch.Controls.Add(this.cmbTag);
            this.gbNutzungAutomatisch.Controls.Add(this.chkWieUeberall);
            this.gbNutzungAutomatisch.Controls.Add(this.lblBenutzung);
            this.gbNutzungAutomatisch.Controls.Add(this.txtNutzungsdauerOderStrombedarf);
            this.gbNutzungAutomatisch.Controls.Add(this.cmbNutzunsgdauerOderBenutzungen);
            this.gbNutzungAutomatisch.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbNutzungAutomatisch.Location = new System.Drawing.Point(3, 350);
            this.gbNutzungAutomatisch.Name = "gbNutzungAutomatisch";
            this.gbNutzungAutomatisch.Size = new System.Drawing.Size(745, 132);
            this.gbNutzungAutomatisch.TabIndex = 4;
            // 
            // gridBenutzungenProStunde
            // 
            this.gridBenutzungenProStunde.AllowUserToAddRows = false;
            this.gridBenutzungenProStunde.AllowUserToDeleteRows = false;
            this.gridBenutzungenProStunde.AllowUserToResizeColumns = false;
            this.gridBenutzungenProStunde.AllowUserToResizeRows = false;
            this.gridBenutzungenProStunde.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBenutzungenProStunde.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStunde1,
            this.colStunde2,
            this.colStunde3,
            this.colStunde4,
            this.colStunde5,
            this.colStunde6,
            this.colStunde7,
            this.colStunde8,
            this.colStunde9,
            this.colStunde10,
            this.colStunde11,
            this.colStunde12,
            this.colStunde13,
            this.colStunde14,
            this.colStunde15,
            this.colStunde16,
            this.colStunde17,
            this.colStunde18,
            this.colStunde19,
            this.colStunde20,
            this.colStunde21,
            this.colStunde22,
            this.colStunde23,
            this.colStunde24});
            this.gridBenutzungenProStunde.Location = new System.Drawing.Point(6, 76);
            this.gridBenutzungenProStunde.Name = "gridBenutzungenProStunde";
            this.gridBenutzungenProStunde.RowHeadersWidth = 70;
            this.gridBenutzungenProStunde.Size = new System.Drawing.Size(688, 53);
            this.gridBenutzungenProStunde.TabIndex = 5;
            this.gridBenutzungenProStunde.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridBenutzungenProStunde_CellValidated);
            this.gridBenutzungenProStunde.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridBenutzungenProStunde_CellValidating);
            // 
            // colStunde1
            // 
            this.colStunde1.HeaderText = "";
            this.colStunde1.Name = "colStunde1";
            this.colStunde1.Width = 24;
            // 
            // colStunde2
            // 
            this.colStunde2.HeaderText = "";
            this.colStunde2.Name = "colStunde2";
            this.colStunde2.Width = 24;
            // 
            // colStunde3
            // 
            this.colStunde3.HeaderText = "";
            this.colStunde3.Name = "colStunde3";
            this.colStunde3.Width = 24;
            // 
            // colStunde4
            // 
            this.colStunde4.HeaderText = "";
            this.colStunde4.Name = "colStunde4";
            this.colStunde4.Width = 24;
            // 
            // colStunde5
            // 
            this.colStunde5.HeaderText = "";
            this.colStunde5.Name = "colStunde5";
            this.colStunde5.Width = 24;
            // 
            // colStunde6
            // 
            this.colStunde6.HeaderText = "";
            this.colStunde6.Name = "colStunde6";
            this.colStunde6.Width = 24;
            // 
            // colStunde7
            // 
            this.colStunde7.HeaderText = "";
            this.colStunde7.Name = "colStunde7";
            this.colStunde7.Width = 24;
            // 
            // colStunde8
            // 
            this.colStunde8.HeaderText = "";
            this.colStunde8.Name = "colStunde8";
            this.colStunde8.Width = 24;
            // 
            // colStunde9
            // 
            this.colStunde9.HeaderText = "";
            this.colStunde9.Name = "colStunde9";
            this.colStunde9.Width = 24;
            // 
            // colStunde10
            // 
            this.colStunde10.HeaderText = "";
            this.colStunde10.Name = "colStunde10";
            this.colStunde10.Width = 24;
            // 
            // colStunde11
            // 
            this.colStunde11.HeaderText = "";
            this.colStunde11.Name = "colStunde11";
            this.colStunde11.Width = 24;
            // 
            // colStunde12
            // 
            this.colStunde12.HeaderText = "";
            this.colStunde12.Name = "colStunde12";
            this.colStunde12.Width = 24;
            // 
            // colStunde13
            // 
            this.colStunde13.HeaderText = "";
            this.colStunde13.Name = "colStunde13";
            this.colStunde13.Width = 24;
            // 
            // colStunde14
            // 
            this.colStunde14.HeaderText = "";
            this.colStunde14.Name = "colStunde14";
            this.colStunde14.Width = 24;
            // 
            // colStunde15
            // 
            this.colStunde15.HeaderText = "";
            this.colStunde15.Name = "colStunde15";
            this.colStunde15.Width = 24;
            // 
            // colStunde16
            // 
            this.colStunde16.HeaderText = "";
            this.colStunde16.Name = "colStunde16";
            this.colStunde16.Width = 24;
            // 
            // colStunde17
            // 
            this.colStunde17.HeaderText = "";
            this.colStunde17.Name = "colStunde17";
            this.colStunde17.Width = 24;
            // 
            // colStunde18
            // 
            this.colStunde18.HeaderText = "";
            this.colStunde18.Name = "colStunde18";
            this.colStunde18.Width = 24;
            // 
            // colStunde19
            // 
            this.colStunde19.HeaderText = "";
            this.colStunde19.Name = "colStunde19";
            this.colStunde19.Width = 24;
            // 
            // colStunde20
            // 
            this.colStunde20.HeaderText = "";
            this.colStunde20.Name = "colStunde20";
            this.colStunde20.Width = 24;
            // 
            // colStunde21
            // 
            this.colStunde21.HeaderText = "";
            this.colStunde21.Name = "colStunde21";
            this.colStunde21.Width = 24;
            // 
            // colStunde22
            // 
            this.colStunde22.HeaderText = "";
            this.colStunde22.Name = "colStunde22";
            this.colStunde22.Width = 24;
            // 
            // colStunde23
            // 
            this.colStunde23.HeaderText = "";
            this.colStunde23.Name = "colStunde23";
            this.colStunde23.Width = 24;
            // 
            // colStunde24
            // 
            this.colStunde24.HeaderText = "";
            this.colStunde24.Name = "colStunde24";
            this.colStunde24.Width = 24;
            // 
            // cmbTag
            // 
            this.cmbTag.FormattingEnabled = true;
            this.cmbTag.Location = new System.Drawing.Point(130, 46);
            this.cmbTag.Name = "cmbTag";
            this.cmbTag.Size = new System.Drawing.Size(100, 21);
            this.cmbTag.TabIndex = 4;
            this.cmbTag.SelectedIndexChanged += new System.EventHandler(this.cmbTag_SelectedIndexChanged);
            // 
            // chkWieUeberall
            // 
            this.chkWieUeberall.AutoSize = true;
            this.chkWieUeberall.Location = new System.Drawing.Point(6, 46);
            this.chkWieUeberall.Name = "chkWieUeberall";
            this.chkWieUeberall.Size = new System.Drawing.Size(101, 17);
            this.chkWieUeberall.TabIndex = 3;
            this.chkWieUeberall.Text = "";
            this.chkWieUeberall.UseVisualStyleBackColor = true;
            this.chkWieUeberall.CheckedChanged += new System.EventHandler(this.chkWieUeberall_CheckedChanged);
            // 
            // lblBenutzung
            // 
            this.lblBenutzung.AutoSize = true;
            this.lblBenutzung.Location = new System.Drawing.Point(236, 19);
            this.lblBenutzung.Name = "lblBenutzung";
            this.lblBenutzung.Size = new System.Drawing.Size(76, 13);
            this.lblBenutzung.TabIndex = 2;
            this.lblBenutzung.Text = "";
            // 
            // txtNutzungsdauerOderStrombedarf
            // 
            this.txtNutzungsdauerOderStrombedarf.Location = new System.Drawing.Point(130, 16);
            this.txtNutzungsdauerOderStrombedarf.MaxLength = 10;
            this.txtNutzungsdauerOderStrombedarf.Name = "txtNutzungsdauerOderStrombedarf";
            this.txtNutzungsdauerOderStrombedarf.Size = new System.Drawing.Size(100, 20);
            this.txtNutzungsdauerOderStrombedarf.TabIndex = 1;
            this.txtNutzungsdauerOderStrombedarf.Validating += new System.ComponentModel.CancelEventHandler(this.txtNutzungsdauerOderStrombedarf_Validating);
            // 
            // cmbNutzunsgdauerOderBenutzungen
            // 
            this.cmbNutzunsgdauerOderBenutzungen.FormattingEnabled = true;
            this.cmbNutzunsgdauerOderBenutzungen.Items.AddRange(new object[] { "", "" });
            this.cmbNutzunsgdauerOderBenutzungen.Location = new System.Drawing.Point(6, 16);
            this.cmbNutzunsgdauerOderBenutzungen.Name = "cmbNutzunsgdauerOderBenutzungen";
            this.cmbNutzunsgdauerOderBenutzungen.Size = new System.Drawing.Size(118, 21);
            this.cmbNutzunsgdauerOderBenutzungen.TabIndex = 0;
            this.cmbNutzunsgdauerOderBenutzungen.SelectedIndexChanged += new System.EventHandler(this.cmbNutzunsgdauerOderBenutzungen_SelectedIndexChanged);
            // 
            // pnBetriebszeitTyp1
            // 
            this.pnBetriebszeitTyp1.Controls.Add(this.rbNurTags);
            this.pnBetriebszeitTyp1.Controls.Add(this.rbNurNachts);
            this.pnBetriebszeitTyp1.Controls.Add(this.rbKeinWeitEing1);
            this.pnBetriebszeitTyp1.Controls.Add(this.lblVerbMoeglBedz);
            this.pnBetriebszeitTyp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBetriebszeitTyp1.Location = new System.Drawing.Point(3, 73);
            this.pnBetriebszeitTyp1.Name = "pnBetriebszeitTyp1";
            this.pnBetriebszeitTyp1.Size = new System.Drawing.Size(745, 277);
            this.pnBetriebszeitTyp1.TabIndex = 15;
            // 
            // rbNurTags
            // 
            this.rbNurTags.AutoSize = true;
            this.rbNurTags.Location = new System.Drawing.Point(475, 47);
            this.rbNurTags.Name = "rbNurTags";
            this.rbNurTags.Size = new System.Drawing.Size(63, 17);
            this.rbNurTags.TabIndex = 3;
            this.rbNurTags.TabStop = true;
            this.rbNurTags.Text = "";
            this.rbNurTags.UseVisualStyleBackColor = true;
            // 
            // rbNurNachts
            // 
            this.rbNurNachts.AutoSize = true;
            this.rbNurNachts.Location = new System.Drawing.Point(475, 27);
            this.rbNurNachts.Name = "rbNurNachts";
            this.rbNurNachts.Size = new System.Drawing.Size(75, 17);
            this.rbNurNachts.TabIndex = 2;
            this.rbNurNachts.TabStop = true;
            this.rbNurNachts.Text = "";
            this.rbNurNachts.UseVisualStyleBackColor = true;
            // 
            // rbKeinWeitEing1
            // 
            this.rbKeinWeitEing1.AutoSize = true;
            this.rbKeinWeitEing1.Location = new System.Drawing.Point(475, 7);
            this.rbKeinWeitEing1.Name = "rbKeinWeitEing1";
            this.rbKeinWeitEing1.Size = new System.Drawing.Size(162, 17);
            this.rbKeinWeitEing1.TabIndex = 1;
            this.rbKeinWeitEing1.TabStop = true;
            this.rbKeinWeitEing1.Text = "";
            this.rbKeinWeitEing1.UseVisualStyleBackColor = true;
            // 
            // lblVerbMoeglBedz
            // 
            this.lblVerbMoeglBedz.AutoSize = true;
            this.lblVerbMoeglBedz.Location = new System.Drawing.Point(10, 9);
            this.lblVerbMoeglBedz.Name = "lblVerbMoeglBedz";
            this.lblVerbMoeglBedz.Size = new System.Drawing.Size(448, 13);
            this.lblVerbMoeglBedz.TabIndex = 0;
            this.lblVerbMoeglBedz.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbDauerverbraucher);
            this.panel1.Controls.Add(this.rbIntervall);
            this.panel1.Controls.Add(this.cmbStundenOderMinuten);
            this.panel1.Controls.Add(this.txtEinschaltIntervall);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 57);
            this.panel1.TabIndex = 16;
            // 
            // rbDauerverbraucher
            // 
            this.rbDauerverbraucher.AutoSize = true;
            this.rbDauerverbraucher.Location = new System.Drawing.Point(31, 2);
            this.rbDauerverbraucher.Name = "rbDauerverbraucher";
            this.rbDauerverbraucher.Size = new System.Drawing.Size(111, 17);
            this.rbDauerverbraucher.TabIndex = 1;
            this.rbDauerverbraucher.TabStop = true;
            this.rbDauerverbraucher.Text = "";
            this.rbDauerverbraucher.UseVisualStyleBackColor = true;
            this.rbDauerverbraucher.CheckedChanged += new System.EventHandler(this.rbIntervall_CheckedChanged);
            // 
            // rbIntervall
            // 
            this.rbIntervall.AutoSize = true;
            this.rbIntervall.Location = new System.Drawing.Point(31, 25);
            this.rbIntervall.Name = "rbIntervall";
            this.rbIntervall.Size = new System.Drawing.Size(119, 17);
            this.rbIntervall.TabIndex = 2;
            this.rbIntervall.TabStop = true;
            this.rbIntervall.Text = "";
            this.rbIntervall.UseVisualStyleBackColor = true;
            // 
            // cmbStundenOderMinuten
            // 
            this.cmbStundenOderMinuten.FormattingEnabled = true;
            this.cmbStundenOderMinuten.Items.AddRange(new object[] { "", "" });
            this.cmbStundenOderMinuten.Location = new System.Drawing.Point(233, 22);
            this.cmbStundenOderMinuten.Name = "cmbStundenOderMinuten";
            this.cmbStundenOderMinuten.Size = new System.Drawing.Size(82, 21);
            this.cmbStundenOderMinuten.TabIndex = 13;
            // 
            // txtEinschaltIntervall
            // 
            this.txtEinschaltIntervall.Location = new System.Drawing.Point(197, 23);
            this.txtEinschaltIntervall.MaxLength = 10;
            this.txtEinschaltIntervall.Name = "txtEinschaltIntervall";
            this.txtEinschaltIntervall.Size = new System.Drawing.Size(30, 20);
            this.txtEinschaltIntervall.TabIndex = 12;
            this.txtEinschaltIntervall.Validating += new System.ComponentModel.CancelEventHandler(this.txtEinschaltIntervall_Validating);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.lblGeraeteName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grbBetriebszeiten, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtGeraeteName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtJahresbedarf, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTyp, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblJahresBedarf, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmbLoadProfil, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtSbeLeistung, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblLeistung, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSbeLeistung, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtLeistung, 2, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(777, 700);
            this.tableLayoutPanel1.TabIndex = 24;
            // 
            // ucEinzelverbraucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucEinzelverbraucher";
            this.Size = new System.Drawing.Size(777, 700);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ucEinzelverbraucher_Validating);
            this.grbBetriebszeiten.ResumeLayout(false);
            this.pnBetriebszeitTyp3.ResumeLayout(false);
            this.pnBetriebszeitTyp3.PerformLayout();
            this.gbNutzungAutomatisch.ResumeLayout(false);
            this.gbNutzungAutomatisch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBenutzungenProStunde)).EndInit();
            this.pnBetriebszeitTyp1.ResumeLayout(false);
            this.pnBetriebszeitTyp1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private QuareTix.Common.Forms.AlsavexGroupBox grbBetriebszeiten;
        private System.Windows.Forms.Panel pnBetriebszeitJahr;
        private System.Windows.Forms.Panel pnBetriebszeitTyp3;
        private System.Windows.Forms.RadioButton rbWennTruebemWetter;
        private System.Windows.Forms.RadioButton rbWennDaemmerung;
        private System.Windows.Forms.RadioButton rbWennDunkel;
        private System.Windows.Forms.RadioButton rbKeinWeitEing3;
        private System.Windows.Forms.Label lblSteuerungen;
        private System.Windows.Forms.Panel gbNutzungAutomatisch;
        /// <summary>
        /// One row, 24 hour columns; the day-by-hour list behind it is kept in its Tag, not bound
        /// as a data source.
        /// </summary>
        private System.Windows.Forms.DataGridView gridBenutzungenProStunde;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde11;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde12;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde13;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde14;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde15;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde16;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde17;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde18;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde19;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde20;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde21;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde22;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde23;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStunde24;
        private System.Windows.Forms.ComboBox cmbTag;
        private System.Windows.Forms.CheckBox chkWieUeberall;
        private System.Windows.Forms.Label lblBenutzung;
        private System.Windows.Forms.TextBox txtNutzungsdauerOderStrombedarf;
        private System.Windows.Forms.ComboBox cmbNutzunsgdauerOderBenutzungen;
        private System.Windows.Forms.Panel pnBetriebszeitTyp1;
        private System.Windows.Forms.RadioButton rbNurTags;
        private System.Windows.Forms.RadioButton rbNurNachts;
        private System.Windows.Forms.RadioButton rbKeinWeitEing1;
        private System.Windows.Forms.Label lblVerbMoeglBedz;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbDauerverbraucher;
        private System.Windows.Forms.RadioButton rbIntervall;
        private System.Windows.Forms.ComboBox cmbStundenOderMinuten;
        private System.Windows.Forms.TextBox txtEinschaltIntervall;
        private System.Windows.Forms.TextBox txtJahresbedarf;
        private System.Windows.Forms.Label lblJahresBedarf;
        private System.Windows.Forms.TextBox txtSbeLeistung;
        private System.Windows.Forms.Label lblSbeLeistung;
        private System.Windows.Forms.TextBox txtLeistung;
        private System.Windows.Forms.Label lblLeistung;
        private System.Windows.Forms.ComboBox cmbLoadProfil;
        private System.Windows.Forms.Label lblTyp;
        private System.Windows.Forms.TextBox txtGeraeteName;
        private System.Windows.Forms.Label lblGeraeteName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        #endregion
    }
}
