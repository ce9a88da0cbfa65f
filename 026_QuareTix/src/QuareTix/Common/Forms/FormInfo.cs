/*
 * Builds a modal info dialog with three tabs: program details, a system tab listing the program's
 * files, and the license registration state. All data comes from an IInfoPresenter passed to
 * SetPresenter, which stores it, selects the start tab, fills the program and system tabs through
 * SetAppIconAndCopyright, and fills the registration tab through SetRegistrationValues. Handlers
 * for the links and buttons read that stored presenter, so SetPresenter must run before the dialog
 * is used. Activating a license refreshes the registration tab in place, and the system info can
 * be mailed to the presenter's company address.
 */
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using BravoMex.Infrastructure.Common.Forms;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Common;

namespace QuareTix.Common.Forms
{
    public class FormInfo : Form, IInfoView
    {
        /// <summary>
        /// Tab indices for IInfoPresenter.ActiveTab. They match the order in which
        /// InitializeComponent adds the tabs: Programm, System, Registrierung.
        /// </summary>
        public const int ProgrammInfo = 0;
        public const int Registration = 2;
        public const int SystemInfo = 1;
        /// <summary>
        /// Null until SetPresenter runs. Every handler and fill method below dereferences it.
        /// </summary>
        private IInfoPresenter _Presenter;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private Button ButtonOk;
        private Button ButtonCancel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl Tabs;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPageGrid;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageProgram;
        private TableLayoutPanel tableLayoutProgramInfo;
        private PictureBox pictureBox_Company;
        private RichTextBox richTextBox1;
        private PictureBox pictureBox_Icon;
        private Label label1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel linkLabelExtern;
        private Label labelVersion;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageSystem;
        private TableLayoutPanel tableLayoutPanel3;
        private ListView metroListView;
        private RichTextBox ProgrammInfo1;
        private Button ButtonSystemInfoSenden;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageRegistration;
        private TableLayoutPanel tableLayoutPanelRegistration;
        private Panel panel1;
        private LinkLabel linkLabelLizenzvertrag;
        private LinkLabel linkLabel1;
        private TableLayoutPanel tableLayoutPanel6;
        private Label labelSeriennummer;
        private Label labelFirma;
        private Label labelRegistriertFuer;
        private Label labelLizenz;
        private Label labelProgrammName;
        private Label labelNull;
        private Label labelAktiviert;
        private Label labelEmail;
        private Label labelRegistrierungAiinverartbar;
        private Label label4;
        private Label labelErrorCode;
        private Label label2;
        private Panel panel2;
        private Button ButtonLmkInstalltion;
        private Label labelWartung;
        private Label label3;
        private LinkLabel linkLabel2;
        private Button ButtonSerial;
        private ToolTip toolTip1;
        private Button labelMaintenanceInfo;

        public FormInfo()
        {
            // Overrides for labelVersion, linkLabelExtern and the copy-button images come after
            // ConfigureControls, so these values are the ones left on those properties.
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            this.labelVersion.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.labelVersion.ForeColor = Color.DimGray;
            this.linkLabelExtern.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ButtonSerial.Image = Resources.Kopieren;
            this.labelMaintenanceInfo.Image = Resources.Kopieren;
            ChangeTranslate();
        }

        private void ChangeTranslate()
        {
            // Replaces the designer's fixed German captions with resource strings. This includes
            // the tab headers, which are reached through each page's Tab.
            ButtonLmkInstalltion.Text = Resources.RS_RegistrierungAendern;
            ButtonCancel.Text = Resources.RS_Schliessen;
            ButtonSystemInfoSenden.Text = Resources.RS_SysteminfoSenden;
            ButtonOk.Text = Resources.RS_Schliessen;
            labelProgrammName.Text = Resources.RS_Programmname;
            label2.Text = Resources.RS_Lizenz;
            labelLizenz.Text = Resources.RS_Aktiviert;
            labelRegistriertFuer.Text = Resources.RS_RegistriertFuer;
            labelFirma.Text = Resources.RS_Firma;
            label3.Text = Resources.RS_Seriennummer;
            label4.Text = Resources.RS_Wartung;
            linkLabel1.Text = Resources.RS_Onlineshop;
            linkLabelLizenzvertrag.Text = Resources.RS_Lizenzvertrag;
            tabPageProgram.Tab.Text = Resources.RS_Programm;
            tabPageSystem.Tab.Text = Resources.RS_System;
            tabPageRegistration.Tab.Text = Resources.RS_Registrierung;
            linkLabel2.Text = Resources.RS_Datenschutzerklaerung;

            toolTip1.SetToolTip(ButtonSerial, Resources.RS_Kopieren);
            toolTip1.SetToolTip(labelMaintenanceInfo, Resources.RS_Kopieren);
        }


