/*
 * Hosts an editor for a generated consumption load profile and scales its value lists when the
 * user confirms. The caller sets Data, then calls LoadValues, which places a GeneriertesProfil
 * control bound to Data in the panel. Clicking OK runs Normalize on Data's lists in place before
 * the dialog closes with DialogResult.OK. The help button and the form's HelpRequested event both
 * open the same help topic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PV.Main;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.GUI.UserControls;
using QuareTix.PV.Main.Consumption;
using QuareTix.Common.Forms;

namespace BravoMex.PV.GUI.Forms
{
    public partial class FormNeuesGeneriertesProfil : System.Windows.Forms.Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FormNeuesGeneriertesProfil()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            // Set Graphic
            GuiConfig.Instance.ConfigureControls(this);
            BackColor = GuiConfig.Instance.BackGround;

            // Replaces the designer's placeholder RS_ texts with localized resource strings.
            SetLanguage();
        }

        private void SetLanguage()
        {
            buttonOkGeneriertesProfil.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            buttonCancel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;

            this.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LastprofilDefinieren;
            label1.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_BeimKlickAufOkWerdenDieSummenAufJeweils100ProzentNormiert;
        }

        /// <summary>
        /// Data must be set first. Each call adds another control to the panel.
        /// </summary>
        public void LoadValues()
        {
            GeneriertesProfil userControlNeuesProfil = new GeneriertesProfil();
            userControlNeuesProfil.SetOkButton(buttonOkGeneriertesProfil);
            userControlNeuesProfil.SetDisabled(false);
            userControlNeuesProfil.LoadProfil(Data);
            userControlNeuesProfil.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGeneriertesProfil.Controls.Add(userControlNeuesProfil);
        }

        public ConsumptionGeneratedViewModelItem Data { get; set; }


        private void ButtonOkGeneriertesProfil_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.OK, so the form closes after this
            // handler returns. Callers then read the scaled lists from Data.
            Normalize();
        }

        /// <summary>
        /// Data and every list must be non-null, because Sum throws on a null list.
        /// </summary>
        public void Normalize()
        {
            SetProfil(Data.Tagesverlauf);
            SetProfil(Data.Jahresverlauf);
            SetProfil(Data.Werktagsverlauf);
            SetProfil(Data.Samstagsverlauf);
            SetProfil(Data.Sonntagsverlauf);
            SetProfil(Data.Wintertagverlauf);
            SetProfil(Data.Uebergangstagverlauf);
            SetProfil(Data.Sommertagverlauf);
            SetProfil(Data.WinterWerktag);
            SetProfil(Data.WinterSamstag);
            SetProfil(Data.WinterSonntag);
            SetProfil(Data.UebergangSamstag);
            SetProfil(Data.UebergangWerktag);
            SetProfil(Data.UebergangSonntag);
            SetProfil(Data.SommerWerktag);
            SetProfil(Data.SommerSamstag);
            SetProfil(Data.SommerSonntag);
            SetProfil(Data.Urlaubstag);
        }

        private void SetProfil(List<double> profil)
        {

            // Scales the list so it sums to 100: [20, 30] has a sum of 50, so faktor is 2 and the
            // list becomes [40, 60]. An empty or all-zero list gets a factor of 1 and stays
            // unchanged.
            var faktor = profil.Sum() == 0 ? 1 : 100 / profil.Sum();
            for (int i = 0; i < profil.Count; i++)
            {
                profil[i] = profil[i] * faktor;
            }
        }

        /// <summary>
        /// Button and F1 both route to ShowHelp.
        /// </summary>
        private void Help_Clicked(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            HelpController helpController = new HelpController();
            helpController.ShowHelp(ProgramConfiguration.HelpIDs.ConsumptionLastprofil);
        }

        private void FormHelp_Clicked(object sender, System.Windows.Forms.HelpEventArgs e)
        {
            ShowHelp();
        }
    }
}
