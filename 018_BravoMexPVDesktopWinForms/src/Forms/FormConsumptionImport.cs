/*
 * Dialog that loads a consumption profile from a text file and imports it through a consumption
 * import view model. ViewModel must be set before Initialize, which fills the name, the comment
 * and the combo boxes from it. Each combo box change writes its index back to the view model, and
 * interval or day count changes refresh the shown value count. Choosing a file stores its path and
 * fills an empty name, and OK is enabled only when the file exists and a name is set. OK runs the
 * view model's import command and closes the dialog only if no error messages were collected; the
 * help button and F1 run the help command.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.GUI;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
	/// <summary>
	/// Holds no import state of its own: every handler reads or writes ViewModel, so a null view
	/// model fails on the first event.
	/// </summary>
	public class FormConsumptionImport : System.Windows.Forms.Form,QuareTix.PV.Contracts.IDbEditView<QuareTix.PV.Main.Consumption.ConsumptionImportViewModel>
	{

		//Diese Methode wurde vom Form Designer zur Unterstützung des Designers benötigt.
		//Sie kann mit dem Code-Editor nachgeändert werden.
		#region Initialize
		System.ComponentModel.IContainer components;
		System.Windows.Forms.Panel panel_bottom;
		System.Windows.Forms.Button b_cancel;
		System.Windows.Forms.Button b_ok;
		System.Windows.Forms.TableLayoutPanel tab_fixed;
		System.Windows.Forms.Label lab_Intervall;
		System.Windows.Forms.Label lab_NumberOfEntries;
        System.Windows.Forms.Label lab_NumberOfDays;
        /// <summary>
        /// Limited to 255 characters; its text reaches the view model only on Leave or when a
        /// chosen file fills it.
        /// </summary>
        Infragistics.Win.UltraWinEditors.UltraTextEditor te_Name;
		System.Windows.Forms.Label lab_Name;
		/// <summary>
		/// Multiline, limited to 1024 characters; copied to Description when a file is chosen and
		/// again on OK.
		/// </summary>
		Infragistics.Win.UltraWinEditors.UltraTextEditor te_Comment;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Label lab_Comment;
		System.Windows.Forms.Label lab_ConsumptionUnit;
		System.Windows.Forms.Label lab_NumberFormat;
		System.Windows.Forms.Label lab_File;
		/// <summary>
		/// Shows "-" until a file is chosen, then only the file name without its folder.
		/// </summary>
		System.Windows.Forms.Label l_FileName;
		System.Windows.Forms.ComboBox cb_Intervall;
		System.Windows.Forms.ComboBox cb_NumberOfDays;
		System.Windows.Forms.ComboBox cb_Unit;
		System.Windows.Forms.ComboBox cb_NumberFormat;
		/// <summary>
		/// Shows the view model's value count.
		/// </summary>
		System.Windows.Forms.Label l_released_values;
		System.Windows.Forms.Button b_SelectDataFile;
		System.Windows.Forms.Label lab_IntervalUnit;
		System.Windows.Forms.Button b_help;
		System.Windows.Forms.Label lab_TableFormat;
		System.Windows.Forms.ComboBox cb_TableFormat;
		System.Windows.Forms.Label lab_ListSeperator;
		/// <summary>
		/// Visible only while the table format index is 1.
		/// </summary>
		System.Windows.Forms.ComboBox cb_ListCharacter;
		
		/// <summary>
		/// InitializeTexts must follow InitializeComponent because it writes to the controls
		/// created there; GuiConfig runs last, on the fully built and labelled form.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		public FormConsumptionImport()
		{
			//Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			InitializeTexts();
						
			//Füge alle Initialisierungen nach dem InitializeComponent()-Aufruf hinzu
			QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
		}

		/// <summary>
		/// Replaces the designer's German default texts with resource strings; lab_IntervalUnit,
		/// l_FileName and l_released_values are not set here.
		/// </summary>
		void InitializeTexts()
		{
			this.Text = Resources.RS_LastprofilLadenUndImportieren;
			b_ok.Text = Resources.RS_OK;
			b_cancel.Text = Resources.RS_Schliessen;
			lab_Comment.Text = Resources.RS_Kommentar;
			lab_NumberOfDays.Text = Resources.RS_AnzahlTage;
			lab_NumberOfEntries.Text = Resources.RS_AnzahlWerte;
			lab_Name.Text = Resources.RS_Name;
			lab_ConsumptionUnit.Text = Resources.RS_EinheitDerWerte;
			lab_NumberFormat.Text = Resources.RS_ZahlenformatDatei;
			lab_File.Text = Resources.RS_Datei;
			lab_TableFormat.Text = Resources.RS_TabellenformatDatei;
			lab_ListSeperator.Text = Resources.RS_TrennzeichenEinesTages;
			lab_Intervall.Text = Resources.RS_Zeitintervall;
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
		/// German comments:
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode kann mit dem Code-Editor geändert werden.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		void InitializeComponent()
		{
			this.panel_bottom = new System.Windows.Forms.Panel();
			this.b_help = new System.Windows.Forms.Button();
			this.b_cancel = new System.Windows.Forms.Button();
			this.b_ok = new System.Windows.Forms.Button();
			this.tab_fixed = new System.Windows.Forms.TableLayoutPanel();
			this.cb_Intervall = new System.Windows.Forms.ComboBox();
			this.te_Comment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.te_Name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lab_Name = new System.Windows.Forms.Label();
			this.lab_Intervall = new System.Windows.Forms.Label();
			this.lab_NumberOfDays = new System.Windows.Forms.Label();
			this.lab_NumberOfEntries = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lab_Comment = new System.Windows.Forms.Label();
			this.lab_ConsumptionUnit = new System.Windows.Forms.Label();
			this.lab_NumberFormat = new System.Windows.Forms.Label();
			this.lab_File = new System.Windows.Forms.Label();
			this.l_FileName = new System.Windows.Forms.Label();
			this.cb_NumberOfDays = new System.Windows.Forms.ComboBox();
			this.cb_Unit = new System.Windows.Forms.ComboBox();
			this.cb_NumberFormat = new System.Windows.Forms.ComboBox();
			this.l_released_values = new System.Windows.Forms.Label();
			this.lab_IntervalUnit = new System.Windows.Forms.Label();
			this.b_SelectDataFile = new System.Windows.Forms.Button();
			this.lab_TableFormat = new System.Windows.Forms.Label();
			this.cb_TableFormat = new System.Windows.Forms.ComboBox();
			this.lab_ListSeperator = new System.Windows.Forms.Label();
			this.cb_ListCharacter = new System.Windows.Forms.ComboBox();
			this.panel_bottom.SuspendLayout();
			this.tab_fixed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.te_Comment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.te_Name)).BeginInit();
			this.SuspendLayout();
			// 
			// panel_bottom
			// 
			this.panel_bottom.Controls.Add(this.b_help);
			this.panel_bottom.Controls.Add(this.b_cancel);
			this.panel_bottom.Controls.Add(this.b_ok);
			this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel_bottom.Location = new System.Drawing.Point(0, 485);
			this.panel_bottom.Name = "panel_bottom";
			this.panel_bottom.Padding = new System.Windows.Forms.Padding(8);
			this.panel_bottom.Size = new System.Drawing.Size(483, 41);
			this.panel_bottom.TabIndex = 1;
			// 
			// b_help
			// 
			this.b_help.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.b_help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b_help.Image = Images.help;
			this.b_help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_help.Location = new System.Drawing.Point(269, 9);
			this.b_help.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.b_help.Name = "b_help";
			this.b_help.Size = new System.Drawing.Size(30, 25);
			this.b_help.TabIndex = 0;
			this.b_help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.b_help.UseVisualStyleBackColor = true;
			this.b_help.Click += new System.EventHandler(this.help_clicked);
			// 
			// b_cancel
			// 
			this.b_cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.b_cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b_cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_cancel.Location = new System.Drawing.Point(392, 9);
			this.b_cancel.Name = "b_cancel";
			this.b_cancel.Size = new System.Drawing.Size(80, 25);
			this.b_cancel.TabIndex = 2;
			this.b_cancel.Text = "Close";
			this.b_cancel.UseVisualStyleBackColor = true;
			// 
			// b_ok
			// 
			this.b_ok.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.b_ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.b_ok.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_ok.Location = new System.Drawing.Point(306, 9);
			this.b_ok.Name = "b_ok";
			this.b_ok.Size = new System.Drawing.Size(80, 25);
			this.b_ok.TabIndex = 1;
			this.b_ok.Text = "OK";
			this.b_ok.UseVisualStyleBackColor = true;
			this.b_ok.Click += new System.EventHandler(this.ok_clicked);
			// 
			// tab_fixed
			// 
			this.tab_fixed.ColumnCount = 7;
			this.tab_fixed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tab_fixed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
			this.tab_fixed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tab_fixed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.tab_fixed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tab_fixed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tab_fixed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tab_fixed.Controls.Add(this.cb_Intervall, 2, 3);
			this.tab_fixed.Controls.Add(this.te_Comment, 2, 2);
			this.tab_fixed.Controls.Add(this.te_Name, 2, 1);
			this.tab_fixed.Controls.Add(this.lab_Name, 1, 1);
			this.tab_fixed.Controls.Add(this.lab_Intervall, 1, 3);
			this.tab_fixed.Controls.Add(this.lab_NumberOfDays, 1, 4);
			this.tab_fixed.Controls.Add(this.lab_NumberOfEntries, 1, 5);
			this.tab_fixed.Controls.Add(this.label1, 0, 0);
			this.tab_fixed.Controls.Add(this.lab_Comment, 1, 2);
			this.tab_fixed.Controls.Add(this.lab_ConsumptionUnit, 1, 6);
			this.tab_fixed.Controls.Add(this.lab_NumberFormat, 1, 7);
			this.tab_fixed.Controls.Add(this.lab_File, 1, 10);
			this.tab_fixed.Controls.Add(this.l_FileName, 2, 10);
			this.tab_fixed.Controls.Add(this.cb_NumberOfDays, 2, 4);
			this.tab_fixed.Controls.Add(this.cb_Unit, 2, 6);
			this.tab_fixed.Controls.Add(this.cb_NumberFormat, 2, 7);
			this.tab_fixed.Controls.Add(this.l_released_values, 2, 5);
			this.tab_fixed.Controls.Add(this.lab_IntervalUnit, 4, 3);
			this.tab_fixed.Controls.Add(this.b_SelectDataFile, 4, 10);
			this.tab_fixed.Controls.Add(this.lab_TableFormat, 1, 8);
			this.tab_fixed.Controls.Add(this.cb_TableFormat, 2, 8);
			this.tab_fixed.Controls.Add(this.lab_ListSeperator, 1, 9);
			this.tab_fixed.Controls.Add(this.cb_ListCharacter, 2, 9);
			this.tab_fixed.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab_fixed.Location = new System.Drawing.Point(0, 0);
			this.tab_fixed.Name = "tab_fixed";
			this.tab_fixed.RowCount = 12;
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tab_fixed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tab_fixed.Size = new System.Drawing.Size(483, 485);
			this.tab_fixed.TabIndex = 0;
			// 
			// cb_Intervall
			// 
			this.cb_Intervall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab_fixed.SetColumnSpan(this.cb_Intervall, 2);
			this.cb_Intervall.FormattingEnabled = true;
			this.cb_Intervall.Location = new System.Drawing.Point(156, 194);
			this.cb_Intervall.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cb_Intervall.Name = "cb_Intervall";
			this.cb_Intervall.Size = new System.Drawing.Size(165, 21);
			this.cb_Intervall.TabIndex = 5;
			this.cb_Intervall.Tag = "";
			this.cb_Intervall.SelectedIndexChanged += new System.EventHandler(this.cb_Intervall_SelectedIndexChanged);
			// 
			// te_Comment
			// 
			this.tab_fixed.SetColumnSpan(this.te_Comment, 4);
			this.te_Comment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.te_Comment.Location = new System.Drawing.Point(157, 43);
			this.te_Comment.MaxLength = 1024;
			this.te_Comment.Multiline = true;
			this.te_Comment.Name = "te_Comment";
			this.te_Comment.Size = new System.Drawing.Size(303, 144);
			this.te_Comment.TabIndex = 3;
			// 
			// te_Name
			// 
			this.te_Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab_fixed.SetColumnSpan(this.te_Name, 4);
			this.te_Name.Location = new System.Drawing.Point(157, 14);
			this.te_Name.MaxLength = 255;
			this.te_Name.Name = "te_Name";
			this.te_Name.Size = new System.Drawing.Size(285, 21);
			this.te_Name.TabIndex = 1;
			this.te_Name.Leave += new System.EventHandler(this.name_leave);
			// 
			// lab_Name
			// 
			this.lab_Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_Name.AutoSize = true;
			this.lab_Name.Location = new System.Drawing.Point(13, 18);
			this.lab_Name.Name = "lab_Name";
			this.lab_Name.Size = new System.Drawing.Size(35, 13);
			this.lab_Name.TabIndex = 0;
			this.lab_Name.Text = "Name";
			// 
			// lab_Intervall
			// 
			this.lab_Intervall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_Intervall.AutoSize = true;
			this.lab_Intervall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lab_Intervall.Location = new System.Drawing.Point(13, 198);
			this.lab_Intervall.Name = "lab_Intervall";
			this.lab_Intervall.Size = new System.Drawing.Size(61, 13);
			this.lab_Intervall.TabIndex = 4;
			this.lab_Intervall.Text = "Teilung/Tag";
			// 
			// lab_NumberOfDays
			// 
			this.lab_NumberOfDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_NumberOfDays.AutoSize = true;
			this.lab_NumberOfDays.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lab_NumberOfDays.Location = new System.Drawing.Point(13, 228);
			this.lab_NumberOfDays.Name = "lab_NumberOfDays";
			this.lab_NumberOfDays.Size = new System.Drawing.Size(67, 13);
			this.lab_NumberOfDays.TabIndex = 7;
			this.lab_NumberOfDays.Text = "Anzahl Tage";
			// 
			// lab_NumberOfEntries
			// 
			this.lab_NumberOfEntries.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_NumberOfEntries.AutoSize = true;
			this.lab_NumberOfEntries.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lab_NumberOfEntries.Location = new System.Drawing.Point(13, 258);
			this.lab_NumberOfEntries.Name = "lab_NumberOfEntries";
			this.lab_NumberOfEntries.Size = new System.Drawing.Size(71, 13);
			this.lab_NumberOfEntries.TabIndex = 9;
			this.lab_NumberOfEntries.Text = "Anzahl Werte";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(4, 10);
			this.label1.TabIndex = 13;
			this.label1.Text = "label1";
			// 
			// lab_Comment
			// 
			this.lab_Comment.AutoSize = true;
			this.lab_Comment.Location = new System.Drawing.Point(13, 40);
			this.lab_Comment.Name = "lab_Comment";
			this.lab_Comment.Size = new System.Drawing.Size(60, 13);
			this.lab_Comment.TabIndex = 2;
			this.lab_Comment.Text = "Kommentar";
			// 
			// lab_ConsumptionUnit
			// 
			this.lab_ConsumptionUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_ConsumptionUnit.AutoSize = true;
			this.lab_ConsumptionUnit.Location = new System.Drawing.Point(13, 288);
			this.lab_ConsumptionUnit.Name = "lab_ConsumptionUnit";
			this.lab_ConsumptionUnit.Size = new System.Drawing.Size(89, 13);
			this.lab_ConsumptionUnit.TabIndex = 11;
			this.lab_ConsumptionUnit.Text = "Einheit der Werte";
			// 
			// lab_NumberFormat
			// 
			this.lab_NumberFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_NumberFormat.AutoSize = true;
			this.lab_NumberFormat.Location = new System.Drawing.Point(13, 318);
			this.lab_NumberFormat.Name = "lab_NumberFormat";
			this.lab_NumberFormat.Size = new System.Drawing.Size(97, 13);
			this.lab_NumberFormat.TabIndex = 13;
			this.lab_NumberFormat.Text = "Zahlenformat Datei";
			// 
			// lab_File
			// 
			this.lab_File.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_File.AutoSize = true;
			this.lab_File.Location = new System.Drawing.Point(13, 408);
			this.lab_File.Name = "lab_File";
			this.lab_File.Size = new System.Drawing.Size(32, 13);
			this.lab_File.TabIndex = 15;
			this.lab_File.Text = "Datei";
			// 
			// l_FileName
			// 
			this.l_FileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.l_FileName.AutoSize = true;
			this.tab_fixed.SetColumnSpan(this.l_FileName, 2);
			this.l_FileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_FileName.Location = new System.Drawing.Point(157, 408);
			this.l_FileName.Name = "l_FileName";
			this.l_FileName.Size = new System.Drawing.Size(19, 13);
			this.l_FileName.TabIndex = 16;
			this.l_FileName.Text = "-";
			// 
			// cb_NumberOfDays
			// 
			this.cb_NumberOfDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab_fixed.SetColumnSpan(this.cb_NumberOfDays, 2);
			this.cb_NumberOfDays.FormattingEnabled = true;
			this.cb_NumberOfDays.Location = new System.Drawing.Point(156, 224);
			this.cb_NumberOfDays.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cb_NumberOfDays.Name = "cb_NumberOfDays";
			this.cb_NumberOfDays.Size = new System.Drawing.Size(165, 21);
			this.cb_NumberOfDays.TabIndex = 8;
			this.cb_NumberOfDays.Tag = "";
			this.cb_NumberOfDays.SelectedIndexChanged += new System.EventHandler(this.cb_NumberOfDays_SelectedIndexChanged);
			// 
			// cb_Unit
			// 
			this.cb_Unit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab_fixed.SetColumnSpan(this.cb_Unit, 2);
			this.cb_Unit.FormattingEnabled = true;
			this.cb_Unit.Location = new System.Drawing.Point(156, 284);
			this.cb_Unit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cb_Unit.Name = "cb_Unit";
			this.cb_Unit.Size = new System.Drawing.Size(165, 21);
			this.cb_Unit.TabIndex = 12;
			this.cb_Unit.Tag = "DropDownList";
			this.cb_Unit.SelectedIndexChanged += new System.EventHandler(this.cb_Unit_SelectedIndexChanged);
			// 
			// cb_NumberFormat
			// 
			this.cb_NumberFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab_fixed.SetColumnSpan(this.cb_NumberFormat, 2);
			this.cb_NumberFormat.FormattingEnabled = true;
			this.cb_NumberFormat.Location = new System.Drawing.Point(156, 314);
			this.cb_NumberFormat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cb_NumberFormat.Name = "cb_NumberFormat";
			this.cb_NumberFormat.Size = new System.Drawing.Size(165, 21);
			this.cb_NumberFormat.TabIndex = 14;
			this.cb_NumberFormat.Tag = "DropDownList";
			this.cb_NumberFormat.SelectedIndexChanged += new System.EventHandler(this.cb_NumberFormat_SelectedIndexChanged);
			// 
			// l_released_values
			// 
			this.l_released_values.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.l_released_values.AutoSize = true;
			this.l_released_values.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.l_released_values.Location = new System.Drawing.Point(157, 258);
			this.l_released_values.Name = "l_released_values";
			this.l_released_values.Size = new System.Drawing.Size(19, 13);
			this.l_released_values.TabIndex = 10;
			this.l_released_values.Text = "-";
			// 
			// lab_IntervalUnit
			// 
			this.lab_IntervalUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_IntervalUnit.AutoSize = true;
			this.lab_IntervalUnit.Location = new System.Drawing.Point(344, 198);
			this.lab_IntervalUnit.Name = "lab_IntervalUnit";
			this.lab_IntervalUnit.Size = new System.Drawing.Size(24, 13);
			this.lab_IntervalUnit.TabIndex = 6;
			this.lab_IntervalUnit.Text = "";
			// 
			// b_SelectDataFile
			// 
			this.b_SelectDataFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.b_SelectDataFile.Image = Images.projekt_oeffnen;
			this.b_SelectDataFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.b_SelectDataFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.b_SelectDataFile.Location = new System.Drawing.Point(341, 403);
			this.b_SelectDataFile.Margin = new System.Windows.Forms.Padding(0);
			this.b_SelectDataFile.Name = "b_SelectDataFile";
			this.b_SelectDataFile.Size = new System.Drawing.Size(29, 24);
			this.b_SelectDataFile.TabIndex = 17;
			this.b_SelectDataFile.UseVisualStyleBackColor = true;
			this.b_SelectDataFile.Click += new System.EventHandler(this.SelectDataFile_Click);
			// 
			// lab_TableFormat
			// 
			this.lab_TableFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_TableFormat.AutoSize = true;
			this.lab_TableFormat.Location = new System.Drawing.Point(13, 348);
			this.lab_TableFormat.Name = "lab_TableFormat";
			this.lab_TableFormat.Size = new System.Drawing.Size(105, 13);
			this.lab_TableFormat.TabIndex = 18;
			this.lab_TableFormat.Text = "Tabellenformat Datei";
			// 
			// cb_TableFormat
			// 
			this.cb_TableFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab_fixed.SetColumnSpan(this.cb_TableFormat, 2);
			this.cb_TableFormat.FormattingEnabled = true;
			this.cb_TableFormat.Location = new System.Drawing.Point(156, 344);
			this.cb_TableFormat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cb_TableFormat.Name = "cb_TableFormat";
			this.cb_TableFormat.Size = new System.Drawing.Size(165, 21);
			this.cb_TableFormat.TabIndex = 19;
			this.cb_TableFormat.Tag = "DropDownList";
			this.cb_TableFormat.SelectedIndexChanged += new System.EventHandler(this.cb_TableFormat_SelectionChangeCommitted);
			// 
			// lab_ListSeperator
			// 
			this.lab_ListSeperator.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_ListSeperator.AutoSize = true;
			this.lab_ListSeperator.Location = new System.Drawing.Point(13, 372);
			this.lab_ListSeperator.Name = "lab_ListSeperator";
			this.lab_ListSeperator.Size = new System.Drawing.Size(121, 26);
			this.lab_ListSeperator.TabIndex = 20;
			this.lab_ListSeperator.Text = "Trennzeichen eines Tages";
			// 
			// cb_ListCharacter
			// 
			this.cb_ListCharacter.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tab_fixed.SetColumnSpan(this.cb_ListCharacter, 2);
			this.cb_ListCharacter.FormattingEnabled = true;
			this.cb_ListCharacter.Location = new System.Drawing.Point(156, 374);
			this.cb_ListCharacter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cb_ListCharacter.Name = "cb_ListCharacter";
			this.cb_ListCharacter.Size = new System.Drawing.Size(165, 21);
			this.cb_ListCharacter.TabIndex = 21;
			this.cb_ListCharacter.Tag = "DropDownList";
			this.cb_ListCharacter.SelectedIndexChanged += new System.EventHandler(this.cb_ListCharacter_SelectedIndexChanged);
			// 
			// FormConsumptionImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 526);
			this.Controls.Add(this.tab_fixed);
			this.Controls.Add(this.panel_bottom);
			this.Name = "FormConsumptionImport";
			this.Text = "Form2";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormConsumptionImport_HelpRequested);
			this.panel_bottom.ResumeLayout(false);
			this.tab_fixed.ResumeLayout(false);
			this.tab_fixed.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.te_Comment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.te_Name)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Implementation of IDbEditView
		
		private QuareTix.PV.Main.Consumption.ConsumptionImportViewModel _viewModel;
		/// <summary>
		/// No null check; Initialize and every handler dereference it.
		/// </summary>
		public QuareTix.PV.Main.Consumption.ConsumptionImportViewModel ViewModel
		{
		  get { return _viewModel; }
		  set { _viewModel = value; }
		}		
		
		public void Initialize()
		{
			// Runs before the fields are filled, so OK is enabled only if the view model already
			// holds an existing file and a non-empty name; ViewModel and its Name must not be null
			// here.
			UpdateButtons();

			// UI befüllen
			this.te_Name.Text = ViewModel.Name;
			this.te_Comment.Text = ViewModel.Description;
			// Setting the data source raises SelectedIndexChanged with the first entry, which the
			// handler writes to the view model, so the view model's index is read beforehand;
			// applying it raises the handler again, which writes it back and refreshes the value
			// count.
			int selectedIntervall = ViewModel.SelectedIntervall;
			cb_Intervall.DataSource = ViewModel.Intervalls;
			cb_Intervall.SelectedIndex = selectedIntervall;
			// No index is restored for the number of days, so the combo box keeps the default
			// selection from binding.
			cb_NumberOfDays.DataSource = ViewModel.NoOfDays;
			// Read first for the same reason as the interval.
			int selectedUnit = ViewModel.SelectedUnit;
			cb_Unit.DataSource = ViewModel.Units;
			cb_Unit.SelectedIndex = selectedUnit;
			cb_NumberFormat.DataSource = ViewModel.NumberFormats;
			// Applied directly; the number format handler ignores these unfocused changes, so the
			// view model keeps its index.
			cb_NumberFormat.SelectedIndex = ViewModel.SelectedNumberFormat;
            // The table format handler has no focus check, so binding and this assignment also
            // decide whether the separator row is visible.
            cb_TableFormat.DataSource = ViewModel.TabellenFormat;
            cb_TableFormat.SelectedIndex = ViewModel.SelectedTabellenFormat;
            cb_ListCharacter.DataSource = ViewModel.ListenTrennzeichen;
            cb_ListCharacter.SelectedIndex = ViewModel.SelectedListenTrennzeichen;
			// Called last so the label shows the count for the final interval and day selections.
			SetReleasedValues();
		}
		
		private void SetReleasedValues()
		{
			// The count comes from the view model; the form only displays it.
			this.l_released_values.Text = ViewModel.NoOfValues.ToString();
		}
		
		void UpdateButtons()
		{
			// OK needs both a file that exists on disk and a name of at least one character; an
			// empty name or a missing file disables it.
			this.b_ok.Enabled = File.Exists(ViewModel.FileName) && ViewModel.Name.Length>0;
		}
		#endregion

		#region Handling of GUI events
				
		void SelectDataFile_Click(object sender, System.EventArgs e)
		{
			// The dialog comes from the factory with the text file filter from the resources.
			OpenFileDialog dlg = FileDialogFactory.GetOpenFileDialog(Resources.RS_TextFileFilter);
			if (dlg.ShowDialog() == DialogResult.OK) 
			{
				// The path is stored before the label is updated, since both the label and the
				// tooltip read it back from the view model.
				ViewModel.FileName = dlg.FileName;
				l_FileName.Text = Path.GetFileName(ViewModel.FileName);
				// A new tooltip is created on each selection and shows the folder, while the label
				// shows only the file name.
				ToolTip toolTip1 = new ToolTip();
				toolTip1.SetToolTip(l_FileName, Path.GetDirectoryName(ViewModel.FileName));
				// A file name fills the name field only when it is empty, so a name the user typed
				// is kept, e.g. "C:\data\haus.txt" gives "haus".
				if (te_Name.Text.Equals(string.Empty))
				{
					te_Name.Text = Path.GetFileNameWithoutExtension(ViewModel.FileName);
					ViewModel.Name = te_Name.Text;
				}
				// The comment is read again on OK, so edits made after choosing the file count.
				ViewModel.Description = te_Comment.Text;
			}
			// Runs even when the dialog is cancelled, so OK reflects the current file and name
			// either way.
			UpdateButtons();
		}
				
		void name_leave(object sender, System.EventArgs e)
		{
			// The name is taken over when the field loses focus, then OK is re-evaluated.
			ViewModel.Name = te_Name.Text;
			UpdateButtons();
		}
		
		void cb_Intervall_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ViewModel.SelectedIntervall = cb_Intervall.SelectedIndex;
			// Interval and number of days change the value count, so the label is refreshed after
			// each change.
			SetReleasedValues();
		}
		
		void cb_NumberOfDays_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Writes SelectedNoOfDay, which Initialize never restores.
			ViewModel.SelectedNoOfDay = cb_NumberOfDays.SelectedIndex;
			SetReleasedValues();
		}
		
		void cb_Unit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// No focus check, so the value written during binding also reaches the view model.
			ViewModel.SelectedUnit = cb_Unit.SelectedIndex;			
		}
		void cb_NumberFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The handler also fires when Initialize assigns DataSource and SelectedIndex; only a
			// change made by the user in the focused combo box is written back, so the view
			// model's own value is not overwritten while the form fills itself.
			if (!((Control)sender).Focused)
				return;
			ViewModel.SelectedNumberFormat = cb_NumberFormat.SelectedIndex;
		}
		
		void ok_clicked(object sender, System.EventArgs e)
		{
			// Cleared first so the OK button's designer-set DialogResult does not close the dialog
			// when the import reports errors; the form stays open for another try.
			DialogResult = System.Windows.Forms.DialogResult.None;
			ViewModel.Description = te_Comment.Text;
			// The command gets a null parameter; it reads everything it needs from the view model
			// filled above.
			ViewModel.OnStartImport.Execute(null);
			if (ViewModel.ImportErrorMessges.Count > 0)
			{
				// All collected messages appear in one message box, and DialogResult stays None,
				// so the dialog remains open.
				MessageBox.Show(string.Concat(ViewModel.ImportErrorMessges));
			}
			else
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				// The success message is shown while the dialog is still open; the OK result
				// closes it after this handler returns.
				MessageBox.Show(Resources.RS_DatenErfolgreichImportiert);
			}
		}
		
		void help_clicked(object sender, System.EventArgs e)
		{
			// The button and the HelpRequested event share one path to the view model's help
			// command.
			ShowHelp();
		}
		
		private void FormConsumptionImport_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs e)
		{
			ShowHelp();
		}
		
		void ShowHelp()
		{
			ViewModel.OnHelp.Execute(null);
		}
		void cb_TableFormat_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The index is stored before the visibility is set.
			ViewModel.SelectedTabellenFormat = cb_TableFormat.SelectedIndex;
			// Listen-Trennzeichen Anzeige je nach Auswahl sichtbar
			cb_ListCharacter.Visible = cb_TableFormat.SelectedIndex == 1;
			lab_ListSeperator.Visible = cb_TableFormat.SelectedIndex == 1;
		}
		void cb_ListCharacter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same focus rule as the number format: selection changes caused by data binding
			// during Initialize are ignored.
			if (!((Control)sender).Focused)
				return;
			ViewModel.SelectedListenTrennzeichen = cb_ListCharacter.SelectedIndex;
		}

		#endregion
	}		
}