        public void SetPresenter(IInfoPresenter infoPresenter)
        {
            // Reads ActiveTab and RegistrationInfo first, then stores the presenter. The presenter
            // must be stored before the two fill calls, which read _Presenter. ActiveTab must be 0
            // to 2, or the tab indexer fails.
            int activeTab = infoPresenter.ActiveTab;
            ILmInfo registrationInfo = infoPresenter.RegistrationInfo;
            this._Presenter = infoPresenter;
            this.Tabs.Tabs[activeTab].Selected = true;
            this.SetAppIconAndCopyright();
            this.SetRegistrationValues(registrationInfo);
        }

        private void SendSystemInformation(object sender, EventArgs e)
        {
            // The body is the semicolon-separated file list, then a space, then ProgrammInfo1's
            // text. That box is not read-only, so any edits the user made there are mailed as
            // well.
            string subject = Resources.RS_Systemkonfiguration + " von " + this.ProductName;
            string strMessageBody = this.GetSystemInfoforMessageBody() + " " + ProgrammInfo1.Text;
            MapiMailMessage mapiMailMessage = new MapiMailMessage(subject, strMessageBody);
            // The recipient is the presenter's company email. ShowDialog hands the message to the
            // mail client for the user to review.
            mapiMailMessage.Recipients.Add(_Presenter.CompanyInfo.Email);
            mapiMailMessage.ShowDialog();
        }

        private void linkLabelShowDoc_LinkClicked(object sender, EventArgs e)
        {
            // Any exception from opening the license path is treated as a missing viewer and
            // reported with one fixed message.
            try
            {
                Process.Start(_Presenter.LicensePath);
            }
            catch (Exception)
            {
                AlsavexMessageBox.Show(Resources.RS_SieBenoetigenEinenPDFViewerUmDasDokumentAnzuzeigen);
            }
        }

        private void InitListView()
        {
            // This adds columns without clearing existing ones, so it expects to run once per
            // form, via SetPresenter.
            this.metroListView.View = View.Details;
            this.metroListView.Columns.Add(Resources.RS_Datei, 100, HorizontalAlignment.Left);
            this.metroListView.Columns.Add(Resources.RS_Version, 50, HorizontalAlignment.Left);
            this.metroListView.Columns.Add(Resources.RS_Aenderungsdatum, 50, HorizontalAlignment.Left);
            // Each file becomes one row: the name, then version and changed date as subitems. The
            // mail body later reads the rows back in that column order.
            foreach (ProgrammFileInfo programmFileInfo in this._Presenter.FileList())
            {
                ListViewItem listViewItem1 = new ListViewItem() { Text = programmFileInfo.Name };
                ListViewItem listViewItem2 = listViewItem1;
                listViewItem2.SubItems.Add(programmFileInfo.Version);
                listViewItem2.SubItems.Add(programmFileInfo.ChangedDate);
                this.metroListView.Items.Add(listViewItem2);
            }
            // Resizing to content runs after all rows are added, so the widths fit the longest
            // value. The 100/50/50 widths above only apply until then.
            this.metroListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private string GetSystemInfoforMessageBody()
        {
            // Each row adds a newline, then its cells joined by ';'. For example, rows (a.dll,
            // 1.0, x) and (b.dll, 2.0, y) give "\na.dll;1.0;x\nb.dll;2.0;y". An empty list returns
            // an empty string.
            string message = String.Empty;
            for (int i = 0; i < metroListView.Items.Count; i++)
            {
                var listViewItem = this.metroListView.Items[i];
                message = message + "\n";
                for (int j = 0; j < listViewItem.SubItems.Count; j++)
                {
                    var subItem = listViewItem.SubItems[j];
                    string preFix = (j == 0) ? string.Empty : ";";
                    message = message + preFix + subItem.Text;
                }
            }

            return message;
        }


        private void Internet_LinkClicked(object sender, EventArgs e)
        {
            WebFunctions.OpenUrl(this._Presenter.CompanyInfo.Internet);
        }

        /// <summary>
        /// Wired to richTextBox1.LinkClicked, so links that the rich text box detects in the
        /// address text open through WebFunctions.
        /// </summary>
        private void linkLabelExtern_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            WebFunctions.OpenUrl(e.LinkText);
        }

