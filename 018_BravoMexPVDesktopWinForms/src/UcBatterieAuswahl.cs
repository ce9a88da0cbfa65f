/*
 * Lets the user pick batteries, set an autonomy time and a design period, and search battery and
 * inverter wirings for a given inverter setup. The constructor builds the controls, fills the
 * period combo and binds it and the autonomy editor to the model, then loads the saved battery
 * selection from the database into _batteryList. The select button opens a modal product picker
 * and reloads that list afterwards. The search button passes the editor value, the combo index,
 * the battery list and InverterConfig to the controller and hands the returned configurations to
 * the embedded cluster list. The host must set CloseDialog, which the cluster list triggers, and
 * can set FoundElements, which runs after a search that returns without an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using QuareTix.PV.Main.Cluster;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;

namespace BravoMex.PV.Desktop.WinForms;

public class UcBatterieAuswahl : UserControl
{
	/// <summary>
	/// The inverter setup sent to the controller on every search; its first cluster also sets the
	/// voltage range of the battery picker. It is public and mutable, so a later change affects
	/// searches and the picker but not the list entry set in InitSearchControl.
	/// </summary>
	public List<Cluster> InverterConfig;

	private readonly ucClusterList _ucClusterList;

	private readonly ClusterConfigurationModel _model;

	private readonly IClustersPresenter _presenter;

	/// <summary>
	/// Replaced as a whole by initDb on construction and after each picker close; while it is
	/// empty, a search returns early without calling the controller.
	/// </summary>
	private List<ProductsBattery> _batteryList;

	private IBatteryInvConfigurationController _controler;

	private List<Guid> _allBatteryId;

	/// <summary>
	/// Null until the first search, then the last search result, which is reset to empty at the
	/// start of each search.
	/// </summary>
	private List<List<Cluster>> _configList;

	private Action _closeDialog;

	private Action _foundElements;

	private IContainer components;

	private TableLayoutPanel tableLayoutPanel1;

	private Label label2;

	private Label label1;

	private Label label3;

	private ComboBox comboBoxAuslegungszeitraum;

	private UltraNumericEditor ultraNumericEditorBackupzeit;

	private Button buttonSearch;

	private Label label4;

	private Button buttonSelectBatterie;

	private Label label6;

	private Panel panel1;

	private Panel panel2;

	private Label label8;

	public Action CloseDialog
	{
		get
		{
			return _closeDialog;
		}
		set
		{
			_closeDialog = value;
		}
	}

	/// <summary>
	/// True only after a search that returned at least one configuration; false before any search,
	/// while _configList is still null.
	/// </summary>
	public bool ConfigSelected
	{
		get
		{
			if (_configList != null)
			{
				return _configList.Count > 0;
			}
			return false;
		}
	}

	public IBatteryInvConfigurationController Controler
	{
		set
		{
			_controler = value;
		}
	}

	public Action FoundElements
	{
		get
		{
			return _foundElements;
		}
		set
		{
			_foundElements = value;
		}
	}

	public List<Cluster> SelectedConfig => _ucClusterList.SelItem;

	public UcBatterieAuswahl(IBatteryInvConfigurationController c, List<Cluster> inverterConfig, ClusterConfigurationModel ClusterModel)
	{
		// The list is created before InitializeComponent, and InitSearchControl runs only after
		// _model, InverterConfig and the designer controls exist, because it binds to the model
		// and fills the list. initDb comes after InitializeComponent because it writes label3.
		_ucClusterList = new ucClusterList();
		_controler = c;
		InverterConfig = inverterConfig;
		_presenter = _presenter;
		_model = ClusterModel;
		InitializeComponent();
		GuiConfig.Instance.ConfigureControls(this);
		buttonSearch.Image = Images.batterie;
		Tag = "";
		panel1.Controls.Add(_ucClusterList);
		_ucClusterList.Dock = DockStyle.Fill;
		// The list's own close request is forwarded to CloseDialog, which must be set before that
		// happens.
		_ucClusterList.CloseDialog = CloseBatAuswahl;
		InitSearchControl();
		initDb();
		_ucClusterList.Text = Resources.RS_ErmittelnSieDiePassendenBatterienDurchKlickenAufLtLt;
		_ucClusterList.BatteryVisible = true;
		InitLanguage();
	}

	private void InitLanguage()
	{
		buttonSearch.Text = Resources.RS_SucheStarten;
		buttonSelectBatterie.Text = Resources.RS_Auswahl;
		label2.Text = Resources.RS_Auslegungszeitraum;
		label4.Text = Resources.RS_Autonomiezeit;
		label6.Text = Resources.RS_Batterie;
		label1.Text = Resources.RS_Tage;
		label8.Text = "1. " + Resources.RS_BatterieAuswaehlen;
	}

	private void callBatterieAuwsahl(object sender, EventArgs e)
	{
		// Reset first so ConfigSelected reports false while a search runs and after one that
		// returns early.
		_configList = new List<List<Cluster>>();
		// The search button stays disabled during the controller call so it cannot start again;
		// every path below re-enables it.
		buttonSearch.Enabled = false;
		// Without selected batteries the controller is not called and the list keeps its earlier
		// content.
		if (_batteryList.Count == 0)
		{
			_ucClusterList.Text = Resources.RS_EsWurdeNochKeineBatterieAusgewaehlt;
			buttonSearch.Enabled = true;
			return;
		}
		try
		{
			// SelectedIndex goes to the controller as the design period: 0 is the year, 1 the
			// worst month, and 2 onward the months in Date.Months order, as the combo is filled in
			// InitSearchControl. Reordering those items changes what the controller receives.
			_configList = _controler.GetVerschaltung((double)ultraNumericEditorBackupzeit.Value, comboBoxAuslegungszeitraum.SelectedIndex, _batteryList, InverterConfig, out var _);
			// The result goes to the list before FoundElements runs, so the callback already sees
			// the new entries; the controller's out value is discarded.
			_ucClusterList.ClusterList = _configList;
			if (FoundElements != null)
			{
				FoundElements();
			}
		}
		catch (Exception)
		{
			_ucClusterList.Text = Resources.RS_KeineBatterieWRVerschaltung;
		}
		// Runs after the catch too, so a failed search whose list is still empty ends up showing
		// the autonomy-too-high text in place of the wiring error.
		if (_configList.Count == 0)
		{
			_ucClusterList.Text = Resources.RS_DieEingegebeneAutonomiezeitIstZuHoch;
		}
		buttonSearch.Enabled = true;
	}

	private void CloseBatAuswahl()
	{
		CloseDialog();
	}

	/// <summary>
	/// The period items are added before the SelectedIndex binding, so the stored index has an item
	/// to select.
	/// </summary>
	private void InitSearchControl()
	{
		comboBoxAuslegungszeitraum.Items.Add(Resources.RS_Jahr);
		comboBoxAuslegungszeitraum.Items.Add(Resources.RS_SchlechtesterMonat);
		foreach (string month in Date.Months)
		{
			comboBoxAuslegungszeitraum.Items.Add(month);
		}
		// The bindings push the model's stored autonomy time and design period into the controls,
		// so these values survive reopening the panel.
		ultraNumericEditorBackupzeit.DataBindings.Add("Value", _model.Data.SollAutonomieZeit, "Value");
		comboBoxAuslegungszeitraum.DataBindings.Add("SelectedIndex", _model.Data.Auslegungsfenster, "Value");
		// The model's limits replace the designer's 0.5 to 100 range; ValidationError then clamps
		// entries to the maximum.
		ultraNumericEditorBackupzeit.MaxValue = _model.Data.SollAutonomieZeit.Max.RoundToDouble();
		ultraNumericEditorBackupzeit.MinValue = _model.Data.SollAutonomieZeit.Min.RoundToDouble();
		ultraNumericEditorBackupzeit.MaskInput = "nnnnnnnnnnnn";
		ultraNumericEditorBackupzeit.PromptChar = ' ';
		// Until a search runs, the list shows the inverter setup passed in as its only option.
		_ucClusterList.ClusterList = new List<List<Cluster>> { InverterConfig };
	}

	private void initDb()
	{
		// Batteries come from the ids last saved in the ini settings; deleted products are
		// excluded, so the count can be lower than the saved ids.
		_batteryList = ReadBatteryConfiguration(ProgramManagement.Ini.Verschaltung.Batterie.LastSelectedBatteries.Select((LastSelectedProduct x) => x.Id).ToList()).ToList();
		_allBatteryId = new List<Guid>();
		_allBatteryId.AddRange(_batteryList.Select((ProductsBattery b) => b.Id).Distinct());
		// For example, a count of 1 gives "1" with the singular text and 3 gives "3" with the
		// plural text; 0 also takes the plural.
		int count = _batteryList.Count;
		label3.Text = $"{count} {((count == 1) ? Resources.RS_Batterie : Resources.RS_Batterien)}";
	}

	/// <summary>
	/// Loads the latest version of each product for the user ids in the ini settings, with version
	/// data included and deleted entries left out. No ordering is requested, so the list order is
	/// whatever the database call returns.
	/// </summary>
	private IEnumerable<ProductsBattery> ReadBatteryConfiguration(List<Guid> ids)
	{
		List<ProductsBattery> enumerable = new List<ProductsBattery>();
		// Null or empty ids skip the database and give an empty list.
		if (ids != null && ids.Count > 0)
		{
			enumerable = Controller.GetDbEntriesInLatestVersion<ProductsBattery>(ProgramManagement.Ini.Db.Users.Ids, ids, DatabaseAccessFlags.IncludeFlags.IncludeVersion, DatabaseAccessFlags.ExcludeFlags.ExcludeDeleted, DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags.None);
		}
		return enumerable;
	}

	private void onOpenBateriefenster(object sender, EventArgs e)
	{
		// The battery picker is filtered by the first cluster's inverter battery voltage range;
		// with no cluster nothing opens.
		Cluster cluster = InverterConfig.FirstOrDefault();
		if (cluster == null)
		{
			return;
		}
		DbProductListWindowModel model = new DbProductListWindowModel(cluster.WRType.Batt_MinInputVoltage, cluster.WRType.Batt_MaxInputVoltage);
		// The picker view comes from the messenger's view provider, along with this control's
		// window handle, and is shown modally, so initDb below runs only after it closes.
		MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, model, base.Handle)).ShowDialog();
		// Reread after the modal picker closes, because the picker updates the saved selection
		// rather than returning it.
		initDb();
	}

	private void ultraNumericEditorBackupzeit_ValidationError(object sender, ValidationErrorEventArgs e)
	{
		// Any rejected entry, including one below the minimum, is replaced with the maximum.
		ultraNumericEditorBackupzeit.Value = ultraNumericEditorBackupzeit.MaxValue;
	}

	/// <summary>
	/// components holds designer-created non-visual parts. Child controls, including the cluster
	/// list added to panel1, are disposed by base.Dispose through the Controls collection.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The German texts and the 0.5 to 100 range set here are overwritten by InitLanguage and
	/// InitSearchControl. The top row is a fixed 155 pixels for the inputs, and the second row
	/// fills the rest with panel1, which hosts the cluster list.
	/// </summary>
	private void InitializeComponent()
	{
		tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		panel2 = new System.Windows.Forms.Panel();
		label8 = new System.Windows.Forms.Label();
		label1 = new System.Windows.Forms.Label();
		label6 = new System.Windows.Forms.Label();
		ultraNumericEditorBackupzeit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
		label3 = new System.Windows.Forms.Label();
		buttonSearch = new System.Windows.Forms.Button();
		buttonSelectBatterie = new System.Windows.Forms.Button();
		comboBoxAuslegungszeitraum = new System.Windows.Forms.ComboBox();
		label2 = new System.Windows.Forms.Label();
		label4 = new System.Windows.Forms.Label();
		panel1 = new System.Windows.Forms.Panel();
		tableLayoutPanel1.SuspendLayout();
		panel2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)ultraNumericEditorBackupzeit).BeginInit();
		SuspendLayout();
		tableLayoutPanel1.ColumnCount = 1;
		tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		tableLayoutPanel1.Controls.Add(panel2, 0, 0);
		tableLayoutPanel1.Controls.Add(panel1, 0, 1);
		tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		tableLayoutPanel1.RowCount = 2;
		tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 155f));
		tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
		tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		tableLayoutPanel1.Size = new System.Drawing.Size(764, 509);
		tableLayoutPanel1.TabIndex = 1;
		panel2.Controls.Add(label8);
		panel2.Controls.Add(label1);
		panel2.Controls.Add(label6);
		panel2.Controls.Add(ultraNumericEditorBackupzeit);
		panel2.Controls.Add(label3);
		panel2.Controls.Add(buttonSearch);
		panel2.Controls.Add(buttonSelectBatterie);
		panel2.Controls.Add(comboBoxAuslegungszeitraum);
		panel2.Controls.Add(label2);
		panel2.Controls.Add(label4);
		panel2.Dock = System.Windows.Forms.DockStyle.Fill;
		panel2.Location = new System.Drawing.Point(3, 3);
		panel2.Name = "panel2";
		panel2.Size = new System.Drawing.Size(758, 149);
		panel2.TabIndex = 5;
		label8.AutoSize = true;
		label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label8.Location = new System.Drawing.Point(9, 9);
		label8.Name = "label8";
		label8.Size = new System.Drawing.Size(109, 13);
		label8.TabIndex = 20;
		label8.Text = "1. Batterie auswählen";
		label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label1.Location = new System.Drawing.Point(303, 60);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(35, 13);
		label1.TabIndex = 0;
		label1.Text = "Tage";
		label6.AutoSize = true;
		label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label6.Location = new System.Drawing.Point(9, 90);
		label6.Name = "label6";
		label6.Size = new System.Drawing.Size(43, 13);
		label6.TabIndex = 8;
		label6.Text = "Batterie";
		ultraNumericEditorBackupzeit.Location = new System.Drawing.Point(197, 56);
		ultraNumericEditorBackupzeit.MaskInput = "nnnnnnnnnnnn";
		ultraNumericEditorBackupzeit.MaxValue = 100.0;
		ultraNumericEditorBackupzeit.MinValue = 0.5;
		ultraNumericEditorBackupzeit.Name = "ultraNumericEditorBackupzeit";
		ultraNumericEditorBackupzeit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
		ultraNumericEditorBackupzeit.PromptChar = ' ';
		ultraNumericEditorBackupzeit.Size = new System.Drawing.Size(100, 21);
		ultraNumericEditorBackupzeit.TabIndex = 2;
		ultraNumericEditorBackupzeit.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(ultraNumericEditorBackupzeit_ValidationError);
		label3.AutoSize = true;
		label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
		label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label3.Location = new System.Drawing.Point(303, 90);
		label3.Name = "labelAnzahlBatterien";
		label3.Size = new System.Drawing.Size(58, 13);
		label3.TabIndex = 19;
		label3.Text = "labelCount";
		buttonSearch.Image = Images.batterie;
		buttonSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		buttonSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		buttonSearch.Location = new System.Drawing.Point(197, 116);
		buttonSearch.Name = "buttonSearch";
		buttonSearch.Size = new System.Drawing.Size(100, 25);
		buttonSearch.TabIndex = 3;
		buttonSearch.Text = "Suche starten";
		buttonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		buttonSearch.UseVisualStyleBackColor = true;
		buttonSearch.Click += new System.EventHandler(callBatterieAuwsahl);
		buttonSelectBatterie.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		buttonSelectBatterie.Location = new System.Drawing.Point(197, 84);
		buttonSelectBatterie.Name = "buttonSelectBatterie";
		buttonSelectBatterie.Size = new System.Drawing.Size(100, 25);
		buttonSelectBatterie.TabIndex = 1;
		buttonSelectBatterie.Text = "Auswahl";
		buttonSelectBatterie.UseVisualStyleBackColor = true;
		buttonSelectBatterie.Click += new System.EventHandler(onOpenBateriefenster);
		comboBoxAuslegungszeitraum.FormattingEnabled = true;
		comboBoxAuslegungszeitraum.Location = new System.Drawing.Point(197, 27);
		comboBoxAuslegungszeitraum.Name = "comboBoxAuslegungszeitraum";
		comboBoxAuslegungszeitraum.Size = new System.Drawing.Size(100, 21);
		comboBoxAuslegungszeitraum.TabIndex = 4;
		label2.AutoSize = true;
		label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label2.Location = new System.Drawing.Point(9, 30);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(101, 13);
		label2.TabIndex = 18;
		label2.Text = "Auslegungszeitraum";
		label4.AutoSize = true;
		label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		label4.Location = new System.Drawing.Point(9, 60);
		label4.Name = "label4";
		label4.Size = new System.Drawing.Size(73, 13);
		label4.TabIndex = 12;
		label4.Text = "Autonomiezeit";
		panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		panel1.Location = new System.Drawing.Point(3, 158);
		panel1.Name = "panel1";
		panel1.Size = new System.Drawing.Size(758, 348);
		panel1.TabIndex = 7;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(tableLayoutPanel1);
		base.Name = "UcBatterieAuswahl";
		base.Size = new System.Drawing.Size(764, 509);
		tableLayoutPanel1.ResumeLayout(false);
		panel2.ResumeLayout(false);
		panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)ultraNumericEditorBackupzeit).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// The host forwards key presses here because this control handles none itself; the cluster
	/// list decides what they do.
	/// </summary>
	public void VerschaltungsAuswahlKeyUp(KeyEventArgs e)
	{
		_ucClusterList.VerschaltungsAuswahlKeyUp(e);
	}
}
