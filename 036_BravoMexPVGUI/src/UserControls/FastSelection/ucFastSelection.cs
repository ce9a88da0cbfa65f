using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BravoMex.PV.Models;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.Infrastructure.Common.GUI;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI.UserControls.FastSelection
{
    /// <summary>
    /// Baseclass for Modules and Inverter FastSelectionControl
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public partial class ucFastSelection<T> : UserControl
        where T : ProductsBase, new()
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        private readonly FastSelectionViewModel<T> _viewModel;
        /// <summary>
        /// Wait Curor
        /// </summary>
        private readonly CursorHelper _cursorHelper;
        /// <summary>
        /// Indicates if was not selected
        /// </summary>
        private bool _isNotSelected = false;

        public event EventHandler<T> ProductHasChanged;

        /// <summary>
        /// The Param is the selected product
        /// </summary>
        /// <param name="initialProduct"></param>
        public ucFastSelection(T initialProduct)
        {
            InitializeComponent();
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
            SetupTranslations();

            _cursorHelper = new CursorHelper();

            _viewModel = new FastSelectionViewModel<T>(initialProduct);
            _viewModel.ProductChanged += _viewModelProductChanged;
            _viewModel.OldProductInUseHasChanged += _viewModelOldProductInUseHasChanged;

            SetTitle(_viewModel.GetProductName());
            (bool isEnabled, bool isChecked)  isFavouritesEnabledAndIsChecked = _viewModel.SetUpFavorites();
            SetFavorites(isFavouritesEnabledAndIsChecked.isEnabled, isFavouritesEnabledAndIsChecked.isChecked);


            // The company list has to be filled before the product list, as the product list is
            // built for the selected company.
            SetupCompanyList(initialProduct.Company);

            SetupProductsList(initialProduct);

            // Shows the warning and the replace button only when the view model marks the product
            // as outdated.
            SetOldProductInfo(_viewModel.OldProductInUse);
        }

        public T Product
        {
            get { return _viewModel.Product; }
        }

        /// <summary>
        /// Localizes the UI Representation of this Control
        /// </summary>
        private void SetupTranslations()
        {
            chkOnlyFavorites.Text = Resources.RS_AuswahlNurAusFavoriten;
            lblOldProductWarning.Text = Resources.RS_NeuereVersionDesDatensatzesVerfuegbar;
            btnReplaceProduct.Text = Resources.RS_Auswählen;
            lblProductNotFoundWarning.Text = Resources.RS_DerDatensatzKonnteNichtGeladenWerden + Environment.NewLine + Resources.RS_DieAuswahllisteWurdeAktualisiert;

            toolTip1.SetToolTip(btnOpenProductWindow, Resources.RS_Info);
            toolTip1.SetToolTip(btnShowAll, Resources.RS_DetaillierteAuswahl);

            lblCompany.Text = Resources.RS_Hersteller;
        }

        /// <summary>
        /// Sets the Title GroupBox with the ProductName
        /// </summary>
        /// <param name="productName"></param>
        private void SetTitle(string productName)
        {
            grpFastProductsSelection.Text = productName;
        }

        /// <summary>
        /// Sets Gui Infomessage for old Product
        /// </summary>
        /// <param name="isOldProductInUse"></param>
        private void SetOldProductInfo(bool isOldProductInUse)
        {
            lblOldProductWarning.Visible = isOldProductInUse;
            btnReplaceProduct.Visible = isOldProductInUse;
        }

        /// <summary>
        /// Used to set the values for the drop down list containing all companies.
        /// </summary>
        /// <param name="selectedProduct">The company to select</param>
        private void SetupCompanyList(DbEntryMinimal selectedProduct)
        {
            _cursorHelper.SetCursorWaiting();

            // Every rebuild of the company list hides the not-found warning, so callers that need
            // it have to show it again afterwards.
            pnlProductNotFoundWarning.Visible = false;
            (List<DisplayItem<DbEntryMinimal>> comboBoxItems, DbEntryMinimal value) result = _viewModel.SetUpCompanyList(selectedProduct);
            SetUpComboBox(cbxCompany, result.comboBoxItems, result.value, true);
          
            _cursorHelper.SetCursorDefault();
        }

        /// <summary>
        /// Used to set the values for the drop down lists containing all products after defined filters.
        /// </summary>    
        private void SetupProductsList(ProductsBase selectedProduct)
        {
            _cursorHelper.SetCursorWaiting();
            try
            {
                (List<DisplayItem<DbEntryMinimal>> comboBoxItems, DbEntryMinimal value) result = _viewModel.SetUpProductsList(selectedProduct);
                SetUpComboBox(cbxProduct, result.comboBoxItems, result.value);
          
                _cursorHelper.SetCursorDefault();
            }
            catch (DatabaseEntryNotFound)
            {
                // SetUpComboBox sets the flag before the view model call can throw, but here the
                // exception comes first; resetting it keeps the handlers live for
                // ShowNotFoundWarning.
                _isNotSelected = false;
                
                _cursorHelper.SetCursorDefault();
                // ShowNotFoundWarning calls SetupProductsList again with the current product; if
                // that also throws, the two methods recurse without end.
                ShowNotFoundWarning();
            }

        }

        /// <summary>
        /// Sets favorites 
        /// </summary>
        /// <param name="isEnabled"></param>
        /// <param name="isChecked"></param>
        public void SetFavorites(bool isEnabled, bool isChecked)
        {
            chkOnlyFavorites.Enabled = isEnabled;
            chkOnlyFavorites.Checked = isChecked;
        }

        /// <summary>
        /// Gets index of first composite item
        /// </summary>
        /// <param name="comboBoxItems"></param>
        /// <param name="value"></param>
        /// <param name="force"></param>
        /// <returns></returns>
        private int GetIndexOfFirstComposite(List<DisplayItem<DbEntryMinimal>> comboBoxItems, DbEntryMinimal value, bool force)
        {
            // Falls back to the first entry when no item matches, so an empty list still yields 0
            // and a missing record still selects something rather than -1.
            int indexOfFirstComposite = 0;
            for (int i = 0; i < comboBoxItems.Count; i++)
            {
                DisplayItem<DbEntryMinimal> item = comboBoxItems[i];
                // With force only the Id has to match, so the company list finds its entry
                // whatever the version; the product list needs Id and Version to match so an older
                // version stays selected.
                if (force)
                {
                    if (item.Item.Id == value.Id)
                    {
                        indexOfFirstComposite = i;
                        break;
                    }
                }
                else
                {
                    if (item.Item.Id == value.Id && item.Item.Version == value.Version)
                    {
                        indexOfFirstComposite = i;
                        break;
                    }
                }
            }
            return indexOfFirstComposite;
        }

        /// <summary>
        /// Sets up the combo boxes entries and details
        /// </summary>
        /// <param name="cbx"></param>
        /// <param name="comboBoxItems"></param>
        /// <param name="value"></param>
        /// <param name="force"></param>
        private void SetUpComboBox(ComboBox cbx, List<DisplayItem<DbEntryMinimal>> comboBoxItems, DbEntryMinimal value, bool force = false)
        {
            // Suppresses the SelectedIndexChanged handlers while DataSource and SelectedIndex are
            // reassigned, since both raise the event and would otherwise be taken as a user
            // choice.
            _isNotSelected = true;

            int indexOfFirstComposite = GetIndexOfFirstComposite(comboBoxItems, value, force);

            cbx.DisplayMember = "DisplayName";
            cbx.ValueMember = "Item";

            cbx.DataSource = new BindingSource(comboBoxItems, null);
            cbx.SelectedIndex = indexOfFirstComposite;

            _isNotSelected = false;
        }


        private void cbxCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isNotSelected)
            {
                return;
            }

            // SelectedValue is the Item of the DisplayItem because ValueMember is set to "Item".
            DbEntryMinimal value = (DbEntryMinimal)cbxCompany.SelectedValue;

            SelectedItemChanged(value);
        }

        /// <summary>
        /// Indicates a company selection
        /// </summary>
        private bool _isCompanySelectionChanged = false;

        /// <summary>
        /// Is called, when the selected company has changed
        /// </summary>
        /// <param name="value">The new selected company</param>
        private void SelectedItemChanged(DbEntryMinimal value)
        {
            // Blocks cbxProduct_SelectedIndexChanged while the product list is rebuilt for the new
            // company, so the rebuild does not count as a new product choice.
            _isCompanySelectionChanged = true;

            _viewModel.SelectedCompany = value;

            // Passing null lets the view model pick the product for the newly selected company, as
            // there is no previous product to keep.
            SetupProductsList(null);

            _isCompanySelectionChanged = false;
        }

        private void cbxProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isNotSelected || _isCompanySelectionChanged)
            {
                return;
            }

            try
            {
                var value = (DbEntryMinimal)cbxProduct.SelectedValue;
                // The view model raises ProductChanged, which hides the not-found warning and
                // forwards the new product to ProductHasChanged.
                _viewModel.NewProductSelected(value);

            }
            catch (DatabaseEntryNotFound)
            {
                ShowNotFoundWarning();
            }

        }

        private void chkOnlyFavorites_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores the CheckedChanged that SetFavorites raises when it is called from inside a
            // list setup.
            if (_isNotSelected)
            {
                return;
            }

            // The favourite filter changes which companies and products are offered, so both lists
            // are rebuilt around the current product.
            _viewModel.FavoritesChanged(chkOnlyFavorites.Checked);

            SetupCompanyList(_viewModel.Product.Company);

            SetupProductsList(_viewModel.Product);
        }

        /// <summary>
        /// Sets the current displayed product version to latest version from list or database.
        /// </summary>
        private void btnReplaceProduct_Click(object sender, EventArgs e)
        {
            // Swaps in the newest version of the same record; the product list is rebuilt so the
            // combo box shows the new version.
            _viewModel.SetLatestProductVersion();

            SetupProductsList(_viewModel.Product);
        }

        /// <summary>
        /// Opens the element in edit view
        /// </summary>
        private void btnOpenProductWindow_Click_OpenProductWindow(object sender, EventArgs e)
        {
            _viewModel.OpenProductInEditWindow();
        }

        /// <summary>
        /// Opens the product list in extended view form.
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            //show the wait cursor for the items are loaded
            Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;

            // Returns true only when the user chose another product in the full list; in that case
            // both lists are rebuilt before the favourites are read again.
            bool productHasChanged = _viewModel.OpenDatabaseProductList();

            Cursor.Current = Cursors.Default;

            if (productHasChanged)
            {
                SetupCompanyList(_viewModel.Product.Company);
                try
                {
                    SetupProductsList(_viewModel.Product);
                }
                catch (DatabaseEntryNotFound)
                {
                    ShowNotFoundWarning();
                    // Leaves early because ShowNotFoundWarning has already rebuilt both lists.
                    return;
                }

            }

            (bool isEnabled, bool isChecked) setUpFavoritesResult = _viewModel.SetUpFavorites();
            // The box can only be checked while it is enabled, so a disabled favourites filter
            // always shows as unchecked.
            bool favorites = setUpFavoritesResult.isEnabled == true && (setUpFavoritesResult.isChecked == true);
            SetFavorites(setUpFavoritesResult.isEnabled, favorites);


            // Rebuilt even when the product stayed the same, because the favourites in the full
            // list may have changed.
            SetupCompanyList(_viewModel.Product.Company);

            SetupProductsList(_viewModel.Product);
        }

        /// <summary>
        /// Sends Notification to Control Owner that the product has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _viewModelProductChanged(object sender, T e)
        {
            // Once a product is chosen successfully, any earlier not-found warning no longer
            // applies.
            pnlProductNotFoundWarning.Visible = false;

            ProductHasChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Is called if the Selected Old Product has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _viewModelOldProductInUseHasChanged(object sender, bool e)
        {

            SetOldProductInfo(_viewModel.OldProductInUse);
        }

        /// <summary>
        /// If the Setup was not successfull, there should be a warning failure
        /// </summary>
        private void ShowNotFoundWarning()
        {
            // Rebuilding both lists from the current product hides the warning panel inside
            // SetupCompanyList, so the panel has to be shown afterwards.
            SetupCompanyList(_viewModel.Product.Company);
            SetupProductsList(_viewModel.Product);
            // Stays visible until SetupCompanyList runs again or the view model reports a product
            // change.
            pnlProductNotFoundWarning.Visible = true;
        }
    }
}