        private void SetTitelInformation()
        {
            this.labelVersion.Text = this._Presenter.ProgrammNameVersionRelease;
        }

        public void SetRegistrationValues(ILmInfo licenseInfo)
        {
            // Label names don't match their rows. Row 0 shows the product name and version,
            // labelNull the license name, labelErrorCode activated yes/no, labelAktiviert the
            // name, labelEmail the company, and labelSeriennummer the serial.
            this.labelRegistrierungAiinverartbar.Text = this._Presenter.ProgrammNameVersionRelease;
            this.labelNull.Text = licenseInfo.LicenseName;
            this.labelEmail.Text = licenseInfo.Company;
            this.labelAktiviert.Text = licenseInfo.Name;
            this.labelSeriennummer.Text = licenseInfo.SerialNumber;
            this.labelErrorCode.Text = (!licenseInfo.IsActivated) ? Resources.RS_Nein : Resources.RS_Ja;
            this.labelWartung.Text = licenseInfo.MaintenanceMessage;
            // The serial copy button shows only for an activated license whose serial is non-empty
            // and not the literal compared here. The maintenance copy button also needs non-empty
            // maintenance text. In every other case both are hidden.
            if (licenseInfo.IsActivated && !string.IsNullOrEmpty(licenseInfo.SerialNumber) && !licenseInfo.SerialNumber.Equals("-++-++-"))
            {
                this.ButtonSerial.Visible = true;
                this.labelMaintenanceInfo.Visible = !string.IsNullOrEmpty(this.labelWartung.Text);
            }
            else
            {
                this.ButtonSerial.Visible = false;
                this.labelMaintenanceInfo.Visible = false;
            }

            // Network versions hide the change-registration button and the activated caption, and
            // blank the yes/no value written above. Other versions show both controls again, which
            // matters when this method is called a second time after activation.
            if (licenseInfo.IsNetworkVersion)
            {
                this.ButtonLmkInstalltion.Hide();
                this.labelLizenz.Visible = false;
                this.labelErrorCode.Text = "";
            }
            else
            {
                this.ButtonLmkInstalltion.Show();
                this.labelLizenz.Visible = true;
            }
        }

        private void SetAppIconAndCopyright()
        {
            this.Text = string.Format("{0} {1}", Resources.RS_InfoZu, this._Presenter.ProductName);
            ImageHelper.SetPictureBoxImage(this.pictureBox_Icon, this._Presenter.AppIcon);
            this.label1.Text = string.Format(Resources.RS_Copyright, DateTime.Today.Year);
            this.linkLabelExtern.Value = this._Presenter.CopyRightOtherModules;
            // The company image loads only when its file exists. Otherwise the picture box stays
            // empty but can still be clicked to open the company web address.
            if (System.IO.File.Exists(this._Presenter.ImageCompanyPath))
            {
                ImageHelper.SetPictureBoxImage(this.pictureBox_Company, new Bitmap(this._Presenter.ImageCompanyPath));
            }
            // The later steps fill the version label, address box, file list and system box.
            // Together they make up the non-registration content.
            SetTitelInformation();
            SetAddressOfLicenseOwner();
            InitListView();
            SetSystemInfo();
        }
        private void SetAddressOfLicenseOwner()
        {
            ICompany companyInfo = this._Presenter.CompanyInfo;

            // Lone "\r" characters in the company fields become Environment.NewLine, so multi-line
            // values show over several lines. Replace is called on each field, so a null field
            // throws. The empty entry puts a blank line between address and contact lines.
            string[] lines = new[]
            {
                companyInfo.Company.Replace("\r", Environment.NewLine),
                companyInfo.Address1.Replace("\r", Environment.NewLine),
                companyInfo.Address2.Replace("\r", Environment.NewLine),
                companyInfo.Address3.Replace("\r", Environment.NewLine),
                string.Empty,
                string.Format("{0} {1}", Resources.RS_Tel, companyInfo.Phone),
                string.Format("{0} {1}", Resources.RS_Fax, companyInfo.Fax),
                string.Format("{0} {1}", Resources.RS_Mail, companyInfo.Email),
                string.Format("{0} {1}", Resources.RS_Internet, companyInfo.Internet.Replace("\r", Environment.NewLine))
            };
            this.richTextBox1.Lines = lines;
        }
        private void SetSystemInfo()
        {
            // The leading empty entry leaves a blank first line. When this text is appended to the
            // mail body, it separates the file list from machine, user, OS and runtime version.
            string[] lines = new[]
            {
      string.Empty,
      string.Format("{0} {1}", Resources.RS_Computer, Environment.MachineName),
      string.Format("{0} {1}", Resources.RS_Benutzername, Environment.UserName),
      string.Format("{0} {1}", Resources.RS_Betriebssystem, Environment.OSVersion.VersionString),
      string.Format("{0} {1}", Resources.RS_DotnetFrameworkVersion, Environment.Version)
    };

            this.ProgrammInfo1.Lines = lines;
        }

