/*
 * A WinForms user control for picking a product of type T in two steps: a manufacturer combo box
 * narrows a product combo box. The FastSelectionViewModel<T> builds both lists and handles each
 * selection, while the control binds the lists and routes user input. Two flags mute the selection
 * handlers while lists are rebound, so rebinding never counts as a user choice. When the view
 * model throws DatabaseEntryNotFound, both lists are rebuilt from the current product and a
 * warning panel is shown. Product changes reported by the view model are passed on through
 * ProductHasChanged.
 */
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucFastSelection<T> : UserControl where T : ProductsBase, new()
    {
        #region Private Fields

        private readonly FastSelectionViewModel<T> _viewModel;

        private readonly CursorHelper _cursorHelper;
        /// <summary>
        /// True while ComboBoxSetup rebinds a combo box. Assigning DataSource and SelectedIndex
        /// raises the selection and check handlers, and they return early while this is set.
        /// </summary>
        private bool _initialSetUp = false;
        /// <summary>
        /// Set only inside NewCompanySelected. Rebuilding the product list for a new manufacturer
        /// then leaves the view model's product untouched.
        /// </summary>
        private bool _onlyCompanyChanged = false;

        #endregion

        #region Designer Fields

        private IContainer components;
        private TableLayoutPanel tLayoutMain;
        private Label lblNomenclature;
        private ComboBox cBoxCompany;
        private ComboBox cBoxFastSelection;
        private Button btnFastSelectEdit;
        private Button butFastSelection;
        private CheckBox checkUseFavorites;
        private Button btnUpdate;
        private Label lblHersteller;
        private ToolTip tooltip;
        private Label lblNotLoaded;
        private TableLayoutPanel tLayoutNotLoaded;
        private PictureBox picNotLoaded;
        private TableLayoutPanel tLayoutNewVersion;
        private Label lblNewVersionAvailable;
        private TableLayoutPanel tLayoutNotifications;

        #endregion

        public ucFastSelection(T initialProduct)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            TranslateUIComponents();

            _cursorHelper = new CursorHelper();

            // The view model is created and its events are subscribed before any list setup,
            // because every setup method reads from it.
            _viewModel = new FastSelectionViewModel<T>(initialProduct);
            _viewModel.ProductChanged += _viewModel_ProductChanged;
            _viewModel.OldProductInUseHasChanged += _viewModel_OldProductInUseHasChanged;

            string pType = _viewModel.GetProductName();
            ProductTypeSetup(pType);

            var favs = _viewModel.SetUpFavorites();
            SetFavorites(favs.Item1, favs.Item2);

            CompanyListSetup(initialProduct.Company);
            ProductsListSetup(initialProduct);
            OldProductSetup(_viewModel.OldProductInUse);

            // On every repaint, any text highlight is cleared in both combo boxes.
            this.Paint += (se, ev) => CursorReset_ComboBoxes();
        }

        #region Public Events

        public event EventHandler<T> ProductHasChanged;

        #endregion

        #region Public Properties

        public T Product => _viewModel.Product;

        #endregion

        #region Private Methods

        private void TranslateUIComponents()
        {
            checkUseFavorites.Text = Resources.RS_AuswahlNurAusFavoriten;
            lblNewVersionAvailable.Text = Resources.RS_NeuereVersionDesDatensatzesVerfuegbar;
            btnUpdate.Text = Resources.RS_Auswählen;
            // Joins two resource strings with a newline, so the warning shows on two lines.
            lblNotLoaded.Text = Resources.RS_DerDatensatzKonnteNichtGeladenWerden + "\n" + Resources.RS_DieAuswahllisteWurdeAktualisiert;
            tooltip.SetToolTip(btnFastSelectEdit, Resources.RS_Info);
            tooltip.SetToolTip(butFastSelection, Resources.RS_DetaillierteAuswahl);
            lblHersteller.Text = Resources.RS_Hersteller;
        }

        private void ProductTypeSetup(string pType)
        {
            lblNomenclature.Text = pType;
        }

        /// <summary>
        /// The new-version text and its button are always shown or hidden together.
        /// </summary>
        private void OldProductSetup(bool b)
        {
            lblNewVersionAvailable.Visible = b;
            btnUpdate.Visible = b;
        }
        private void CompanyListSetup(DbEntryMinimal selectComp)
        {
            _cursorHelper.SetCursorWaiting();

            tLayoutNotLoaded.Visible = false;

            var compSetup = _viewModel.SetUpCompanyList(selectComp);
            ComboBoxSetup(cBoxCompany, compSetup.Item1, compSetup.Item2, true);

            _cursorHelper.SetCursorDefault();
        }
        private void ProductsListSetup(ProductsBase selectProduct)
        {
            _cursorHelper.SetCursorWaiting();

            try
            {
                var productsSetup = _viewModel.SetUpProductsList(selectProduct);
                ComboBoxSetup(cBoxFastSelection, productsSetup.Item1, productsSetup.Item2, false);

                _cursorHelper.SetCursorDefault();
            }
            catch (DatabaseEntryNotFound)
            {
                _initialSetUp = false;
                _cursorHelper.SetCursorDefault();
                DatabaseEntryNotFound_ProductsList();
            }
        }
        private void CursorReset_ComboBoxes()
        {
            cBoxCompany.SelectionLength = 0;
            cBoxCompany.Select(0, 0);
            cBoxFastSelection.SelectionLength = 0;
            cBoxFastSelection.Select(0, 0);
        }

        #region API for MainWindowViewModel + Data Binding

        public void SetFavorites(bool isEnabled, bool isChecked)
        {
            checkUseFavorites.Enabled = isEnabled;
            checkUseFavorites.Checked = isChecked;
        }

        #endregion

        #region ComboBox Helper Methods

        /// <summary>
        /// Returns the index of the first item whose Id matches, and also its Version unless
        /// ignoreVersion is set. It falls back to 0 when nothing matches. Example: for [A v1, A v2]
        /// and model A v2, it returns 1 with versions compared and 0 with versions ignored.
        /// Manufacturers are matched by Id only, products by Id and Version.
        /// </summary>
        private int GetSelectedIndexFromList(List<DisplayItem<DbEntryMinimal>> list, DbEntryMinimal model, bool ignoreVersion)
        {
            int selectItemIndex = 0;

            for (int i = 0; i < list.Count; i++)
            {
                var el = list[i];

                if (ignoreVersion)
                {
                    if (el.Item.Id != model.Id)
                        continue;

                    selectItemIndex = i;
                    break;
                }

                if (el.Item.Id == model.Id && el.Item.Version == model.Version)
                {
                    selectItemIndex = i;
                    break;
                }
            }

            return selectItemIndex;
        }

        private void ComboBoxSetup(ComboBox cb, List<DisplayItem<DbEntryMinimal>> datasource,
            DbEntryMinimal selectItem, bool ignoreVersion)
        {
            //Suppress SelectedItem Logic when true
            _initialSetUp = true;

            var selectItemIndex = GetSelectedIndexFromList(datasource, selectItem, ignoreVersion);

            // The items are DisplayItem wrappers. ValueMember makes SelectedValue the wrapped
            // DbEntryMinimal, which the selection handlers cast to.
            cb.DisplayMember = nameof(DbEntryMinimal.Name);
            cb.ValueMember = nameof(DisplayItem<DbEntryMinimal>.Item);
            cb.DataSource = new BindingSource(datasource, null);
            // The index is applied after binding, because binding resets the selection.
            cb.SelectedIndex = selectItemIndex;
            _initialSetUp = false;
        }

        #endregion
        #endregion

        #region Private Event Handler

        #region ComboBox Selection

        private void cBoxCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_initialSetUp)
                return;

            var selectedCompany = (DbEntryMinimal)cBoxCompany.SelectedValue;
            NewCompanySelected(selectedCompany);
        }

        /// <summary>
        /// Stores the new manufacturer and rebuilds the product list with no preselected product.
        /// The flag stops the product handler from treating the rebuilt list as a selection.
        /// </summary>
        private void NewCompanySelected(DbEntryMinimal selectedCom)
        {
            _onlyCompanyChanged = true;
            _viewModel.SelectedCompany = selectedCom;
            ProductsListSetup(null);
            _onlyCompanyChanged = false;
        }

        private void cBoxFastSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_initialSetUp || _onlyCompanyChanged)
                return;

            try
            {
                var ent = (DbEntryMinimal)cBoxFastSelection.SelectedValue;
                // If the chosen entry is missing from the database, the lists are rebuilt around
                // the current product instead.
                _viewModel.NewProductSelected(ent);
            }
            catch (DatabaseEntryNotFound)
            {
                DatabaseEntryNotFound_ProductsList();
            }
        }

        #endregion

        #region Checkbox Favorites

        private void checkUseFavorites_CheckedChanged(object sender, EventArgs e)
        {
            if (_initialSetUp)
                return;

            // Toggling favorites changes which entries the view model offers, so both lists are
            // rebuilt around the current product.
            _viewModel.ShowOnlyFavoritesChanged(checkUseFavorites.Checked);
            CompanyListSetup(_viewModel.Product.Company);
            ProductsListSetup(_viewModel.Product);
        }

        #endregion

        #region Buttons

        private void Button_Update_Clicked(object sender, EventArgs e)
        {
            // After switching to the latest version, the product list is rebuilt. Products match
            // on Version, so the combo box then selects the newer entry.
            _viewModel.SetLatestProductVersion();
            ProductsListSetup(_viewModel.Product);
        }

        private void Button_EditProduct_Clicked(object sender, EventArgs e)
        {
            _viewModel.OpenProductInEditWindow(this.Handle);
        }

        private void Button_OpenExtremeSelectionDatabaseWindow_Clicked(object sender, EventArgs e)
        {
            Cursor.Current = GardazoCursors.WaitCursor;
            var success = _viewModel.OpenDatabaseProductList(this.Handle);
            Cursor.Current = Cursors.Default;

            // On success, the lists are refilled for the product picked in the dialog. A missing
            // entry runs the recovery path and skips the rest.
            if (success)
            {
                CompanyListSetup(_viewModel.Product.Company);

                try
                {
                    ProductsListSetup(_viewModel.Product);
                }
                catch (DatabaseEntryNotFound)
                {
                    DatabaseEntryNotFound_ProductsList();
                    return;
                }
            }

            (bool isEnabled, bool isChecked) = _viewModel.SetUpFavorites();
            // The checkbox is only checked when it is also enabled. For example, (false, true)
            // leaves it unchecked.
            bool setCheckbox = isEnabled && isChecked;
            SetFavorites(isEnabled, setCheckbox);

            CompanyListSetup(_viewModel.Product.Company);
            ProductsListSetup(_viewModel.Product);
        }

        #endregion

        #region ViewModel Handler

        private void _viewModel_ProductChanged(object sender, T e)
        {
            // A successful product change clears any earlier not-loaded warning.
            tLayoutNotLoaded.Visible = false;

            // Passes on the view model's sender, not this control.
            ProductHasChanged?.Invoke(sender, e);
        }

        private void _viewModel_OldProductInUseHasChanged(object sender, bool e)
        {
            OldProductSetup(_viewModel.OldProductInUse);
        }

        #endregion
        #endregion

        #region Public API MainWindowViewModel
        /// <summary>
        /// Called from outside when the favorites change. It recomputes the checkbox state and
        /// rebuilds both lists around the current product.
        /// </summary>
        public void OnFavoritesChanged()
        {
            var favs = _viewModel.SetUpFavorites();
            bool setCheckbox = favs.Item1 && favs.Item2;
            SetFavorites(favs.Item1, setCheckbox);

            CompanyListSetup(_viewModel.Product.Company);
            ProductsListSetup(_viewModel.Product);
        }
        #endregion

        #region ProductsList not loaded notification
        /// <summary>
        /// Rebuilds both lists from the view model's current product, then shows the warning. The
        /// warning is hidden again by the next CompanyListSetup or product change.
        /// </summary>
        private void DatabaseEntryNotFound_ProductsList()
        {
            CompanyListSetup(_viewModel.Product.Company);
            ProductsListSetup(_viewModel.Product);
            tLayoutNotLoaded.Visible = true;
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Main grid: manufacturer and product columns share the width 50/50, and the two icon
        /// buttons take their own size. The rows are a label row, a combo row and a filling row,
        /// whose right part holds the stacked not-loaded and new-version panels.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tLayoutMain = new TableLayoutPanel();
            lblHersteller = new Label();
            cBoxCompany = new ComboBox();
            cBoxFastSelection = new ComboBox();
            lblNomenclature = new Label();
            btnFastSelectEdit = new Button();
            butFastSelection = new Button();
            checkUseFavorites = new CheckBox();
            tLayoutNotifications = new TableLayoutPanel();
            tLayoutNewVersion = new TableLayoutPanel();
            lblNewVersionAvailable = new Label();
            btnUpdate = new Button();
            tLayoutNotLoaded = new TableLayoutPanel();
            lblNotLoaded = new Label();
            picNotLoaded = new PictureBox();
            tooltip = new ToolTip(components);
            tLayoutMain.SuspendLayout();
            tLayoutNotifications.SuspendLayout();
            tLayoutNewVersion.SuspendLayout();
            tLayoutNotLoaded.SuspendLayout();
            ((ISupportInitialize)picNotLoaded).BeginInit();
            SuspendLayout();
            // 
            // tLayoutMain
            // 
            tLayoutMain.ColumnCount = 4;
            tLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tLayoutMain.Controls.Add(lblHersteller, 0, 0);
            tLayoutMain.Controls.Add(cBoxCompany, 0, 1);
            tLayoutMain.Controls.Add(cBoxFastSelection, 1, 1);
            tLayoutMain.Controls.Add(lblNomenclature, 1, 0);
            tLayoutMain.Controls.Add(btnFastSelectEdit, 2, 1);
            tLayoutMain.Controls.Add(butFastSelection, 3, 1);
            tLayoutMain.Controls.Add(checkUseFavorites, 0, 2);
            tLayoutMain.Controls.Add(tLayoutNotifications, 1, 2);
            tLayoutMain.Dock = DockStyle.Fill;
            tLayoutMain.Location = new Point(0, 0);
            tLayoutMain.Name = "tLayoutMain";
            tLayoutMain.RowCount = 3;
            tLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLayoutMain.Size = new Size(642, 130);
            tLayoutMain.TabIndex = 6;
            // 
            // lblHersteller
            // 
            lblHersteller.AutoSize = true;
            lblHersteller.Location = new Point(5, 5);
            lblHersteller.Margin = new Padding(5);
            lblHersteller.Name = "lblHersteller";
            lblHersteller.Size = new Size(66, 13);
            lblHersteller.TabIndex = 6;
            lblHersteller.Text = "Manufacturer";
            // 
            // cBoxCompany
            // 
            cBoxCompany.Dock = DockStyle.Fill;
            cBoxCompany.Location = new Point(5, 30);
            cBoxCompany.Margin = new Padding(5);
            cBoxCompany.Name = "cBoxCompany";
            cBoxCompany.Size = new Size(278, 21);
            cBoxCompany.TabIndex = 2;
            cBoxCompany.Tag = "Company";
            cBoxCompany.SelectedIndexChanged += cBoxCompany_SelectedIndexChanged;
            // 
            // cBoxFastSelection
            // 
            cBoxFastSelection.Dock = DockStyle.Fill;
            cBoxFastSelection.Location = new Point(293, 30);
            cBoxFastSelection.Margin = new Padding(5);
            cBoxFastSelection.Name = "cBoxFastSelection";
            cBoxFastSelection.Size = new Size(278, 21);
            cBoxFastSelection.TabIndex = 3;
            cBoxFastSelection.Tag = "Product";
            cBoxFastSelection.SelectedIndexChanged += cBoxFastSelection_SelectedIndexChanged;
            // 
            // lblNomenclature
            // 
            lblNomenclature.AutoSize = true;
            lblNomenclature.Location = new Point(293, 5);
            lblNomenclature.Margin = new Padding(5);
            lblNomenclature.Name = "lblNomenclature";
            lblNomenclature.Size = new Size(60, 13);
            lblNomenclature.TabIndex = 1;
            lblNomenclature.Text = "Product";
            // 
            // btnFastSelectEdit
            // 
            btnFastSelectEdit.BackColor = SystemColors.Control;
            btnFastSelectEdit.Image = Images.meldungen_info;
            btnFastSelectEdit.Location = new Point(581, 30);
            btnFastSelectEdit.Margin = new Padding(5);
            btnFastSelectEdit.Name = "btnFastSelectEdit";
            btnFastSelectEdit.Size = new Size(23, 23);
            btnFastSelectEdit.TabIndex = 4;
            btnFastSelectEdit.UseVisualStyleBackColor = true;
            btnFastSelectEdit.Click += Button_EditProduct_Clicked;
            // 
            // butFastSelection
            // 
            butFastSelection.Image = Images.tabelle;
            butFastSelection.Location = new Point(614, 30);
            butFastSelection.Margin = new Padding(5);
            butFastSelection.Name = "butFastSelection";
            butFastSelection.Size = new Size(23, 23);
            butFastSelection.TabIndex = 5;
            butFastSelection.UseVisualStyleBackColor = true;
            butFastSelection.Click += Button_OpenExtremeSelectionDatabaseWindow_Clicked;
            // 
            // checkUseFavorites
            // 
            checkUseFavorites.AutoSize = true;
            checkUseFavorites.CheckAlign = ContentAlignment.TopLeft;
            checkUseFavorites.Dock = DockStyle.Left;
            checkUseFavorites.Location = new Point(5, 63);
            checkUseFavorites.Margin = new Padding(5);
            checkUseFavorites.Name = "checkUseFavorites";
            checkUseFavorites.Size = new Size(278, 62);
            checkUseFavorites.TabIndex = 2;
            checkUseFavorites.Text = "Favorites only";
            checkUseFavorites.TextAlign = ContentAlignment.TopLeft;
            checkUseFavorites.UseVisualStyleBackColor = true;
            checkUseFavorites.CheckedChanged += checkUseFavorites_CheckedChanged;
            // 
            // tLayoutNotifications
            // 
            tLayoutNotifications.ColumnCount = 1;
            tLayoutMain.SetColumnSpan(tLayoutNotifications, 3);
            tLayoutNotifications.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tLayoutNotifications.Controls.Add(tLayoutNewVersion, 0, 1);
            tLayoutNotifications.Controls.Add(tLayoutNotLoaded, 0, 0);
            tLayoutNotifications.Dock = DockStyle.Fill;
            tLayoutNotifications.Location = new Point(291, 61);
            tLayoutNotifications.Name = "tLayoutNotifications";
            tLayoutNotifications.RowCount = 2;
            tLayoutNotifications.RowStyles.Add(new RowStyle());
            tLayoutNotifications.RowStyles.Add(new RowStyle());
            tLayoutNotifications.Size = new Size(348, 66);
            tLayoutNotifications.TabIndex = 10;
            // 
            // tLayoutNewVersion
            // 
            tLayoutNewVersion.AutoSize = true;
            tLayoutNewVersion.ColumnCount = 2;
            tLayoutNewVersion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tLayoutNewVersion.ColumnStyles.Add(new ColumnStyle());
            tLayoutNewVersion.Controls.Add(lblNewVersionAvailable, 0, 0);
            tLayoutNewVersion.Controls.Add(btnUpdate, 1, 0);
            tLayoutNewVersion.Location = new Point(3, 35);
            tLayoutNewVersion.Name = "tLayoutNewVersion";
            tLayoutNewVersion.RowCount = 1;
            tLayoutNewVersion.RowStyles.Add(new RowStyle());
            tLayoutNewVersion.Size = new Size(223, 23);
            tLayoutNewVersion.TabIndex = 9;
            // 
            // lblNewVersionAvailable
            // 
            lblNewVersionAvailable.AutoSize = true;
            lblNewVersionAvailable.ImageAlign = ContentAlignment.TopLeft;
            lblNewVersionAvailable.Location = new Point(2, 5);
            lblNewVersionAvailable.Margin = new Padding(2, 5, 2, 5);
            lblNewVersionAvailable.Name = "lblNewVersionAvailable";
            lblNewVersionAvailable.Size = new Size(132, 13);
            lblNewVersionAvailable.TabIndex = 7;
            lblNewVersionAvailable.Text = "Newer version available";
            // 
            // btnUpdate
            // 
            btnUpdate.Anchor = AnchorStyles.Left;
            btnUpdate.AutoSize = true;
            btnUpdate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnUpdate.Location = new Point(136, 0);
            btnUpdate.Margin = new Padding(0);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(87, 23);
            btnUpdate.TabIndex = 5;
            btnUpdate.Text = "Select";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += Button_Update_Clicked;
            // 
            // tLayoutNotLoaded
            // 
            tLayoutNotLoaded.AutoSize = true;
            tLayoutNotLoaded.ColumnCount = 2;
            tLayoutNotLoaded.ColumnStyles.Add(new ColumnStyle());
            tLayoutNotLoaded.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tLayoutNotLoaded.Controls.Add(lblNotLoaded, 1, 0);
            tLayoutNotLoaded.Controls.Add(picNotLoaded, 0, 0);
            tLayoutNotLoaded.Location = new Point(3, 3);
            tLayoutNotLoaded.Name = "tLayoutNotLoaded";
            tLayoutNotLoaded.RowCount = 1;
            tLayoutNotLoaded.RowStyles.Add(new RowStyle());
            tLayoutNotLoaded.Size = new Size(342, 26);
            tLayoutNotLoaded.TabIndex = 8;
            // 
            // lblNotLoaded
            // 
            lblNotLoaded.AutoSize = true;
            lblNotLoaded.ImageAlign = ContentAlignment.TopLeft;
            lblNotLoaded.Location = new Point(27, 0);
            lblNotLoaded.Margin = new Padding(5, 0, 5, 0);
            lblNotLoaded.Name = "lblNotLoaded";
            lblNotLoaded.Size = new Size(310, 26);
            lblNotLoaded.TabIndex = 7;
            lblNotLoaded.Text = "The entry could not be loaded";
            // 
            // picNotLoaded
            // 
            picNotLoaded.Image = Images.meldungen_warnung;
            picNotLoaded.Location = new Point(3, 3);
            picNotLoaded.Name = "picNotLoaded";
            picNotLoaded.Size = new Size(16, 16);
            picNotLoaded.SizeMode = PictureBoxSizeMode.AutoSize;
            picNotLoaded.TabIndex = 8;
            picNotLoaded.TabStop = false;
            // 
            // ucFastSelection
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tLayoutMain);
            Name = "ucFastSelection";
            Size = new Size(642, 130);
            tLayoutMain.ResumeLayout(false);
            tLayoutMain.PerformLayout();
            tLayoutNotifications.ResumeLayout(false);
            tLayoutNotifications.PerformLayout();
            tLayoutNewVersion.ResumeLayout(false);
            tLayoutNewVersion.PerformLayout();
            tLayoutNotLoaded.ResumeLayout(false);
            tLayoutNotLoaded.PerformLayout();
            ((ISupportInitialize)picNotLoaded).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
