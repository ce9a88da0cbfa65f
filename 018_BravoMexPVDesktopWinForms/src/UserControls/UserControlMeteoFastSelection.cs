using AlsavexCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Common.GUI;
using QuareTix.Common.Forms;
using System;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using Win32Resources = BravoMex.Infrastructure.Resources.Properties.Resources;
using QuareTix.PV.Contracts;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class UserControlMeteoFastSelection : UserControl, IDbEditView<MeteoFastSelectionViewModel>
    {
        public MeteoFastSelectionViewModel ViewModel { get; set; }
        private bool _autoRefreshCountries;

        #region Instance

        /// <summary>
        /// Initializes a new instance of the UserControlMeteoFastSelection class.
        /// </summary>
        public UserControlMeteoFastSelection()
        {
            _autoRefreshCountries = true;
            InitializeComponent();

            // GuiConfig runs before InitGuiResources, so the localized texts set there are not
            // overwritten by it.
            GuiConfig.Instance.ConfigureControls(this);
            InitGuiResources();
        }

        private void InitGuiResources()
        {
            toolTip.SetToolTip(button1, Win32Resources.RS_KlimadatenAlsStandardSpeichern);
            toolTip.SetToolTip(buttonExtendedSelection, Win32Resources.RS_KlimadatenauswahlOeffnen);
            labelLand.Text = Win32Resources.RS_Land;
            labelStandort.Text = Win32Resources.RS_Standort;
        }
        #endregion


        #region Private Methods
        private void RefreshCountries()
        {
            // Clearing the source first drops the old binding, so an empty list leaves the box
            // empty rather than showing stale entries.
            cmbLaender.DataSource = null;
            if (ViewModel.Countries.Count == 0)
            {
                return;
            }
            cmbLaender.DisplayMember = "Value";
            cmbLaender.ValueMember = "Key";

            cmbLaender.DataSource = new BindingSource(ViewModel.Countries, null);
            // SelectedValue must be set after DataSource; set before, there are no items to match
            // the id against.
            cmbLaender.SelectedValue = ViewModel.SelectedCountryId;
        }

        private void FillLocations()
        {
            cmbStandorte.DataSource = null;
            if (ViewModel.Locations.Count == 0)
            {
                return;
            }

            cmbStandorte.DisplayMember = "Value";
            cmbStandorte.ValueMember = "Key";
            cmbStandorte.DataSource = new BindingSource(ViewModel.Locations, null);
            cmbStandorte.SelectedValue = ViewModel.SelectedLoactionId;
        }

        #endregion
        #region Interface IEditView
        public void Initialize()
        {
            // Without a view model nothing is bound and the buttons' handlers would fail on
            // ViewModel.
            if (ViewModel == null)
            {
                return;
            }
            // The view model calls back through OnRefreshView, so this must be assigned before
            // ViewModel can ask for a refresh.
            ViewModel.OnRefreshView = new DelegateCommand(new Action(RefreshView));
            RefreshCountries();

            FillLocations();
        }
        #endregion

        

        #region Event Handlers
        private void ButtonExtendedSelectionClick(object sender, EventArgs e)
        {
            ViewModel.OnShowExtendedSelection.Execute(null);
        }

        /// <summary>
        /// Diese Methode auf dem ViewModel wird aufgerufen, um die Ansicht zu aktualisieren.
        /// </summary>
        private void RefreshView()
        {
            // While false, the country handler stores the new id but skips OnCountryChanged and
            // its location reload, and the site handler does nothing, so a selection pushed from
            // the view model does not trigger the view model again; the site box is refilled here
            // from the view model's sites.
            _autoRefreshCountries = false;
            cmbLaender.SelectedValue = ViewModel.SelectedCountryId;
            FillLocations();
            _autoRefreshCountries = true;
        }
        private void ComboBoxLaenderSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a change made by the user with the combo box focused counts; setting DataSource
            // or SelectedValue from code while it has no focus is ignored here.
            if (!(sender as Control).Focused)
            {
                return;
            }
            try
            {
                Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;
                cmbStandorte.Enabled = false;
                // Typed text that matches no country leaves SelectedValue null; the previous
                // country is kept, and the finally block restores the cursor and re-enables
                // cmbStandorte.
                if (cmbLaender.SelectedValue == null)
                {
                    return;
                }
                ViewModel.SelectedCountryId = (Guid)cmbLaender.SelectedValue;
                if (!_autoRefreshCountries)
                {
                    return;
                }
                ViewModel.OnCountryChanged.Execute(null);

                FillLocations();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                cmbStandorte.Enabled = true;
            }
        }

        private void ComboBoxStandortSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(sender as Control).Focused)
            {
                return;
            }
            try
            {
                Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;

                cmbLaender.Enabled = false;
                if (!_autoRefreshCountries)
                {
                    return;
                }
                // As in the country handler, a null SelectedValue is checked here, so an empty
                // location list keeps the previous id.
                if (cmbStandorte.SelectedValue != null)
                {
                    ViewModel.SelectedLoactionId = (Guid)cmbStandorte.SelectedValue;
                }
                ViewModel.OnLocationChanged.Execute(null);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                cmbStandorte.Enabled = true;
                cmbLaender.Enabled = true;
            }
        }

        private void Button1Click(object sender, EventArgs e)
        {
            ViewModel.OnSaveSelection.Execute(null);
        }
        #endregion
    }
}