        private void linkLabelShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebFunctions.OpenUrl(Resources.RS_OnlineshopUrl);
        }

        private void ButtonLmkInstalltion_Click(object sender, EventArgs e)
        {
            // After Activate, RegistrationInfo is read again and the registration tab is
            // refreshed, so the new state shows without reopening the dialog.
            this._Presenter.Activate();
            ILmInfo info = this._Presenter.RegistrationInfo;
            this.SetRegistrationValues(info);
        }

        private void FormInfo_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WebFunctions.OpenUrl(Resources.RS_DatenschutzerklaerungLink);
        }

        private void ButtonSerial_Click(object sender, EventArgs e)
        {
            // This button is only visible when the serial is non-empty, so SetText receives text.
            // Clipboard.SetText rejects null or empty strings.
            Clipboard.SetText(labelSeriennummer.Text);
        }

        private void labelMaintenanceInfo_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty maintenance text is ignored
            // here.
            if (String.IsNullOrEmpty(labelWartung.Text))
            {
                return;
            }

            Clipboard.SetText(labelWartung.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // components only holds toolTip1. The other controls are disposed through the form's
            // control tree in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Only three tab pages are added to Tabs, and the Programm, System,
        /// Registrierung order fixes the tab constants declared above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab infoKurz1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab systemInformationen1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabPageProgram = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutProgramInfo = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_Company = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabelExtern = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.labelVersion = new System.Windows.Forms.Label();
            this.tabPageSystem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.metroListView = new System.Windows.Forms.ListView();
            this.ProgrammInfo1 = new System.Windows.Forms.RichTextBox();
            this.ButtonSystemInfoSenden = new System.Windows.Forms.Button();
            this.tabPageRegistration = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelRegistration = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelLizenzvertrag = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelWartung = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelMaintenanceInfo = new System.Windows.Forms.Button();
            this.ButtonSerial = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ButtonLmkInstalltion = new System.Windows.Forms.Button();
            this.labelErrorCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelNull = new System.Windows.Forms.Label();
            this.labelRegistrierungAiinverartbar = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelAktiviert = new System.Windows.Forms.Label();
            this.labelProgrammName = new System.Windows.Forms.Label();
            this.labelLizenz = new System.Windows.Forms.Label();
            this.labelRegistriertFuer = new System.Windows.Forms.Label();
            this.labelFirma = new System.Windows.Forms.Label();
            this.labelSeriennummer = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Tabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPageGrid = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabPageProgram.SuspendLayout();
            this.tableLayoutProgramInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Company)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.tabPageSystem.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPageRegistration.SuspendLayout();
            this.tableLayoutPanelRegistration.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tabs)).BeginInit();
            this.Tabs.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageProgram
            // 
            this.tabPageProgram.Controls.Add(this.tableLayoutProgramInfo);
            this.tabPageProgram.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageProgram.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageProgram.Name = "tabPageProgram";
            this.tabPageProgram.Size = new System.Drawing.Size(611, 421);
            // 
            // tableLayoutProgramInfo
            // 
            this.tableLayoutProgramInfo.ColumnCount = 6;
            this.tableLayoutProgramInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutProgramInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgramInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutProgramInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgramInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutProgramInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutProgramInfo.Controls.Add(this.pictureBox_Company, 4, 0);
            this.tableLayoutProgramInfo.Controls.Add(this.richTextBox1, 1, 4);
            this.tableLayoutProgramInfo.Controls.Add(this.pictureBox_Icon, 1, 1);
            this.tableLayoutProgramInfo.Controls.Add(this.label1, 1, 5);
            this.tableLayoutProgramInfo.Controls.Add(this.linkLabelExtern, 1, 6);
            this.tableLayoutProgramInfo.Controls.Add(this.labelVersion, 2, 1);
            this.tableLayoutProgramInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgramInfo.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutProgramInfo.Name = "tableLayoutProgramInfo";
            this.tableLayoutProgramInfo.RowCount = 8;
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutProgramInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutProgramInfo.Size = new System.Drawing.Size(611, 421);
            this.tableLayoutProgramInfo.TabIndex = 0;
            // 
            // pictureBox_Company
            // 
            this.pictureBox_Company.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Company.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Company.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Company.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Company.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_Company.Location = new System.Drawing.Point(303, 3);
            this.pictureBox_Company.Name = "pictureBox_Company";
            this.tableLayoutProgramInfo.SetRowSpan(this.pictureBox_Company, 3);
            this.pictureBox_Company.Size = new System.Drawing.Size(283, 136);
            this.pictureBox_Company.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Company.TabIndex = 6;
            this.pictureBox_Company.TabStop = false;
            this.pictureBox_Company.Click += new System.EventHandler(this.Internet_LinkClicked);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutProgramInfo.SetColumnSpan(this.richTextBox1, 4);
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.richTextBox1.Location = new System.Drawing.Point(23, 151);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(563, 141);
            this.richTextBox1.TabIndex = 5;
            this.richTextBox1.Text = "";
            this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.linkLabelExtern_LinkClicked);
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Icon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Icon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_Icon.Location = new System.Drawing.Point(23, 19);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(34, 76);
            this.pictureBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Icon.TabIndex = 0;
            this.pictureBox_Icon.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.tableLayoutProgramInfo.SetColumnSpan(this.label1, 4);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(20, 316);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "©2024 Valenin Software GmbH, www.bravomex.com";
            // 
            // linkLabelExtern
            // 
            this.linkLabelExtern.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tableLayoutProgramInfo.SetColumnSpan(this.linkLabelExtern, 4);
            this.linkLabelExtern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkLabelExtern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabelExtern.Location = new System.Drawing.Point(20, 341);
            this.linkLabelExtern.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.linkLabelExtern.Name = "linkLabelExtern";
            this.linkLabelExtern.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.linkLabelExtern.Size = new System.Drawing.Size(566, 61);
            this.linkLabelExtern.TabIndex = 7;
            this.linkLabelExtern.TabStop = true;
            this.linkLabelExtern.Value = "";
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVersion.AutoSize = true;
            this.tableLayoutProgramInfo.SetColumnSpan(this.labelVersion, 2);
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVersion.Location = new System.Drawing.Point(60, 50);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(107, 16);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "Version:";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.tableLayoutPanel3);
            this.tabPageSystem.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageSystem.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Size = new System.Drawing.Size(611, 421);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.Controls.Add(this.metroListView, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.ProgrammInfo1, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.ButtonSystemInfoSenden, 2, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(611, 421);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // metroListView
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.metroListView, 2);
            this.metroListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroListView.HideSelection = false;
            this.metroListView.Location = new System.Drawing.Point(13, 13);
            this.metroListView.Name = "metroListView";
            this.metroListView.Size = new System.Drawing.Size(585, 315);
            this.metroListView.TabIndex = 2;
            this.metroListView.UseCompatibleStateImageBehavior = false;
            // 
            // ProgrammInfo1
            // 
            this.ProgrammInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgrammInfo1.Location = new System.Drawing.Point(13, 334);
            this.ProgrammInfo1.Name = "ProgrammInfo1";
            this.ProgrammInfo1.Size = new System.Drawing.Size(405, 74);
            this.ProgrammInfo1.TabIndex = 3;
            this.ProgrammInfo1.Text = "";
            // 
            // ButtonSystemInfoSenden
            // 
            this.ButtonSystemInfoSenden.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ButtonSystemInfoSenden.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonSystemInfoSenden.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonSystemInfoSenden.Location = new System.Drawing.Point(424, 383);
            this.ButtonSystemInfoSenden.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ButtonSystemInfoSenden.Name = "ButtonSystemInfoSenden";
            this.ButtonSystemInfoSenden.Size = new System.Drawing.Size(177, 25);
            this.ButtonSystemInfoSenden.TabIndex = 4;
            this.ButtonSystemInfoSenden.Text = "Systeminfo Senden";
            this.ButtonSystemInfoSenden.UseVisualStyleBackColor = true;
            this.ButtonSystemInfoSenden.Click += new System.EventHandler(this.SendSystemInformation);
            // 
            // tabPageRegistration
            // 
            this.tabPageRegistration.Controls.Add(this.tableLayoutPanelRegistration);
            this.tabPageRegistration.Location = new System.Drawing.Point(1, 22);
            this.tabPageRegistration.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageRegistration.Name = "tabPageRegistration";
            this.tabPageRegistration.Size = new System.Drawing.Size(611, 421);
            // 
            // tableLayoutPanelRegistration
            // 
            this.tableLayoutPanelRegistration.ColumnCount = 4;
            this.tableLayoutPanelRegistration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelRegistration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanelRegistration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRegistration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelRegistration.Controls.Add(this.panel1, 1, 4);
            this.tableLayoutPanelRegistration.Controls.Add(this.tableLayoutPanel6, 1, 2);
            this.tableLayoutPanelRegistration.Controls.Add(this.panel2, 1, 5);
            this.tableLayoutPanelRegistration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRegistration.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRegistration.Name = "tableLayoutPanelRegistration";
            this.tableLayoutPanelRegistration.RowCount = 6;
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRegistration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRegistration.Size = new System.Drawing.Size(611, 421);
            this.tableLayoutPanelRegistration.TabIndex = 6;
            // 
            // panel1
            // 
            this.tableLayoutPanelRegistration.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.linkLabelLizenzvertrag);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 260);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(591, 30);
            this.panel1.TabIndex = 12;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(316, 8);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(130, 13);
            this.linkLabel2.TabIndex = 12;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Datenschutzerklärung";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabelLizenzvertrag
            // 
            this.linkLabelLizenzvertrag.AutoSize = true;
            this.linkLabelLizenzvertrag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabelLizenzvertrag.Location = new System.Drawing.Point(163, 8);
            this.linkLabelLizenzvertrag.Name = "linkLabelLizenzvertrag";
            this.linkLabelLizenzvertrag.Size = new System.Drawing.Size(72, 13);
            this.linkLabelLizenzvertrag.TabIndex = 9;
            this.linkLabelLizenzvertrag.TabStop = true;
            this.linkLabelLizenzvertrag.Text = "Lizenzvertrag";
            this.linkLabelLizenzvertrag.Click += new System.EventHandler(this.linkLabelShowDoc_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabel1.Location = new System.Drawing.Point(7, 8);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(60, 13);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Onlineshop";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelShop_LinkClicked);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanelRegistration.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.labelMaintenanceInfo, 1, 6);
            this.tableLayoutPanel6.Controls.Add(this.labelWartung, 2, 6);
            this.tableLayoutPanel6.Controls.Add(this.labelSeriennummer, 2, 5);
            this.tableLayoutPanel6.Controls.Add(this.labelEmail, 2, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelAktiviert, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelErrorCode, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.labelNull, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelRegistrierungAiinverartbar, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.label3, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.labelFirma, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelRegistriertFuer, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelLizenz, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelProgrammName, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label4, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.ButtonLmkInstalltion, 0, 8);
            this.tableLayoutPanel6.Controls.Add(this.ButtonSerial, 1, 5);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(10, 30);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 10;
            this.tableLayoutPanelRegistration.SetRowSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(591, 230);
            this.tableLayoutPanel6.TabIndex = 15;
            // 
            // labelWartung
            // 
            this.labelWartung.AutoSize = true;
            this.labelWartung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWartung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWartung.Location = new System.Drawing.Point(187, 144);
            this.labelWartung.Name = "labelWartung";
            this.labelWartung.Size = new System.Drawing.Size(401, 24);
            this.labelWartung.TabIndex = 15;
            this.labelWartung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(3, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "Seriennummer";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMaintenanceInfo
            // 
            this.labelMaintenanceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMaintenanceInfo.Location = new System.Drawing.Point(160, 144);
            this.labelMaintenanceInfo.Margin = new System.Windows.Forms.Padding(0);
            this.labelMaintenanceInfo.Name = "labelMaintenanceInfo";
            this.labelMaintenanceInfo.Size = new System.Drawing.Size(24, 24);
            this.labelMaintenanceInfo.TabIndex = 17;
            this.labelMaintenanceInfo.UseVisualStyleBackColor = true;
            this.labelMaintenanceInfo.Click += new System.EventHandler(this.labelMaintenanceInfo_Click);
            // 
            // ButtonSerial
            // 
            this.ButtonSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonSerial.Location = new System.Drawing.Point(160, 120);
            this.ButtonSerial.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonSerial.Name = "ButtonSerial";
            this.ButtonSerial.Size = new System.Drawing.Size(24, 24);
            this.ButtonSerial.TabIndex = 16;
            this.ButtonSerial.UseVisualStyleBackColor = true;
            this.ButtonSerial.Click += new System.EventHandler(this.ButtonSerial_Click);
            // 
            // panel2
            // 
            this.tableLayoutPanelRegistration.SetColumnSpan(this.panel2, 2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(13, 293);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(585, 125);
            this.panel2.TabIndex = 16;
            // 
            // ButtonLmkInstalltion
            // 
            this.ButtonLmkInstalltion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonLmkInstalltion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonLmkInstalltion.Location = new System.Drawing.Point(3, 181);
            this.ButtonLmkInstalltion.Name = "ButtonLmkInstalltion";
            this.ButtonLmkInstalltion.Size = new System.Drawing.Size(120, 24);
            this.ButtonLmkInstalltion.TabIndex = 7;
            this.ButtonLmkInstalltion.Text = "Registrierung ändern";
            this.ButtonLmkInstalltion.UseVisualStyleBackColor = true;
            this.ButtonLmkInstalltion.Click += new System.EventHandler(this.ButtonLmkInstalltion_Click);
            // 
            // labelErrorCode
            // 
            this.labelErrorCode.AutoSize = true;
            this.labelErrorCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelErrorCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelErrorCode.Location = new System.Drawing.Point(187, 48);
            this.labelErrorCode.Name = "labelErrorCode";
            this.labelErrorCode.Size = new System.Drawing.Size(401, 24);
            this.labelErrorCode.TabIndex = 9;
            this.labelErrorCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "Lizenz:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNull
            // 
            this.labelNull.AutoSize = true;
            this.labelNull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNull.Location = new System.Drawing.Point(187, 24);
            this.labelNull.Name = "labelNull";
            this.labelNull.Size = new System.Drawing.Size(401, 24);
            this.labelNull.TabIndex = 8;
            this.labelNull.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRegistrierungAiinverartbar
            // 
            this.labelRegistrierungAiinverartbar.AutoSize = true;
            this.labelRegistrierungAiinverartbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRegistrierungAiinverartbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRegistrierungAiinverartbar.Location = new System.Drawing.Point(187, 0);
            this.labelRegistrierungAiinverartbar.Name = "labelRegistrierungAiinverartbar";
            this.labelRegistrierungAiinverartbar.Size = new System.Drawing.Size(401, 24);
            this.labelRegistrierungAiinverartbar.TabIndex = 7;
            this.labelRegistrierungAiinverartbar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEmail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEmail.Location = new System.Drawing.Point(187, 96);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(401, 24);
            this.labelEmail.TabIndex = 11;
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAktiviert
            // 
            this.labelAktiviert.AutoSize = true;
            this.labelAktiviert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAktiviert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAktiviert.Location = new System.Drawing.Point(187, 72);
            this.labelAktiviert.Name = "labelAktiviert";
            this.labelAktiviert.Size = new System.Drawing.Size(401, 24);
            this.labelAktiviert.TabIndex = 10;
            this.labelAktiviert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelProgrammName
            // 
            this.labelProgrammName.AutoSize = true;
            this.labelProgrammName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelProgrammName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelProgrammName.Location = new System.Drawing.Point(3, 0);
            this.labelProgrammName.Name = "labelProgrammName";
            this.labelProgrammName.Size = new System.Drawing.Size(154, 24);
            this.labelProgrammName.TabIndex = 0;
            this.labelProgrammName.Text = "Programm Name:";
            this.labelProgrammName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLizenz
            // 
            this.labelLizenz.AutoSize = true;
            this.labelLizenz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLizenz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLizenz.Location = new System.Drawing.Point(3, 48);
            this.labelLizenz.Name = "labelLizenz";
            this.labelLizenz.Size = new System.Drawing.Size(154, 24);
            this.labelLizenz.TabIndex = 2;
            this.labelLizenz.Text = "Aktiviert:";
            this.labelLizenz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRegistriertFuer
            // 
            this.labelRegistriertFuer.AutoSize = true;
            this.labelRegistriertFuer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRegistriertFuer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRegistriertFuer.Location = new System.Drawing.Point(3, 72);
            this.labelRegistriertFuer.Name = "labelRegistriertFuer";
            this.labelRegistriertFuer.Size = new System.Drawing.Size(154, 24);
            this.labelRegistriertFuer.TabIndex = 3;
            this.labelRegistriertFuer.Text = "Registriert für:";
            this.labelRegistriertFuer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFirma
            // 
            this.labelFirma.AutoSize = true;
            this.labelFirma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFirma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFirma.Location = new System.Drawing.Point(3, 96);
            this.labelFirma.Name = "labelFirma";
            this.labelFirma.Size = new System.Drawing.Size(154, 24);
            this.labelFirma.TabIndex = 4;
            this.labelFirma.Text = "Firma:";
            this.labelFirma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSeriennummer
            // 
            this.labelSeriennummer.AutoSize = true;
            this.labelSeriennummer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeriennummer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSeriennummer.Location = new System.Drawing.Point(187, 120);
            this.labelSeriennummer.Name = "labelSeriennummer";
            this.labelSeriennummer.Size = new System.Drawing.Size(401, 24);
            this.labelSeriennummer.TabIndex = 12;
            this.labelSeriennummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(3, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 24);
            this.label4.TabIndex = 13;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.Tabs, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(621, 487);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Tabs
            // 
            this.Tabs.Controls.Add(this.ultraTabSharedControlsPageGrid);
            this.Tabs.Controls.Add(this.tabPageProgram);
            this.Tabs.Controls.Add(this.tabPageSystem);
            this.Tabs.Controls.Add(this.tabPageRegistration);
            this.Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tabs.Location = new System.Drawing.Point(4, 4);
            this.Tabs.Margin = new System.Windows.Forms.Padding(4);
            this.Tabs.Name = "Tabs";
            this.Tabs.SharedControlsPage = this.ultraTabSharedControlsPageGrid;
            this.Tabs.Size = new System.Drawing.Size(613, 444);
            this.Tabs.TabIndex = 0;
            infoKurz1.TabPage = this.tabPageProgram;
            infoKurz1.Text = "Programm";
            systemInformationen1.TabPage = this.tabPageSystem;
            systemInformationen1.Text = "System";
            ultraTab1.TabPage = this.tabPageRegistration;
            ultraTab1.Text = "Registrierung";
            this.Tabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            infoKurz1,
            systemInformationen1,
            ultraTab1});
            this.Tabs.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPageGrid
            // 
            this.ultraTabSharedControlsPageGrid.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPageGrid.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPageGrid.Name = "ultraTabSharedControlsPageGrid";
            this.ultraTabSharedControlsPageGrid.Size = new System.Drawing.Size(611, 421);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ButtonCancel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 452);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(621, 35);
            this.panel3.TabIndex = 1;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonCancel.Location = new System.Drawing.Point(270, 3);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 25);
            this.ButtonCancel.TabIndex = 0;
            this.ButtonCancel.Text = "Abbrechen";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ButtonOk.Location = new System.Drawing.Point(256, 3);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(80, 25);
            this.ButtonOk.TabIndex = 4;
            this.ButtonOk.Text = "Abbrechen";
            this.ButtonOk.UseVisualStyleBackColor = true;
            // 
            // FormInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(621, 487);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Info";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormInfo_HelpRequested);
            this.tabPageProgram.ResumeLayout(false);
            this.tableLayoutProgramInfo.ResumeLayout(false);
            this.tableLayoutProgramInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Company)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.tabPageSystem.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tabPageRegistration.ResumeLayout(false);
            this.tableLayoutPanelRegistration.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Tabs)).EndInit();
            this.Tabs.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
