/*
 * Shows and edits the economic inputs of an off-grid project: review period, capital interest,
 * cable, labour, fuel, fuel price increase and other costs, plus a grid with one row per off-grid
 * component. LoadPage calls set_object_properties, which takes the project's EconomyModel into
 * dataSet and builds an empty eight-column DataTable; LoadData then copies model values into the
 * editors, binds the table to the grid and fills it row by row from OffgridKomponente. Each
 * editor's ValueChanged handler writes its value straight back into dataSet. The grid's
 * AfterCellUpdate handler writes an edited price or lifetime into the component at the same index
 * and recomputes that row. dataSet and dataGrid are the state all handlers share, so the handlers
 * rely on LoadPage having run first.
 */
using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Desktop.WinForms
{
	using Properties = BravoMex.Infrastructure.Resources.Properties;
	/// <summary>
	/// OffGrid-wirtschaftlichkeit
	/// </summary>
	/// <seealso cref="System.Windows.Forms.UserControl" />
	public class ucEconomyOffGrid : Page
	{
		#region private members

		/// <summary>
		/// DataGrid-daten
		/// </summary>
		private DataTable dataGrid;

		/// Darf die gegebene oder gerettete Wirtschaftlichkeitsdaten verändert werden?
		public bool PageIsLoading { get; set; }

		/// <summary>
		/// Wirtschaftlichkeitsdaten
		/// </summary>
		private EconomyModel dataSet;

		#endregion private members

		#region public members
		#endregion public members

		#region control variables

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
		private QuareTix.Common.Forms.AlsavexGroupBox mainGroupBox;
		private System.Windows.Forms.TableLayoutPanel groupLayoutPanel;
		private System.Windows.Forms.Label lblBetrachtungszeitraum;
		private System.Windows.Forms.Label lblBrennstoffkosten;
		private System.Windows.Forms.Label lblArbeitskosten;
		/// <summary>
		/// Review period editor, limited to 0 to 100 in InitializeComponent; its handler is the
		/// only editor handler that recomputes grid rows.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor numBetrachtungszeitraum;
		private System.Windows.Forms.Label lblJahre;
		private System.Windows.Forms.Label lblLiter;
		private System.Windows.Forms.Label lblKabelkosten;
		/// <summary>
		/// Shows the capital interest in percent within 0 to 100, while the model keeps it as a
		/// fraction.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numKapitalzins;
		private System.Windows.Forms.Label lblKapitalzins;
		private System.Windows.Forms.Label lblKapitalzinsProzent;
		private System.Windows.Forms.Panel costsPanel;
		private System.Windows.Forms.TableLayoutPanel costsLayoutPanel;
		private System.Windows.Forms.Panel topPanel;
		private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
		private System.Windows.Forms.Label lblSonstigeKosten;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numArbeitskosten;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numSonstigeKosten;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numKabelkosten;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numBrennstoffkosten;
		/// <summary>
		/// Bound to dataGrid in LoadData; its AfterCellUpdate event goes to ultraGrid1_Cellchanged
		/// and its InitializeLayout event to ultraGrid1_InitializeLayout.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Windows.Forms.Label lblBrennstoffPreissteigerung;
		/// <summary>
		/// Limited to 0 to 100 like the interest editor, but its value reaches the model unscaled.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor numBrennstoffPreissteigerung;
		private System.Windows.Forms.Label lblJahr;

		#endregion control variables

		#region constructor

		#region OffGridEconomy (constructor of the class OffGridEconomy)

		/// <summary>
		/// Initializes a new instance of the ucEconomyOffGrid class
		/// </summary>
		/// <param name="caption">Category name text</param>
		public ucEconomyOffGrid(string caption) : base(caption)
		{
			// Must come before SetText, because SetText writes to labels that are only created
			// inside InitializeComponent.
			InitializeComponent();
			// Replaces the designer's fixed label texts with localized resource strings; lblJahr
			// is assigned again on every page load.
			SetText();

		}

		#endregion OffGridEconomy (constructor of the class OffGridEconomy)

		#endregion constructor

		/// <summary>
		/// Text setzen
		/// </summary>
		private void SetText()
		{
			// Text
			/// Arbeitskosten
			lblArbeitskosten.Text = Properties.Resources.RS_Arbeitskosten;
			/// Betrachtungszeitraum
			lblBetrachtungszeitraum.Text = Properties.Resources.RS_Betrachtungszeitraum;
			/// Brennstoffkosten
			lblBrennstoffkosten.Text = Properties.Resources.RS_Brennstoffkosten;
			/// Jahre
			lblJahre.Text = Properties.Resources.RS_Jahre;
			/// KostenDerKabel
			lblKabelkosten.Text = Properties.Resources.RS_KostenDerKabel;
			/// Kapitalzins
			lblKapitalzins.Text = Properties.Resources.RS_Kapitalzins;
			/// BrennstoffPreissteigerung
			lblBrennstoffPreissteigerung.Text = Properties.Resources.RS_BrennstoffPreissteigerung;
			/// Jahr
			lblJahr.Text = StringDecryptor.Get(59684) + Properties.Resources.RS_Jahr;
			/// Sonstige Kosten
			lblSonstigeKosten.Text = Properties.Resources.RS_SonstigeKosten;
		}

		#region private functions

		#region Rechnungsmethodenbereich

		#region method 'set_object_properties'

		/// <summary>
		/// Methode festlegen
		/// </summary>
		private void set_object_properties()
		{
			// Must run before SetGridFormat and LoadData, which both read dataSet; each page load
			// takes the economy model of the current project afresh.
			this.dataSet = ProjectController.ProjectModel.EconomyModel;
			// Re-applies a lower bound of 0 to all seven editors on every load; the designer
			// already sets 0 for the interest, fuel price increase and period editors.
			SetMinValues();
			// Has an empty body, so the upper bounds stay those set in InitializeComponent.
			SetMaxValues();
			// Unlike the labels in SetText, the litre unit label is set here on each load, from a
			// StringDecryptor string followed by the localized litre text.
			lblLiter.Text = StringDecryptor.Get(11178) + Properties.Resources.RS_Liter;
			// Repeats the assignment made in SetText.
			lblJahr.Text = StringDecryptor.Get(59684) + Properties.Resources.RS_Jahr;
			// Creates a new empty table with eight columns in a fixed order. The handlers and
			// update_Row address cells by index 0 to 7, so adding or reordering columns here
			// shifts every index they use.
			SetGridFormat();
		}

		#endregion

		#region Methode 'SetMinValues'

		// <summary>
		// Setzen der Minimumwerte
		// </summary>
		public void SetMinValues()
		{
			this.numArbeitskosten.MinValue = 0;
			this.numBetrachtungszeitraum.MinValue = 0;
			this.numBrennstoffkosten.MinValue = 0;
			this.numKapitalzins.MinValue = 0;
			this.numBrennstoffPreissteigerung.MinValue = 0;
			this.numKabelkosten.MinValue = 0;
			this.numSonstigeKosten.MinValue = 0;
		}

		#endregion

		#region Methode 'SetMaxValues'

		// <summary>
		// Setzen des Maximumwerte
		// </summary>
		public void SetMaxValues()
		{
		}

		#endregion

		#region method 'Set_Grid_Format'

		/// <summary>
		/// Grid-Format setzen
		/// </summary>
		public void SetGridFormat()
		{
			//Initialisierung und Zuweisung der DataGrids
			dataGrid = new DataTable();

			// Column names come from localized resources, which is why the code works by column
			// index rather than by name.
			DataColumn column;
			// Column 0, the component label; columns 0 to 2 are filled only in UpdateGridText on
			// new rows, and update_Row never writes them.
			column = new DataColumn();
			column.DataType = typeof(string);
			column.ColumnName = Properties.Resources.RS_Komponenten;
			column.ReadOnly = true;
			dataGrid.Columns.Add(column);

			column = new DataColumn();
			column.DataType = typeof(string);
			column.ColumnName = Properties.Resources.RS_Typ;
			column.ReadOnly = true;
			dataGrid.Columns.Add(column);

			// Column 2 holds the installed element count as an int, while every later column is a
			// double.
			column = new DataColumn();
			column.DataType = typeof(int);
			column.ColumnName = Properties.Resources.RS_InstallierteElemente;
			column.ReadOnly = true;   // User can't change
			dataGrid.Columns.Add(column);

			// Column 3, the unit price, maps to Data.Kosten of the component and is the first
			// column the edit handler accepts.
			column = new DataColumn();
			column.DataType = typeof(double);
			column.ColumnName = Properties.Resources.RS_Einzelpreis;
			column.ReadOnly = false;
			dataGrid.Columns.Add(column);

			// Column 4, installation cost, read from the component itself rather than from its
			// Data.
			column = new DataColumn();
			column.ColumnName = Properties.Resources.RS_Installationskosten;
			column.DataType = typeof(double);
			column.ReadOnly = false;
			dataGrid.Columns.Add(column);

			// Column 5, the lifetime, maps to Data.Lebensdauer and is the second column the edit
			// handler accepts.
			column = new DataColumn();
			column.DataType = typeof(double);
			column.ColumnName = Properties.Resources.RS_Lebensdauer;
			column.ReadOnly = false;
			dataGrid.Columns.Add(column);

			// Column 6 takes AnzahlLebensdauer for the current review period.
			column = new DataColumn();
			column.DataType = typeof(double);
			column.ColumnName = Properties.Resources.RS_Anzahl;
			column.ReadOnly = false;
			dataGrid.Columns.Add(column);

			// Column 7 takes KostenLebensdauer for the current review period; with column 6 it is
			// the only column derived from the period.
			column = new DataColumn();
			column.DataType = typeof(double);
			column.ColumnName = Properties.Resources.RS_KostenUeberBetrachtungszeitraum;
			column.ReadOnly = false;
			dataGrid.Columns.Add(column);
		}

		#endregion

		#region method 'update_Row'

		/// <summary>
		/// Reihe update
		/// </summary>
		/// <param name="dataGrid">Zu aktualisierter dataGrid</param>
		/// <param name="changedElement">Die geänderte Komponente</param>
		public void update_Row(DataTable dataGrid, int changedElement)
		{
			//Zeilenindex der gewählten Komponente
			int elementIndex = changedElement;

			// Writes back only columns 3 to 7 of the row at the same index as the component. This
			// relies on grid rows and OffgridKomponente sharing the same order and count, which
			// UpdateGridText sets up by adding one row per component in list order; sorting or
			// inserting grid rows would break the mapping.
			DataRow dataGridElement = dataGrid.Rows[elementIndex];
			// Reads the price back from the model, so after an edit the cell shows the value the
			// model actually holds.
			dataGridElement[3] = dataSet.Data.OffgridKomponente[changedElement].Data.Kosten;
			// Installation cost comes from the component, not its Data, matching how
			// UpdateGridText fills column 4.
			dataGridElement[4] = dataSet.Data.OffgridKomponente[changedElement].Installationskosten;
			// For a lifetime edit this shows the clamped model value, so an entry of 0 appears as
			// 1 once the row is updated.
			dataGridElement[5] = dataSet.Data.OffgridKomponente[changedElement].Data.Lebensdauer;
			// Columns 6 and 7 are derived from the current review period, so they go stale
			// whenever price, lifetime or the period changes and must be recomputed here rather
			// than edited.
			dataGridElement[6] = dataSet.Data.OffgridKomponente[changedElement].AnzahlLebensdauer(dataSet.Data.Betrachtungszeitraum);
			// Uses the same review period as column 6, so both derived columns always reflect one
			// period value.
			dataGridElement[7] = dataSet.Data.OffgridKomponente[changedElement].KostenLebensdauer(dataSet.Data.Betrachtungszeitraum);
		}

		#endregion

		#region method'UpdateGridText'

		/// <summary>
		/// Grid-Text aktualisieren
		/// </summary>
		private void UpdateGridText()
		{
			// Preisliste aktualisieren 
			new PreisListeController().UpdateProductAndPriceList(ProjectController.ProjectModel);

			//d.h. Änderung der Werte von Einzelpreis, Installationskosten oder Kosten über gewählten Hochrechnungszeitraum, die Zeile aktualisieren.
			//Wenn eine Komponente von außen (Produktauswahl o.ä.) eingefügt/verändert wird, dann muss in Zeile i der Tabelle eine neue Zeile dataGridElement eingefügt werden.
			//Danach wird die Zeile upgedated und die Tabelle mit dem Grid gekoppelt.
			this.dataGrid.Rows.Clear();

			// Row order follows the component list order; update_Row and the cell handler depend
			// on this.
			foreach (OffgridComponentModel comp in dataSet.Data.OffgridKomponente)
			{
				// NewRow gives a detached row with the eight columns of the table; it only joins
				// the table at Rows.Add below.
				DataRow dataGridElement = dataGrid.NewRow();
				// Picks a localized plural label for each of the five known product types in turn.
				if (comp.Data.TypeOfProduct == TypeOfProduct.Batterie)
				{
					dataGridElement[0] = Properties.Resources.RS_Batterien;
				}
				else if (comp.Data.TypeOfProduct == TypeOfProduct.Batteriewechselrichter)
				{
					dataGridElement[0] = Properties.Resources.RS_BatterieWRplural;
				}
				else if (comp.Data.TypeOfProduct == TypeOfProduct.PvModule)
				{
					dataGridElement[0] = Properties.Resources.RS_Module;
				}
				else if (comp.Data.TypeOfProduct == TypeOfProduct.Solarwechselrichter)
				{
					dataGridElement[0] = Properties.Resources.RS_WechselrichterPlural;
				}
				else if (comp.Data.TypeOfProduct == TypeOfProduct.Zusatzgenerator)
				{
					dataGridElement[0] = Properties.Resources.RS_Zusatzgeneratoren;
				}
				else
				{
					// Product types without a plural label show the raw enum value in the
					// component column.
					dataGridElement[0] = comp.Data.TypeOfProduct;
				}
				// Product name and installed count are written only here, so they refresh only
				// when the whole table is rebuilt.
				dataGridElement[1] = comp.Data.ProductName;
				dataGridElement[2] = comp.Data.InstalledElements;

				/// Aktualisieren
				dataGridElement[3] = comp.Data.Kosten;
				// Columns 3 to 7 are filled exactly as update_Row fills them, so a change to one
				// of the two places must be made in both.
				dataGridElement[4] = comp.Installationskosten;
				dataGridElement[5] = comp.Data.Lebensdauer;
				// Both derived columns use the model's current review period, which LoadData has
				// already written into the editor.
				dataGridElement[6] = comp.AnzahlLebensdauer(dataSet.Data.Betrachtungszeitraum);
				dataGridElement[7] = comp.KostenLebensdauer(dataSet.Data.Betrachtungszeitraum);
				// Appending in loop order makes row index i match component index i.
				dataGrid.Rows.Add(dataGridElement);
			}
		}

		#endregion

		#endregion Rechnungsmethodenbereich

		#endregion private functions

		#region protected functions

		#region method 'LoadPage'

		/// <summary>
		/// Seite laden
		/// </summary>
		public override void LoadPage()
		{
			// Order matters: the model and table are set up before LoadData binds and fills them.
			base.LoadPage();
			// Replaces dataSet and creates a new dataGrid, so rows from an earlier load are
			// dropped before LoadData binds the new table.
			set_object_properties();
			LoadData();
		}

		#endregion

		#endregion protected functions

		#region public functions
		#region method 'LoadData'

		/// <summary>
		/// Daten laden
		/// </summary>
		private void LoadData()
		{
			//Lädt die Hauptwerte dieser Seite
			//Werte den Steuerelementen auf dieser Seite übergeben
			PageIsLoading = true;

			// Setting Value fires the ValueChanged handlers, which write the same value back into
			// the model; only the period handler checks PageIsLoading.
			this.numArbeitskosten.Value = (decimal)dataSet.Data.OffgridArbeitskosten;
			this.numArbeitskosten.Value = (decimal)dataSet.Data.OffgridArbeitskosten;
			this.numBetrachtungszeitraum.Value = (decimal)dataSet.Data.Betrachtungszeitraum;
			this.numBrennstoffkosten.Value = (decimal)dataSet.Data.OffgridBrennstoffKosten;
			// The model holds the interest rate as a fraction and the editor shows percent: 0.04
			// in the model appears as 4. Kapitalzins_ValueChanged divides by 100 on the way back.
			this.numKapitalzins.Value = (decimal)dataSet.Data.Kapitalzins * 100;
			this.numBrennstoffPreissteigerung.Value = (decimal)dataSet.Data.OffgridBrennstoffPreissteigerung;
			this.numKabelkosten.Value = (decimal)dataSet.Data.OffgridKabelkosten;
			// Other costs are the Summe of a nested SonstigeKosten model, and
			// SonstigeKosten_ValueChanged writes to that same sum.
			this.numSonstigeKosten.Value = (decimal)dataSet.Data.SonstigeKosten.Data.Summe;
			// The table is bound before it is filled so that InitializeLayout can style the
			// columns created by SetGridFormat.
			ultraGrid1.DataSource = dataGrid;
			// Rebuilds all rows from the model after the price list refresh, which also covers the
			// cost-over-period column on load.
			UpdateGridText();
			//Kosten über Betrachtungszeitraum beim Laden auch aktualisieren
			PageIsLoading = false;
		}

		#endregion
		#region method 'ultraGrid1_Cellchanged'

		/// <summary>
		/// Callchanged
		/// </summary>
		/// <param name="sender">Sender des Events.</param>
		/// <param name="e">Argument des Events.</param>
		public void ultraGrid1_Cellchanged(object sender, CellEventArgs e)
		{
			// The grid row index is used directly as the index into OffgridKomponente.
			int row = e.Cell.Row.Index;
			// Starts at 1 so that, if reading the old value throws before it is assigned, the
			// rollback in the catch writes a lifetime of 1 or a price of 1 instead of 0.
			double oldValue = 1;
			// Only price (column 3) and lifetime (column 5) are editable; the layout disables
			// every other column except installation cost handling, so changes elsewhere are
			// ignored here.
			if (e.Cell.Column.Index == 3 || e.Cell.Column.Index == 5)
			{
				try
				{
					//Anpassung
					if (e.Cell.Column.Index == 3)
					{
						// Saved before the write; if parsing fails the assignment is never
						// reached, so the model still holds this value and the rollback writes it
						// back unchanged.
						oldValue = dataSet.Data.OffgridKomponente[row].Data.Kosten;
						dataSet.Data.OffgridKomponente[row].Data.Kosten = Convert.ToDouble(this.ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Text);
					}
					else
					{
						// Saved before the clamped write, so the catch block can restore it.
						oldValue = dataSet.Data.OffgridKomponente[row].Data.Lebensdauer;
						// Lifetime is clamped to at least 1 before it reaches the model, so a zero
						// or negative entry is stored as 1 even though the column mask allows 0. A
						// smaller lifetime would make the replacement count for the period blow up
						// or divide by zero.
						dataSet.Data.OffgridKomponente[row].Data.Lebensdauer = Math.Max(1, Convert.ToDouble(this.ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Text));
					}

					// Reihe aktualisieren
					update_Row(dataGrid, row);
				}
				catch (Exception)
				{
					// Chooses the field to restore with the same column test as the try block.
					if (e.Cell.Column.Index == 3)
					{
						dataSet.Data.OffgridKomponente[row].Data.Kosten = oldValue;
						// Writing the cell value raises AfterCellUpdate again and re-enters this
						// handler with the restored value, which parses cleanly and so does not
						// loop.
						this.ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Value = dataSet.Data.OffgridKomponente[row].Data.Kosten;
					}
					else
					{
						// Restores the lifetime and pushes it back into the cell in the same way
						// as the price branch above.
						dataSet.Data.OffgridKomponente[row].Data.Lebensdauer = oldValue;
						this.ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Value = dataSet.Data.OffgridKomponente[row].Data.Lebensdauer;
					}
					// Recomputes the derived columns from the restored model value so the row is
					// consistent after a failed edit.
					update_Row(dataGrid, row);
				}
			}
		}

		#endregion

		#endregion public functions

		#region event functions
		#region method 'Betrachtungszeitraum_ValueChanged'

		/// <summary>
		/// Betrachtungszeitraum Value wechseln
		/// </summary>
		private void Betrachtungszeitraum_ValueChanged(object sender, EventArgs e)
		{
			// Skipped while LoadData fills the editors, because setting the editor value would
			// otherwise write the loaded period straight back and update rows before the grid has
			// been filled.
			if (!PageIsLoading)
			{
				// Written to the model first, because update_Row computes columns 6 and 7 from
				// dataSet.Data.Betrachtungszeitraum.
				dataSet.Data.Betrachtungszeitraum = this.numBetrachtungszeitraum.Value.ToDouble();
				// Reihe aktualisieren
				for (int i = 0; i < dataSet.Data.OffgridKomponente.Count; i++)
				{
					// Every row depends on the period, so all rows are recomputed, one per
					// component by index.
					update_Row(dataGrid, i);
				}
			}
		}

		#endregion
		#region function 'ultraGrid1_InitializeLayout'

		/// <summary>
		/// Layout initialisieren
		/// </summary>
		/// <param name="sender">Sender des Events.</param>
		/// <param name="e">Argument des Events.</param>
		private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// Indexes run 0 to 7 and match the eight columns from SetGridFormat; a band with fewer
			// columns would throw here. When the band has no columns yet, which can happen when
			// the layout initializes before the table is bound, nothing is styled.
			for (int i = 0; i < 8; i++)
			{
				// The check sits inside the loop, so with no columns the loop still runs eight
				// times and does nothing.
				if (ultraGrid1.DisplayLayout.Bands[0].Columns.Count != 0)
				{
					// Every column starts at width 88; the designer's AutoFitStyle of
					// ResizeAllColumns then scales them to the grid width.
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].Width = 88;
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].Hidden = false;
					// Row selector, selected cell and selected row all share the selection colour
					// from ProgramManagement.Gui.Colors.
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].Layout.Override.RowSelectorAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].Layout.Override.SelectedCellAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
					ultraGrid1.DisplayLayout.Bands[0].Columns[i].Layout.Override.SelectedRowAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;

					// Kosten
					if (i == 3)
					{
						// Clicking enters edit mode with the text selected, overriding the
						// RowSelect click action the designer sets for the whole grid.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellClickAction = CellClickAction.EditAndSelectText;
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit; //oder Edit
						// The two editable columns get the BorderColor background, which sets them
						// apart from the disabled ones.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellAppearance.BackColor = ProgramManagement.Gui.Colors.BorderColor;
					}

					// Lebensdauer
					else if (i == 5)
					{
						// Lifetime is limited to 0 to 100 here, but the edit handler still raises
						// anything below 1 to 1.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MinValue = 0;
						// The lifetime range is 0 to 100 here, so the value reaching the handler
						// lies between 0 and 100 before it is raised to at least 1.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaxValue = 100;
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaskInput = StringDecryptor.Get(76046);
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].PromptChar = ' ';
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellClickAction = CellClickAction.EditAndSelectText;
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit; //oder Edit
						// Raw display mode shows the value without the mask's prompt characters
						// and literals.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaskDisplayMode = MaskMode.Raw;
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellAppearance.BackColor = ProgramManagement.Gui.Colors.BorderColor;
					}
					else
					{
						// Every column other than price and lifetime is disabled, including
						// installation cost and count, even though those are not read-only in the
						// DataTable.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
					}

					// Spalten mit Preis-Werten haben ALLE das gleiche Eingabeformat, Target und Changed of the Eindabeform.
					//Changed allgemein sollte wo möglich als Funktion(sender, e) so geschrieben werden, dass der Anlass sofort 
					//aus sender und e ersichtlich ist. Würde an den relevanten Stellen angewendet.
					//Gibt das Maskformat für die Spalten 3,4,7 an
					if (i == 3 || i == 4 || i == 7)
					{
						// The price, installation cost and cost-over-period columns share the same
						// range and input mask.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MinValue = 0;
						// Of the three columns only column 3 is editable, so the range and mask
						// limit input there, while for columns 4 and 7 they shape the display
						// only.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaxValue = 999999999999d;
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaskInput = StringDecryptor.Get(76062);
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].PromptChar = ' ';
						// Display format shared by the three cost columns.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].Format = StringDecryptor.Get(76096);
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].MaskDisplayMode = MaskMode.Raw;
					}
					// Columns from the element count onward hold numbers and share one text
					// alignment.
					if (i >= 2)
					{
						// Columns 0 and 1 keep the left alignment that the designer sets on
						// RowAppearance.
						ultraGrid1.DisplayLayout.Bands[0].Columns[i].CellAppearance.TextHAlignAsString = StringDecryptor.Get(76102);
					}
				}
			}
		}

		#endregion
		#region method 'SonstigeKosten_ValueChanged'

		/// <summary>
		/// Sonstige Kosten haben sich geändert
		/// </summary>
		private void SonstigeKosten_ValueChanged(object sender, EventArgs e)
		{
			// Unlike the period handler this runs during loading too, writing the loaded sum back
			// unchanged.
			dataSet.Data.SonstigeKosten.Data.Summe = numSonstigeKosten.Value.ToDouble();
			//Abfrage der Sonstigen Kosten und speichern
		}

		#endregion
		#region function 'Kapitalzins_ValueChanged'

		/// <summary>
		/// Kapitalzins Value wechseln
		/// </summary>
		private void Kapitalzins_ValueChanged(object sender, EventArgs e)
		{
			// Converts the percent shown in the editor back to the fraction stored in the model,
			// for example 5 becomes 0.05.
			dataSet.Data.Kapitalzins = (numKapitalzins.Value.ToDouble()) / 100;
		}

		#endregion
		#region function 'Kabelkosten_ValueChanged'

		/// <summary>
		/// Kabelkosten Value wechseln
		/// </summary>
		private void Kabelkosten_ValueChanged(object sender, EventArgs e)
		{
			// Cable cost goes straight into the model; no grid column depends on it, so no row is
			// recomputed.
			dataSet.Data.OffgridKabelkosten = numKabelkosten.Value.ToDouble();
		}

		#endregion
		#region function 'BrennstoffKosten_ValueChanged'

		/// <summary>
		/// BrennstoffKosten Value wechseln
		/// </summary>
		private void BrennstoffKosten_ValueChanged(object sender, EventArgs e)
		{
			// Fuel cost is stored as entered and does not touch the grid.
			dataSet.Data.OffgridBrennstoffKosten = numBrennstoffkosten.Value.ToDouble();
		}

		#endregion
		#region function 'BrennstoffPreissteigerung_ValueChanged'

		/// <summary>
		/// Brennstoffpreisvereinbarung
		/// </summary>
		/// <param name="sender">Sender des Events.</param>
		/// <param name="e">Argument des Events.</param>
		private void BrennstoffPreissteigerung_ValueChanged(object sender, EventArgs e)
		{
			// Stored as entered, unlike Kapitalzins_ValueChanged, which divides by 100: an entry
			// of 3 stays 3 in the model.
			dataSet.Data.OffgridBrennstoffPreissteigerung = numBrennstoffPreissteigerung.Value.ToDouble();
		}

		#endregion
		#region function 'Arbeitskosten_ValueChanged'

		/// <summary>
		/// Arbeitskosten Value wechseln
		/// </summary>
		private void Arbeitskosten_ValueChanged(object sender, EventArgs e)
		{
			// Labour cost is stored as entered; like the other cost handlers it also runs while
			// LoadData fills the editor.
			dataSet.Data.OffgridArbeitskosten = numArbeitskosten.Value.ToDouble();
		}

		#endregion
		#endregion event functions

		#region Disposable

		/// <summary>
		/// Wird zum Überprüfen von unbenutzten Ressourcen verwendet.
		/// </summary>
		/// <param name="disposing"><b>true</b> verwenden, falls verwaltete Ressourcen gelöscht werden können</param>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed when managed resources are being released and the
			// container exists.
			if (disposing && (components != null))
			{
				// Releases the designer components container only when managed resources are being
				// freed.
				components.Dispose();
			}
			// Called in every case, so base class cleanup runs whether or not disposing is true.
			base.Dispose(disposing);
		}

		#endregion Disposable

		#region InitializeComponent

		/// <summary>
		/// Für Designers-unterstützung benötigte Methode. Der Inhalt dieser Methode kann mit dem Code-Editor
		/// nicht geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mainGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.groupLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.costsPanel = new System.Windows.Forms.Panel();
			this.costsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblJahr = new System.Windows.Forms.Label();
			this.numBrennstoffPreissteigerung = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblBrennstoffPreissteigerung = new System.Windows.Forms.Label();
			this.lblKabelkosten = new System.Windows.Forms.Label();
			this.numKabelkosten = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.numBrennstoffkosten = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblLiter = new System.Windows.Forms.Label();
			this.lblBrennstoffkosten = new System.Windows.Forms.Label();
			this.numArbeitskosten = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblArbeitskosten = new System.Windows.Forms.Label();
			this.lblSonstigeKosten = new System.Windows.Forms.Label();
			this.numSonstigeKosten = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.topPanel = new System.Windows.Forms.Panel();
			this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblKapitalzinsProzent = new System.Windows.Forms.Label();
			this.numKapitalzins = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblBetrachtungszeitraum = new System.Windows.Forms.Label();
			this.lblKapitalzins = new System.Windows.Forms.Label();
			this.numBetrachtungszeitraum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lblJahre = new System.Windows.Forms.Label();
			this.mainLayoutPanel.SuspendLayout();
			this.mainGroupBox.SuspendLayout();
			this.groupLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.costsPanel.SuspendLayout();
			this.costsLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBrennstoffPreissteigerung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numKabelkosten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBrennstoffkosten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numArbeitskosten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSonstigeKosten)).BeginInit();
			this.topPanel.SuspendLayout();
			this.topLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numKapitalzins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBetrachtungszeitraum)).BeginInit();
			this.SuspendLayout();
			// 
			// mainLayoutPanel
			// 
			this.mainLayoutPanel.AllowDrop = true;
			this.mainLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mainLayoutPanel.ColumnCount = 6;
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.mainLayoutPanel.Controls.Add(this.mainGroupBox, 1, 1);
			this.mainLayoutPanel.Location = new System.Drawing.Point(0, 34);
			this.mainLayoutPanel.Name = "wirtschaftlichkeitOffgridTaPageLayoutPanel";
			this.mainLayoutPanel.RowCount = 6;
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.mainLayoutPanel.Size = new System.Drawing.Size(755, 402);
			this.mainLayoutPanel.TabIndex = 1;
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mainLayoutPanel.SetColumnSpan(this.mainGroupBox, 4);
			this.mainGroupBox.Controls.Add(this.groupLayoutPanel);
			this.mainGroupBox.Location = new System.Drawing.Point(13, 13);
			this.mainGroupBox.Name = "wirtschaftlichkeitOffgridTaPageGroupBox";
			this.mainLayoutPanel.SetRowSpan(this.mainGroupBox, 4);
			this.mainGroupBox.Size = new System.Drawing.Size(729, 376);
			this.mainGroupBox.TabIndex = 1;
			this.mainGroupBox.TabStop = false;
			// 
			// groupLayoutPanel
			// 
			this.groupLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupLayoutPanel.ColumnCount = 6;
			this.groupLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.31956F));
			this.groupLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.32506F));
			this.groupLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.68595F));
			this.groupLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.63637F));
			this.groupLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.427F));
			this.groupLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.60606F));
			this.groupLayoutPanel.Controls.Add(this.ultraGrid1, 0, 0);
			this.groupLayoutPanel.Controls.Add(this.costsPanel, 0, 4);
			this.groupLayoutPanel.Controls.Add(this.topPanel, 0, 0);
			this.groupLayoutPanel.Location = new System.Drawing.Point(6, 10);
			this.groupLayoutPanel.Name = "wirtschaftlichkeitOffgridTaPageLayoutPanel";
			this.groupLayoutPanel.RowCount = 6;
			this.groupLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.55556F));
			this.groupLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.5F));
			this.groupLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
			this.groupLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.333333F));
			this.groupLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.83333F));
			this.groupLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.groupLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.groupLayoutPanel.Size = new System.Drawing.Size(717, 360);
			this.groupLayoutPanel.TabIndex = 1;
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupLayoutPanel.SetColumnSpan(this.ultraGrid1, 6);
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraGrid1.DisplayLayout.Appearance = appearance22;
			this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance23.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance23;
			appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
			this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance25.BackColor2 = System.Drawing.SystemColors.Control;
			appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
			this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
			appearance26.BackColor = System.Drawing.SystemColors.Window;
			appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance26;
			appearance27.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance27;
			this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGrid1.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
			appearance28.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance28;
			appearance29.BorderColor = System.Drawing.Color.LightGray;
			appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
			this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance29;
			this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
			appearance30.BackColor = System.Drawing.SystemColors.Control;
			appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance30.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance30;
			this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance31.BackColor = System.Drawing.SystemColors.Window;
			appearance31.BorderColor = System.Drawing.Color.Silver;
			appearance31.TextHAlignAsString = "Left";
			this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance31;
			this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
			this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid1.Location = new System.Drawing.Point(2, 38);
			this.ultraGrid1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
			this.ultraGrid1.Name = "wirtschaftlichkeitOffgridTaPageGrid";
			this.groupLayoutPanel.SetRowSpan(this.ultraGrid1, 3);
			this.ultraGrid1.Size = new System.Drawing.Size(713, 208);
			this.ultraGrid1.TabIndex = 3;
			this.ultraGrid1.Tag = "FONT_TAHOMA";
			this.ultraGrid1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_Cellchanged);
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			// 
			// costsPanel
			// 
			this.groupLayoutPanel.SetColumnSpan(this.costsPanel, 6);
			this.costsPanel.Controls.Add(this.costsLayoutPanel);
			this.costsPanel.Location = new System.Drawing.Point(3, 251);
			this.costsPanel.Name = "wirtschaftlichkeitOffgridPanel";
			this.groupLayoutPanel.SetRowSpan(this.costsPanel, 2);
			this.costsPanel.Size = new System.Drawing.Size(711, 104);
			this.costsPanel.TabIndex = 3;
			// 
			// costsLayoutPanel
			// 
			this.costsLayoutPanel.ColumnCount = 6;
			this.costsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.87546F));
			this.costsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.12454F));
			this.costsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
			this.costsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
			this.costsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
			this.costsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
			this.costsLayoutPanel.Controls.Add(this.lblJahr, 5, 1);
			this.costsLayoutPanel.Controls.Add(this.numBrennstoffPreissteigerung, 4, 1);
			this.costsLayoutPanel.Controls.Add(this.lblBrennstoffPreissteigerung, 3, 1);
			this.costsLayoutPanel.Controls.Add(this.lblKabelkosten, 0, 0);
			this.costsLayoutPanel.Controls.Add(this.numKabelkosten, 1, 0);
			this.costsLayoutPanel.Controls.Add(this.numBrennstoffkosten, 4, 0);
			this.costsLayoutPanel.Controls.Add(this.lblLiter, 5, 0);
			this.costsLayoutPanel.Controls.Add(this.lblBrennstoffkosten, 3, 0);
			this.costsLayoutPanel.Controls.Add(this.numArbeitskosten, 1, 1);
			this.costsLayoutPanel.Controls.Add(this.lblArbeitskosten, 0, 1);
			this.costsLayoutPanel.Controls.Add(this.lblSonstigeKosten, 0, 2);
			this.costsLayoutPanel.Controls.Add(this.numSonstigeKosten, 1, 2);
			this.costsLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.costsLayoutPanel.Name = "wirtschaftlichkeitOffgridUeberschriftenPanelLayoutPanel";
			this.costsLayoutPanel.RowCount = 3;
			this.costsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.costsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.costsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.costsLayoutPanel.Size = new System.Drawing.Size(715, 98);
			this.costsLayoutPanel.TabIndex = 0;
			// 
			// lblJahr
			// 
			this.lblJahr.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblJahr.AutoSize = true;
			this.lblJahr.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblJahr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblJahr.Location = new System.Drawing.Point(580, 40);
			this.lblJahr.Name = "wirtschaftlichkeitOffgridBrennstoffJahrLabel";
			this.lblJahr.Size = new System.Drawing.Size(43, 13);
			this.lblJahr.TabIndex = 19;
			this.lblJahr.Text = "/ Jahr";
			// 
			// numBrennstoffPreissteigerung
			// 
			this.numBrennstoffPreissteigerung.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.numBrennstoffPreissteigerung.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.numBrennstoffPreissteigerung.Location = new System.Drawing.Point(475, 35);
			this.numBrennstoffPreissteigerung.MaskInput = "nnn.nnn,nn %";
			this.numBrennstoffPreissteigerung.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numBrennstoffPreissteigerung.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numBrennstoffPreissteigerung.Name = "wirtschaftlichkeitOffgridBrennstoffPreissteigerungNumericEditor";
			this.numBrennstoffPreissteigerung.PromptChar = ' ';
			this.numBrennstoffPreissteigerung.Size = new System.Drawing.Size(99, 22);
			this.numBrennstoffPreissteigerung.TabIndex = 8;
			this.numBrennstoffPreissteigerung.ValueChanged += new System.EventHandler(this.BrennstoffPreissteigerung_ValueChanged);
			// 
			// lblBrennstoffPreissteigerung
			// 
			this.lblBrennstoffPreissteigerung.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblBrennstoffPreissteigerung.AutoSize = true;
			this.lblBrennstoffPreissteigerung.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblBrennstoffPreissteigerung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblBrennstoffPreissteigerung.Location = new System.Drawing.Point(319, 40);
			this.lblBrennstoffPreissteigerung.Name = "wirtschaftlichkeitOffgridBrennstoffPreissteigerungLabel";
			this.lblBrennstoffPreissteigerung.Size = new System.Drawing.Size(135, 13);
			this.lblBrennstoffPreissteigerung.TabIndex = 17;
			this.lblBrennstoffPreissteigerung.Text = "Brennstoffpreissteigerung";
			// 
			// lblKabelkosten
			// 
			this.lblKabelkosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblKabelkosten.AutoSize = true;
			this.lblKabelkosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblKabelkosten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblKabelkosten.Location = new System.Drawing.Point(3, 9);
			this.lblKabelkosten.Name = "wirtschaftlichkeitOffgridKabelkostenLabel";
			this.lblKabelkosten.Size = new System.Drawing.Size(88, 13);
			this.lblKabelkosten.TabIndex = 13;
			this.lblKabelkosten.Text = "Kosten der Kabel";
			// 
			// numKabelkosten
			// 
			this.numKabelkosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.numKabelkosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.numKabelkosten.Location = new System.Drawing.Point(127, 4);
			this.numKabelkosten.Name = "wirtschaftlichkeitOffgridKabelkostenNumericEditor";
			this.numKabelkosten.Size = new System.Drawing.Size(84, 22);
			this.numKabelkosten.TabIndex = 4;
			this.numKabelkosten.ValueChanged += new System.EventHandler(this.Kabelkosten_ValueChanged);
			// 
			// numBrennstoffkosten
			// 
			this.numBrennstoffkosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.numBrennstoffkosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.numBrennstoffkosten.Location = new System.Drawing.Point(475, 4);
			this.numBrennstoffkosten.Name = "wirtschaftlichkeitOffgridBrennstoffkostenNumericEditor";
			this.numBrennstoffkosten.Size = new System.Drawing.Size(99, 22);
			this.numBrennstoffkosten.TabIndex = 7;
			this.numBrennstoffkosten.ValueChanged += new System.EventHandler(this.BrennstoffKosten_ValueChanged);
			// 
			// lblLiter
			// 
			this.lblLiter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblLiter.AutoSize = true;
			this.lblLiter.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblLiter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLiter.Location = new System.Drawing.Point(580, 9);
			this.lblLiter.Name = "wirtschaftlichkeitOffgridLiterLabel";
			this.lblLiter.Size = new System.Drawing.Size(16, 13);
			this.lblLiter.TabIndex = 9;
			this.lblLiter.Text = "/ l";
			// 
			// lblBrennstoffkosten
			// 
			this.lblBrennstoffkosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblBrennstoffkosten.AutoSize = true;
			this.lblBrennstoffkosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblBrennstoffkosten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblBrennstoffkosten.Location = new System.Drawing.Point(319, 9);
			this.lblBrennstoffkosten.Name = "wirtschaftlichkeitOffgridBrennstoffkostenLabel";
			this.lblBrennstoffkosten.Size = new System.Drawing.Size(90, 13);
			this.lblBrennstoffkosten.TabIndex = 1;
			this.lblBrennstoffkosten.Text = "Brennstoffkosten";
			// 
			// numArbeitskosten
			// 
			this.numArbeitskosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.numArbeitskosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.numArbeitskosten.Location = new System.Drawing.Point(127, 35);
			this.numArbeitskosten.Name = "wirtschaftlichkeitOffgridArbeitskostenNumericEditor";
			this.numArbeitskosten.Size = new System.Drawing.Size(84, 22);
			this.numArbeitskosten.TabIndex = 5;
			this.numArbeitskosten.ValueChanged += new System.EventHandler(this.Arbeitskosten_ValueChanged);
			// 
			// lblArbeitskosten
			// 
			this.lblArbeitskosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblArbeitskosten.AutoSize = true;
			this.lblArbeitskosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblArbeitskosten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblArbeitskosten.Location = new System.Drawing.Point(3, 40);
			this.lblArbeitskosten.Name = "wirtschaftlichkeitOffgridArbeitskostenLabel";
			this.lblArbeitskosten.Size = new System.Drawing.Size(73, 13);
			this.lblArbeitskosten.TabIndex = 2;
			this.lblArbeitskosten.Text = "Arbeitskosten";
			// 
			// lblSonstigeKosten
			// 
			this.lblSonstigeKosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblSonstigeKosten.AutoSize = true;
			this.lblSonstigeKosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblSonstigeKosten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSonstigeKosten.Location = new System.Drawing.Point(3, 73);
			this.lblSonstigeKosten.Name = "wirtschaftlichkeitOffgridArbeitskostenLabel";
			this.lblSonstigeKosten.Size = new System.Drawing.Size(84, 13);
			this.lblSonstigeKosten.TabIndex = 16;
			this.lblSonstigeKosten.Text = "Sonstige Kosten";
			// 
			// numSonstigeKosten
			// 
			this.numSonstigeKosten.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.numSonstigeKosten.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.numSonstigeKosten.Location = new System.Drawing.Point(127, 69);
			this.numSonstigeKosten.Name = "wirtschaftlichkeitOffgridSonstigeKostenNumericEditor";
			this.numSonstigeKosten.Size = new System.Drawing.Size(84, 22);
			this.numSonstigeKosten.TabIndex = 6;
			this.numSonstigeKosten.ValueChanged += new System.EventHandler(this.SonstigeKosten_ValueChanged);
			// 
			// topPanel
			// 
			this.groupLayoutPanel.SetColumnSpan(this.topPanel, 6);
			this.topPanel.Controls.Add(this.topLayoutPanel);
			this.topPanel.Location = new System.Drawing.Point(3, 3);
			this.topPanel.Name = "wirtschaftlichkeitOffgridPanelOben";
			this.topPanel.Size = new System.Drawing.Size(711, 32);
			this.topPanel.TabIndex = 1;
			// 
			// topLayoutPanel
			// 
			this.topLayoutPanel.ColumnCount = 6;
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.84848F));
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.15152F));
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
			this.topLayoutPanel.Controls.Add(this.lblKapitalzinsProzent, 5, 0);
			this.topLayoutPanel.Controls.Add(this.numKapitalzins, 4, 0);
			this.topLayoutPanel.Controls.Add(this.lblBetrachtungszeitraum, 0, 0);
			this.topLayoutPanel.Controls.Add(this.lblKapitalzins, 3, 0);
			this.topLayoutPanel.Controls.Add(this.numBetrachtungszeitraum, 1, 0);
			this.topLayoutPanel.Controls.Add(this.lblJahre, 2, 0);
			this.topLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.topLayoutPanel.Name = "wirtschaftlichkeitOffgridBetrachtungszeitraumPanelLayoutPanel";
			this.topLayoutPanel.RowCount = 1;
			this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.topLayoutPanel.Size = new System.Drawing.Size(715, 26);
			this.topLayoutPanel.TabIndex = 1;
			// 
			// lblKapitalzinsProzent
			// 
			this.lblKapitalzinsProzent.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblKapitalzinsProzent.AutoSize = true;
			this.lblKapitalzinsProzent.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblKapitalzinsProzent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblKapitalzinsProzent.Location = new System.Drawing.Point(581, 6);
			this.lblKapitalzinsProzent.Name = "wirtschaftlichkeitOffgridKapitalzinsProzentLabel";
			this.lblKapitalzinsProzent.Size = new System.Drawing.Size(18, 13);
			this.lblKapitalzinsProzent.TabIndex = 18;
			this.lblKapitalzinsProzent.Text = "%";
			// 
			// numKapitalzins
			// 
			this.numKapitalzins.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.numKapitalzins.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.numKapitalzins.Location = new System.Drawing.Point(475, 3);
			this.numKapitalzins.MaskInput = "nnn.nnn,nn %";
			this.numKapitalzins.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numKapitalzins.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numKapitalzins.Name = "wirtschaftlichkeitOffgridKapitalzinsNumericEditor";
			this.numKapitalzins.PromptChar = ' ';
			this.numKapitalzins.Size = new System.Drawing.Size(100, 22);
			this.numKapitalzins.TabIndex = 2;
			this.numKapitalzins.ValueChanged += new System.EventHandler(this.Kapitalzins_ValueChanged);
			// 
			// lblBetrachtungszeitraum
			// 
			this.lblBetrachtungszeitraum.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblBetrachtungszeitraum.AutoSize = true;
			this.lblBetrachtungszeitraum.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblBetrachtungszeitraum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblBetrachtungszeitraum.Location = new System.Drawing.Point(3, 6);
			this.lblBetrachtungszeitraum.Name = "wirtschaftlichkeitOffgridBetrachtungszeitraumLabel";
			this.lblBetrachtungszeitraum.Size = new System.Drawing.Size(112, 13);
			this.lblBetrachtungszeitraum.TabIndex = 0;
			this.lblBetrachtungszeitraum.Text = "Betrachtungszeitraum";
			// 
			// lblKapitalzins
			// 
			this.lblKapitalzins.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblKapitalzins.AutoSize = true;
			this.lblKapitalzins.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblKapitalzins.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblKapitalzins.Location = new System.Drawing.Point(318, 6);
			this.lblKapitalzins.Name = "wirtschaftlichkeitOffgridKapitalzinsLabel";
			this.lblKapitalzins.Size = new System.Drawing.Size(57, 13);
			this.lblKapitalzins.TabIndex = 16;
			this.lblKapitalzins.Text = "Kapitalzins";
			// 
			// numBetrachtungszeitraum
			// 
			this.numBetrachtungszeitraum.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.numBetrachtungszeitraum.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.numBetrachtungszeitraum.Location = new System.Drawing.Point(126, 3);
			this.numBetrachtungszeitraum.MaxValue = 100;
			this.numBetrachtungszeitraum.MinValue = 0;
			this.numBetrachtungszeitraum.Name = "wirtschaftlichkeitOffgridBetrachtungszeitraumNumericEditor";
			this.numBetrachtungszeitraum.PromptChar = ' ';
			this.numBetrachtungszeitraum.Size = new System.Drawing.Size(76, 22);
			this.numBetrachtungszeitraum.TabIndex = 1;
			this.numBetrachtungszeitraum.ValueChanged += new System.EventHandler(this.Betrachtungszeitraum_ValueChanged);
			// 
			// lblJahre
			// 
			this.lblJahre.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.lblJahre.AutoSize = true;
			this.lblJahre.Font = new System.Drawing.Font(StringDecryptor.Get(930), 8F);
			this.lblJahre.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblJahre.Location = new System.Drawing.Point(208, 6);
			this.lblJahre.Name = "wirtschaftlichkeitOffgridBetrachtungszeitraumLabel";
			this.lblJahre.Size = new System.Drawing.Size(34, 13);
			this.lblJahre.TabIndex = 8;
			this.lblJahre.Text = "Jahre";
			// 
			// ucEconomyOffGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(700, 430);
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainLayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ucEconomyOffGrid";
			this.Size = new System.Drawing.Size(755, 441);
			this.Tag = "FONT_TAHOMA";
			this.mainLayoutPanel.ResumeLayout(false);
			this.mainGroupBox.ResumeLayout(false);
			this.groupLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.costsPanel.ResumeLayout(false);
			this.costsLayoutPanel.ResumeLayout(false);
			this.costsLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numBrennstoffPreissteigerung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numKabelkosten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBrennstoffkosten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numArbeitskosten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSonstigeKosten)).EndInit();
			this.topPanel.ResumeLayout(false);
			this.topLayoutPanel.ResumeLayout(false);
			this.topLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numKapitalzins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBetrachtungszeitraum)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion InitializeComponent
	}
}
