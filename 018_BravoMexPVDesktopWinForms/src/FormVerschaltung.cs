/*
 * Dialog that searches automatic inverter wirings for a list of module areas, pages through the
 * results and hands back the one the user picks. The constructor builds the module area table,
 * giving each area a colour, and shows the start prompt. The start button runs the search
 * asynchronously into _verschaltungen and resets paging to page one. _von and _bis hold the
 * 1-based inclusive range of the current page. InitialisePvSystemView rebuilds one tagged result
 * panel per wiring in that range, while clicks, double clicks and the arrow keys move
 * _ausgewaehlteVs, and takeSelectedVerschaltung copies the chosen entry into WRVerschaltung. Any
 * change of inverter selection, limits or parameters calls Reset, which drops the results until a
 * new search runs.
 */
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.HelpController;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Common.GUI;
using QuareTix.PV.Main.Inverter;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Main._oldStructure;
using QuareTix.Common;
using GMap.NET.WindowsForms;
using QuareTix.PV.Main.DB;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;
using Infragistics.Win.Misc;
using System.Linq;

namespace BravoMex.PV.Desktop.WinForms
{
	using ProjectModel = BravoMex.PV.Models.ProjectModel;
	public partial class FormVerschaltung : System.Windows.Forms.Form
	{
		#region Private Fields 

		/// <summary>
		/// Palette for module areas, indexed by area position modulo its length; the same colours
		/// tint the table rows and the wiring boxes.
		/// </summary>
		private readonly Color[] _farben;
		/// <summary>
		/// Module areas the wirings are searched for; set once in the constructor and read by every
		/// search, the table and each wiring box.
		/// </summary>
		private readonly ModuleAreaList _modulliste;
		/// <summary>
		/// 1-based index of the first wiring on the current page, set by increaseRange.
		/// </summary>
		private int _von;
		/// <summary>
		/// 1-based inclusive index of the last wiring on the page, clamped to the result count, so
		/// it is 0 when there are no results.
		/// </summary>
		private int _bis;
		/// <summary>
		/// Click handler shared by a result panel, its header and its boxes, so a click anywhere
		/// selects that panel; recreated for each panel in InitialisePvSystemView.
		/// </summary>
		private EventHandler _maxPanel_Click;
		/// <summary>
		/// Double-click handler, wired the same way, that takes the selection and closes the dialog
		/// with OK.
		/// </summary>
		private EventHandler OB_DoubleClickAuswahl;
		/// <summary>
		/// All wirings of the last search in the order the search returned them; not null after
		/// construction or after a search.
		/// </summary>
		private List<AutomaticPvSystem> _verschaltungen;
		/// <summary>
		/// Maps a module area Id to its palette colour; rebuilt by createModulAreTablelPanels and
		/// handed to every wiring box.
		/// </summary>
		private Dictionary<Guid, Color> _featureColors;
		/// <summary>
		/// The result panel being built; createVerbox adds its boxes to whatever panel this field
		/// holds at that moment.
		/// </summary>
		private Panel _maxPanel;
		/// <summary>
		/// Selected wiring as a 1-based position on the current page, matching the Tag of its
		/// result panel.
		/// </summary>
		private int _ausgewaehlteVs;
		/// <summary>
		/// Holds the chosen wiring behind the public WRVerschaltung property.
		/// </summary>
		private WRVerschaltung _wrVerschaltung;
		/// <summary>
		/// Remaining inverter list passed to the constructor, added to each candidate when its
		/// phase imbalance is calculated.
		/// </summary>
		private WRVerschaltung _wrAverschaltung;
		/// <summary>
		/// Wirings of the current page as returned by teilResult; getSchieflast and
		/// takeSelectedVerschaltung index into it by page position.
		/// </summary>
		private List<AutomaticPvSystem> _result;
        /// <summary>
        /// Search state, which decides the text Update_Result shows and whether
        /// InitialisePvSystemView builds panels at all.
        /// </summary>
        private VerschaltungenBerechnung _status;

		#endregion Private Fields


		#region Constructors 

		/// <summary>
		/// _verschaltungen and _modulliste must both be set before cB_moduleareaChangeEvent,
		/// because it builds the table from the module areas and clears the result list through
		/// Reset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FormVerschaltung(ModuleAreaList modulliste, WRVerschaltung aRestWrListe)
		{
			InitializeComponent();

			
            _farben = new Color[]
            {
                Color.Black, 
                Color.DarkOliveGreen, 
                Color.Purple,
                Color.DeepPink,
                Color.MediumPurple,
                Color.Orange,
                Color.CadetBlue,
                Color.Chocolate,
                ProgramManagement.Gui.Colors.HeadersAndDiagram,
                Color.Aqua,
                Color.Fuchsia,
                Color.DarkGreen,
                Color.Brown,
                Color.Blue,
                Color.DarkOrange,
                Color.Crimson,
                Color.DarkGray
            };

			GuiConfig.Instance.ConfigureControls(this);
			_verschaltungen = new List<AutomaticPvSystem>();
			WrvRestWr = aRestWrListe;
			_modulliste = modulliste;

			labelAnzahlWr.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			label_gueteDerVerschaltung.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			label_Schieflast.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			label_Wechselrichtermodell.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			label_Verschaltung.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			labelDimFaktor.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			labelModulanzahl.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			
			// The imbalance column header is shown only when the project's grid is three-phase.
			label_Schieflast.Visible = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel.IsDreiPhasig;
			KeyPreview = true;
			// Builds the module area table and the empty result state before the labels are
			// translated.
			cB_moduleareaChangeEvent();
			// FilterList(true) runs the database filter for the module areas before the suitable
			// inverters are counted for the label.
			FilterList(true);
			Translate();
		} 

        /// <summary>
        /// Overwrites the designer captions with resource texts; it runs last in the constructor,
        /// after every control exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
            (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Translate()
        {
            this.Text = Resources.RS_WechselrichterverschaltungBerechnen;
            bt_Selection.Text = Resources.RS_Auswahl;
            bt_Berechnen.Text = Resources.RS_Starten;
            button_OK.Text = Resources.RS_OK;
            button_Cancel.Text = Resources.RS_Abbrechen;

            labelWr.Text = Resources.RS_Wechselrichter;
            labelDimFaktor.Text = Resources.RS_Dimensionierungsfaktor;
            label_gueteDerVerschaltung.Text = Resources.RS_GueteDerVerschaltung;
            labelModulanzahl.Text = Resources.RS_Modulanzahl;
            label_Schieflast.Text = Resources.RS_Schieflast;
            label_Wechselrichtermodell.Text = Resources.RS_Wechselrichtermodell;
            label_Verschaltung.Text = Resources.RS_Verschaltung;
            label_VerschaltungErklaerung.Text = Resources.RS_VerschaltungenBerechnen;
            labelAnzahlWr.Text = Resources.RS_AnzahlWechselrichter;
            linkVsGrenzen.Text = Resources.RS_Verschaltungsgrenzen;
            linkAVParam.Text = Resources.RS_AnzeigeUndKriterien;
        }
		#endregion Constructors 

		#region Properties 

		/// <summary>
		/// Public result of the dialog, written by takeSelectedVerschaltung; the module area table
		/// controller is also built from its current value.
		/// </summary>
		public WRVerschaltung WRVerschaltung
		{
            [System.Runtime.CompilerServices.MethodImpl
                (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _wrVerschaltung; }
            [System.Runtime.CompilerServices.MethodImpl
                (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _wrVerschaltung = value; }
		}

        /// <summary>Wrv rest wr = restliche WR-Liste</summary>
        private WRVerschaltung WrvRestWr
		{
            [System.Runtime.CompilerServices.MethodImpl
                (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _wrAverschaltung; }
            [System.Runtime.CompilerServices.MethodImpl
                (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _wrAverschaltung = value; }
		}

		/// <summary>
		/// Page size, read from the ini settings on every access. All paging formulas divide by it.
		/// </summary>
		private int AnzahlVsProSeite
		{
			[System.Runtime.CompilerServices.MethodImpl
				(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return ProgramManagement.Ini.Verschaltung.Wechselrichter.AnzahlVsProSeite; }
		}

		#endregion Properties 

		#region Methods 

		/// <summary>
		/// Drops all results and shows the prompt to start a search. This runs after every change
		/// of limits, parameters or module areas.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Reset()
		{
			_verschaltungen.Clear();
			
			_status = VerschaltungenBerechnung.Initial;
			Update_Result(_status);
		}

		/// <summary>
		/// Switches all buttons and links together; the search turns them off so no second search,
		/// selection change or close can start while it runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ButtonYesSettings(bool c)
		{
			bt_Berechnen.Enabled = c;
			bt_Selection.Enabled = c;
			button_help.Enabled = c;
			button_OK.Enabled = c;
			button_Cancel.Enabled = c;
			linkVsGrenzen.Enabled = c;
			linkAVParam.Enabled = c;
		}

		/// <summary>
		/// Click handler of bt_Berechnen. Flow: show the progress window, load the inverter
		/// products, build the search from them, await its result, then show page one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private async void bt_starten_Click(object sender, System.EventArgs e)
		{
			ButtonYesSettings(false);

			try
			{
				_status = VerschaltungenBerechnung.Angetsarted;

				// Shows a progress window for the suitable inverters and the module area count. It
				// is shown before the search so the user sees feedback during the long synchronous
				// run.
				var form = new FormMessage(
                    ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(at => at.IsSuitable).Count(),
                    _modulliste.Count);
				
				form.Show();

				// The products are loaded for the given module areas and passed, with the progress
				// window and the ini tolerance flag, to the factory that builds the search.
				var productsPvInverters = new DatabaseWrapper().AllInverters(_modulliste);

				var pvSystemBoundary = new PvSystemBoundary(
                    AutomaticVsFactory.CreateAutomaticVs(QuareTix.PV.Main.ProjectController.ProjectModel, _modulliste, form, productsPvInverters, ProgramManagement.Ini.Verschaltung.Wechselrichter.IsToleranz));

				form.BeginFirstStep();
				// Lets the progress window paint before AutomatischeVerschaltung blocks the UI
				// thread.
				System.Windows.Forms.Application.DoEvents();

               _verschaltungen = 
                    await pvSystemBoundary.AutomatischeVerschaltung(60);

				// A null result is treated as running out of memory. It is replaced by an empty
				// list so the paging and view code can assume a non-null list.
				if (_verschaltungen == null)
				{
					_status = VerschaltungenBerechnung.SpeicherNotEnough;
					_verschaltungen = new List<AutomaticPvSystem>();
				}

                // Must run before InitialisePvSystemView, which reads _von and _bis. Example with
                // 5 per page and 12 results: _von = 1, _bis = 5; with an empty result _bis is 0
                // and only the info label appears.
                initialiseRange();

				InitialisePvSystemView();
			}
			finally
			{
				// Runs even when the search throws, so the dialog is never left with all of its
				// controls disabled.
				ButtonYesSettings(true);
			}
		}

		/// <summary>
		/// The OK button has DialogResult OK in the designer, so the dialog closes after this
		/// handler has stored the selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OB_OkButnClicked(object sender, System.EventArgs e)
		{
			takeSelectedVerschaltung();
		}

		/// <summary>
		/// Click handler of bt_Selection, as wired in InitializeComponent; the inverter selection
		/// opens with this window's handle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void bt_Berechnen_Click(object sender, System.EventArgs e)
		{
			// The list and the results are only reset when the inverter selection has actually
			// changed.
			bool inverterSelectionIsChanged = new DatabaseWrapper().WechselrichterAuswahl(_modulliste, Handle);

			if (!inverterSelectionIsChanged)
			{
				return;
			}

			// Passes false because the selection dialog has already filtered the inverters. Only
			// the count label is refreshed.
			FilterList(false);
			
			_status = VerschaltungenBerechnung.Initial;
			Reset();
		}

		/// <summary>
		/// Click handler of the help button; F1 goes through FormVerschaltung_HelpRequested to the
		/// same help topic.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OB_FormVerschaltung_HelpRequested(object sender, System.EventArgs e)
		{
			new HelpController().ShowHelp(HelpIDs.Inverter_Configuration);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FormVerschaltung_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs e)
		{
			new HelpController().ShowHelp(HelpIDs.Inverter_Configuration);
		}

		/// <summary>
		/// c is a 0-based index into _result, so _result must already hold the current page.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Models.SchieflastResult getSchieflast(int c)
		{
            // The phase imbalance is worked out over the remaining inverters together with
            // candidate c of the current page, so every candidate is judged as it would be after
            // it is applied.
            List<WrModel> wrModelListe = new List<WrModel>(WrvRestWr);
            wrModelListe.AddRange(_result[c]);

			// Whether the imbalance is checked, and the allowed value, come from the project's
			// wiring limits.
			VerschaltungsGrenzen vsGrenzen = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;

			var schieflastObj = new SchieflastDTO()
			{
				AllowedSchieflast = vsGrenzen.Schieflast.Value,
				HasSchieflast = vsGrenzen.IstSchieflast,
                DreiPhasigesNetz = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel.IsDreiPhasig,
            };

            return SchieflastFactory
                .CreateSchieflast(wrModelListe, schieflastObj, QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.SchieflastListe).CalculateSchieflast();
		}

		/// <summary>
		/// Called by RefreshGUI before it adds the links for the current block of pages.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void clearList()
		{
			// Counts down from the end because the collection shrinks while it is being walked.
			// Only the page links are removed here; the prev and next buttons and the range label
			// stay.
			for (int c3 = panelRange.Controls.Count - 1; c3 >= 0; c3--)
			{
				if (panelRange.Controls[c3] is LinkLabel)
				{
					panelRange.Controls.RemoveAt(c3);
				}
			}
		}

		/// <summary>
		/// Builds one box for a group of identical inverters and appends it below the current
		/// content of _maxPanel. Example: header height 40 gives box Top 46 and panel height 46
		/// plus the box height; a second box starts 6 px below that.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void createVerbox(List<WrModel> wrs, AutomaticPvSystem avs)
		{
			AbstractVerschaltungsbox vb = null;

			// Only groups of 1 to 3 inverters have a matching box type. Any other count leaves vb
			// as null.
			switch (wrs.Count)
			{
				case 1:
					vb = new Verschaltungsbox(Handle);
					break;
				case 2:
					vb = new ZweierVerschaltungsbox(Handle);
					break;
				case 3:
					vb = new DreierVerschaltungsbox(Handle);
					break;
			}
			vb.ModulFeldFarbe = _featureColors;
			vb.AreaList = _modulliste;
			vb.Verschaltung = avs;
			vb.Wr1 = wrs[0];
			if (wrs.Count > 1)
				vb.Wr2 = wrs[1];
			if (wrs.Count > 2)
				vb.Wr3 = wrs[2];
			// The box gets the panel's click handlers so clicking it selects its panel; Load and
			// Adapt run only after all properties are set.
			vb.VSClickEvent = _maxPanel_Click;
			vb.DoubleClickEvent = OB_DoubleClickAuswahl;
			vb.Load();
			vb.Adapt();
			// Boxes are stacked under the header with a 6 px gap, and the result panel grows to
			// fit each box it takes.
			vb.Top = _maxPanel.Height + 6;
			_maxPanel.Height = _maxPanel.Height + 6 + vb.Height;
			_maxPanel.Controls.Add(vb);
		}

		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Form_VsLoesungen_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees the arrow keys even when a child control has
			// focus. Example with 5 per page and 12 results: page 3 shows 2 wirings, so Down stops
			// at 2.
			if (e.KeyCode == Keys.Down)
			{
				// Keeps the selection on the wirings the current page shows (the last page can
				// hold fewer than the configured page size).
				if (_ausgewaehlteVs != _bis - _von + 1)
				{
					_ausgewaehlteVs = _ausgewaehlteVs + 1;
				}


				SetSelectedPanel();
			}

			if (e.KeyCode == Keys.Up)
			{
				// Up stops at the first wiring of the page.
				if (_ausgewaehlteVs != 1)
				{
					_ausgewaehlteVs = _ausgewaehlteVs - 1;
				}

				SetSelectedPanel();
			}
		}

		/// <summary>
		/// Hover handler of a header's quality display; _verschaltungen.Max needs a non-empty list,
		/// which holds whenever headers exist.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void guete_Click(object sender, EventArgs e)
		{
			VerschaltungsGrenzen vsGrenzen = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
			PictureBox picBox = (PictureBox)sender;

			PunkteDTO punkte = new PunkteDTO()
			{
				MaxAnzahlWr = _verschaltungen.Max(c => c.GesAnzahlAutomatic),
				IsNormalVerschaltung = _modulliste.Count == 1,
				AbsMaxDimFaktor = vsGrenzen.AbsMaxDimFaktor.Value,
				AbsMinDimFaktor = vsGrenzen.AbsMinDimFaktor.Value,
				RelMaxFaktor = vsGrenzen.RelMaxDimFaktor.Value,
				RelMinFaktor = vsGrenzen.RelMinDimFaktor.Value,
			};

			// Opens the quality breakdown for the result stored in the PictureBox Tag. MaxAnzahlWr
			// is the largest inverter count over all results, not only those on the current page.
			var c1 = new FormGuete((AutomaticPvSystem)picBox.Tag, punkte);

			// Forms shown with ShowDialog are not disposed on close, so Dispose is called
			// explicitly.
			c1.ShowDialog();
			c1.Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void increaseRange(int c)
		{
			// Pages are 1-based. _bis is clamped to the list size so the last page may be short.
			// Example with 5 per page and 12 results: page 3 gives _von = 11 and _bis = 12.
			_bis = System.Math.Min(c * AnzahlVsProSeite, _verschaltungen.Count());
			_von = (c * AnzahlVsProSeite) - AnzahlVsProSeite + 1;
			// A page shown starts on its first wiring, as a new search's first page does
			// (initialiseRange) and as the cluster dialog's list does on every page.
			_ausgewaehlteVs = 1;
		}

		/// <summary>
		/// Clears the results panel and, for states with nothing to list, adds one info label, then
		/// always redraws the pager. Text choice: Initial gives the start prompt, SpeicherNotEnough
		/// the memory message, and a started search with no result the default text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Update_Result(VerschaltungenBerechnung c)
		{
			// The result controls are disposed and not only removed, because the view is rebuilt
			// on every page change.
			for (int c1 = panelSchieflast.Controls.Count - 1; c1 >= 0; c1--)
			{
				Control control = panelSchieflast.Controls[c1];
				panelSchieflast.Controls.RemoveAt(c1);
				control.Dispose();
			}
			// Scrolls back to the top so a rebuilt page starts at its first panel.
			panelSchieflast.VerticalScroll.Value = 0;

			// Any state other than a started search, or an empty result, shows a single info
			// label. Its text depends on the state.
			if (!_verschaltungen.Any() || c != VerschaltungenBerechnung.Angetsarted)
			{
				var c3 = new Label()
				{
					Text = Resources.RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt,
					Font = GuiConfig.Instance.AlsavexFont,
					Width = 700,
					Top = 20
				};

				if (c == VerschaltungenBerechnung.SpeicherNotEnough)
				{
					c3.Text = Resources.RS_Speicher_reicht_nicht_aus;
				}

				if (c == VerschaltungenBerechnung.Initial)
				{
					c3.Text = Resources.ErmittelnSieDieWechselrichterkonfigurationenDurchKlickenAufSucheStarten;
				}

				panelSchieflast.Controls.Add(c3);
			}

			RefreshGUI();
		}

		/// <summary>
		/// Shows page one after a new search.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void initialiseRange()
		{
			increaseRange(1);
			_ausgewaehlteVs = 1;
		}

		/// <summary>
		/// Rereads the current page from _von and _bis instead of relying on the last _result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void takeSelectedVerschaltung()
		{
			_result = teilResult(_von, _bis);
			if (_result.Count > 0)
			{
				// _ausgewaehlteVs is the 1-based position on the current page and matches the Tag
				// of the selected result panel. Its range is only checked by the count test above.
				WRVerschaltung = _result[_ausgewaehlteVs - 1];
			}
		}

		/// <summary>
		/// The link text is the page number written by RefreshGUI. Example with 5 per page: link
		/// "3" shows wirings 11 to 15.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OB_LabelSchieflast_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel label = (LinkLabel)sender;

			increaseRange(Convert.ToInt32(label.Text));
			InitialisePvSystemView();
		}

		/// <summary>
		/// Rebuilds the table and drops the results, because results belong to the module areas
		/// they were searched for.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void cB_moduleareaChangeEvent()
		{
			createModulAreTablelPanels();
			_status = VerschaltungenBerechnung.Initial;
			Reset();
		}

		/// <summary>
		/// Builds the module area table: a header label, a grid of the areas and a one-pixel
		/// divider, then gives each area its colour.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void createModulAreTablelPanels()
		{
			panelModuleAreaContainer.Controls.Clear();

			var panelModuleAreaHeader = new Panel()
			{
				Height = 16,
			};
			var labelModMulti = new Label()
			{
				Text = _modulliste.Count > 1
					? Resources.RS_Modulflaechen
						: Resources.RS_Modulflaeche,
				AutoSize = true
			};
			panelModuleAreaHeader.Controls.Add(labelModMulti);

			//Grid
			var panelGridLine = new Panel()
			{
				Height = 1,
				BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars
			};

			// Controller built from the current WRVerschaltung and the areas; its listFlaechen
			// fills the grid.
			var verschaltung = new VerschaltungModuleAreaController(WRVerschaltung, _modulliste);
            AreaGrid moduleAreaGrid = new AreaGrid(Handle);
			moduleAreaGrid.LoadGrid(_modulliste, verschaltung.listFlaechen, false);
			moduleAreaGrid.Columns[1].ReadOnly = true; //changes not allowed

			// Sizes the module area table row to fit the header, the grid and the 8 px divider
			// with spacing.
			tableLayoutPanelSchieflast.RowStyles[1].Height = panelModuleAreaHeader.Height + moduleAreaGrid.Height + 8;

			// Added as line, grid, header; with Top docking the control added last is docked
			// first, so the header sits above the grid and the line is at the bottom.
			panelModuleAreaContainer.Controls.Add(panelGridLine);
			panelModuleAreaContainer.Controls.Add(moduleAreaGrid);
			panelModuleAreaContainer.Controls.Add(panelModuleAreaHeader);

			panelModuleAreaHeader.Dock = DockStyle.Top;
			moduleAreaGrid.Dock = DockStyle.Top;
			panelGridLine.Dock = DockStyle.Bottom;

			//Setup Color
			_featureColors = new Dictionary<Guid, Color>();
			// Row i of the grid is treated as area i of _modulliste, so the grid must list the
			// areas in the same order.
			for (int i = 0; i < _modulliste.Count; i++)
			{
				// Colours repeat once there are more module areas than palette entries. Example
				// with 17 colours: area 17, at index 17, gets colour 0 again. The dictionary key
				// is the area Id, so duplicate Ids would throw here.
				int kOff = i % _farben.Length;
				moduleAreaGrid.Rows[i].DefaultCellStyle.ForeColor = _farben[kOff];
				_featureColors.Add(_modulliste[i].Data.Id, _farben[kOff]);
			}
		}

		/// <summary>
		/// Shared step of the Prev and Next buttons: set the page, then rebuild the panels.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void _setRange(int bIs)
		{
			increaseRange(bIs);
			InitialisePvSystemView();
		}

		/// <summary>
		/// Returns the wirings between two 1-based inclusive positions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public List<AutomaticPvSystem> teilResult(int aFrom, int aTop)
		{
			if (_verschaltungen.Count == 0)
			{
				return _verschaltungen;
			}
			else
			{
				// _von and _bis are 1-based and inclusive, so GetRange takes _bis - _von + 1 items
				// starting at _von - 1. Example: _von = 6 and _bis = 10 take 5 items from index 5.
				// With an empty list the same list instance comes back and no range is read.
				return _verschaltungen.GetRange(aFrom - 1, (aTop - aFrom) + 1);
			}
		}

		/// <summary>
		/// Rebuilds the result panels of the current page. For each wiring: a tagged panel, its
		/// imbalance, test points per connected area, a tolerance check, a header and one box per
		/// inverter group, then vertical placement.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitialisePvSystemView()
		{
			Update_Result(_status);
			if (_status != VerschaltungenBerechnung.Angetsarted)
			{
				return;
			}

			Cursor = BravoMex.Infrastructure.Common.GUI.AlsavexCursors.GardazoCursors.WaitCursor;
			panelSchieflast.SuspendLayout();
			_result = teilResult(_von, _bis);
			// num is the Top of the next result panel.
			int num = 10;

			for (int i = 0; i < _result.Count; i++)
			{
				_maxPanel = new Panel
				{
					Name = "PanelMax",
				};

				// Both handler fields must be set before createVerbox runs, because it reads them
				// for every box.
				_maxPanel_Click = new EventHandler(Max_Panel_Click);
				OB_DoubleClickAuswahl = new EventHandler(OB_DoubleClickAuswahl_Click);

				_maxPanel.Click += _maxPanel_Click;
				_maxPanel.DoubleClick += OB_DoubleClickAuswahl;
				_maxPanel.Width = panelSchieflast.Width - 20;
				// 1-based page position used by SetSelectedPanel, Max_Panel_Click and
				// takeSelectedVerschaltung.
				_maxPanel.Tag = i + 1;

				Models.SchieflastResult schieflast = getSchieflast(i);

				AutomaticPvSystem verschAt = _result[i];

				ProjectModel project = QuareTix.PV.Main.ProjectController.ProjectModel;
				VerschaltungsGrenzen vsGrenzen = project.AllInverterModel.Verschaltungsgrenzen;

				var dict = new
					Dictionary<Guid, PruefstellenResultsDTO>();

				foreach (var wr in verschAt)
                {
                    foreach (Guid areaId in wr.ConnectedModulAreaIDs)
                    {
                        ModuleAreaModel area =
                            _modulliste.FirstOrDefault(c =>
                                c.Data.Id.Equals(areaId));

                        NecTemperatures d = new NecTemperatures(project);

						PruefstellenDTO obj = new PruefstellenDTO()
						{
							Einbausituation = area.UsedEinbausituation,
							PvModuleModel = area.Data.PvModuleModel,
							GLeer = vsGrenzen.GLeerU.Value,
							GMax = vsGrenzen.GMaxMppU.Value,
							GMin = vsGrenzen.GMinMppU.Value,
							TLeer = d.TLeerlauf,
							TMax = d.TMax,
							TMin = d.TMin
						};

						// Areas can be shared by several inverters, but the test points are only
						// calculated once for each area.
						if (!dict.ContainsKey(areaId))
						{
							dict.Add(
								areaId,
								CalculatePruefstellen.Instance.Calculate(obj)
								);
						}
					}
                }

                // The tolerance check covers only the areas connected to this wiring, using the
                // test points collected above; its result goes into the header.
                var controller = new VerschaltungModuleAreaController(verschAt, _modulliste.AreaList(verschAt.ConnectedModulAreaIDs));
                var valid = controller.IsInTolerance(project, dict);

                var header = new HeaderBox(verschAt, valid);
				// A quality of -1 marks a result for which no quality was calculated. In that case
				// the hover details are not wired up.
				if (_result[i].Guete.Equals(-1.0))
				{
                    header.KeineGueteBerechnet = true;
				}
				else
				{
                    header.Guete = _result[i].Guete;
                    header.HoverEvent = guete_Click;
				}

                header.ClickEvent = _maxPanel_Click;
                header.DoubleClickEvent = OB_DoubleClickAuswahl;
                // The header shows the imbalance value and turns red when the allowed limit is
                // exceeded.
                header.Schieflast = schieflast.Schieflast;
                header.IsRed = schieflast.SchieflastUeberschritten;

                header.IsSchieflast = !schieflast.KeineSchieflastBerechnet;

                _maxPanel.Controls.Add(header);
				_maxPanel.Height = header.Height;

				// Each group of identical inverters becomes one box, appended to the panel held in
				// _maxPanel.
				var wrListenList = verschAt.SameInverters;

				foreach (var wrListe in wrListenList)
				{
					createVerbox(wrListe.ToList(), verschAt);
				}

				// Adds 4 px bottom padding below the last box.
				_maxPanel.Height = _maxPanel.Height + 4;

				//Test ob die aktuelle Größer + der nächste hinzukommende Panel über das Maximum steigt
				if (num + _maxPanel.Height > (panelSchieflast.Height))
				{
					//Dann erhöhen
					panelSchieflast.Height = panelSchieflast.Height + _maxPanel.Height;
				}
                // 1: Abstand vom oberen Rand des Panels 
                // 2: Abstand des nächsten Panels vom momentrnen
                //
                //  ------
                //  |    |    Panel 1
                //  |  1 |  
                //  |    |   ------
                //  ------   |    |    Panel 2
                //          2|    |
                //           |    |

                _maxPanel.Top = num;
				// Each result panel starts 26 px below the previous one, and the first starts at
				// 10 px.
				num = num + _maxPanel.Height + 26;

				// Example: a first panel at Top 10 with height 200 makes the next one start at Top
				// 236.
				panelSchieflast.Controls.Add(_maxPanel);
			}

			// Once all panels exist, the panel at _ausgewaehlteVs is highlighted and scrolled into
			// view.
			SetSelectedPanel();
			panelSchieflast.ResumeLayout();
			Cursor = Cursors.Default;

             // By default tab stops at the (if) selected button.
             // Focus on schieflast panel to allow scrolling with down & up keys in results as well.
             panelSchieflast.Focus();
		}

		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Max_Panel_Click(object sender, EventArgs e)
		{
			var c1 = (Control)sender;
			// Walks up from the header or wiring box that was clicked to the enclosing result
			// panel. The Tag of that panel holds the 1-based position on the page. The loop
			// expects a "PanelMax" ancestor to exist.
			while (c1.Name != "PanelMax")
			{
				c1 = c1.Parent;
			}

			_ausgewaehlteVs = Convert.ToInt32(c1.Tag);

			SetSelectedPanel();
		}

		/// <summary>
		/// A double click confirms directly: the selection is stored and the dialog closes with OK,
		/// as the OK button does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OB_DoubleClickAuswahl_Click(object sender, EventArgs e)
		{
			takeSelectedVerschaltung();

			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		[System.Runtime.CompilerServices.MethodImplAttribute
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetSelectedPanel()
		{
			foreach (Control c1 in panelSchieflast.Controls)
			{
				if (c1 is Panel) { 
					c1.BackColor = ProgramManagement.Gui.Colors.BackGround;

					// Only the result panels carry an int Tag. The info label added by
					// Update_Result is a Label and not a Panel, so it never reaches this line.
					if (c1.Tag.ToInt() == _ausgewaehlteVs)
					{
						c1.BackColor = Color.FromArgb(238, 245, 251);
						panelSchieflast.ScrollControlIntoView(c1);
					}
				}
			}
		}

		/// <summary>
		/// Shows the number of suitable inverters and the size of the whole selection, both from
		/// the ini settings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FilterList(bool c)
		{
			if (c)
			{
				// On first load the database filter for the module areas is run before the
				// suitable inverters are counted.
				new DatabaseWrapper().FilterList(_modulliste, true);
			}

			List<LastSelectedProduct> list =
                ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(at => at.IsSuitable).ToList();

			labelWrAuswahl.Text = String.Format("{0} {1}: {2} {3}: {4}", Resources.RS_WechselrichterPlural,
				Resources.RS_Geeignet, list.Count,
				Resources.RS_Auswahl, ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Count);
		}

		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ButtonPrevClick(object c, System.EventArgs e)
		{
            // Maps the first shown index back to its 1-based page number and steps one page back.
            // Example with 5 per page: _von = 11 gives (11 + 4) / 5 = 3, so page 2 (items 6..10)
            // is shown. The Prev button is disabled on page 1, so page 0 is not reached from here.
            var currentScale = (_von + AnzahlVsProSeite - 1) / AnzahlVsProSeite;
            _setRange(currentScale - 1);
        }

		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ButtonNextClick(object c, System.EventArgs e)
		{
			// Works because _bis is a multiple of AnzahlVsProSeite on every page except the last,
			// and the Next button is disabled on the last page. Example with 5 per page: _bis = 10
			// gives 10 / 5 + 1 = 3, so items 11..15 are shown.
			_setRange(_bis / AnzahlVsProSeite + 1);
		}

		/// <summary>
		/// Redraws the pager: the range label, up to ten page links, the position of the Next
		/// button and which of Prev and Next are enabled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshGUI()
		{
			clearList();

			int aDer = _verschaltungen.Count();
			left.Visible = aDer != 0;
			right.Visible = aDer != 0;
			label_verschaltung.Visible = aDer != 0;

			if (aDer == 0)
			{
				return;
			}

			label_verschaltung.Text = string.Format("{0} {1} {2} {3} {4}", Resources.RS_Verschaltung, _von, _bis,
				Resources.RS_Von, aDer);

			// Index of the current block of ten page links, counted from 0. Example with 5 per
			// page and _von = 56: ceil(55 / 5) = 11, and floor(11 / 10) = 1, so links 11..20 are
			// shown. Only the Prev and Next buttons reach pages outside this block.
			var selectedPage = (int)Math.Floor(Math.Ceiling((_von - 1) * 1.0 / AnzahlVsProSeite) / 10);
			// Example with 5 per page and 12 results: ceil(12 / 5) gives 3 pages.
			var numberOfPages = (Math.Ceiling(aDer * 1.0 / AnzahlVsProSeite)).ToInt();

			var c = 0;
			// At most ten page links are shown, capped at the last page. Link i is placed 26 px
			// further right than link i - 1, and the right button follows directly after the last
			// link.
			for (int i = (1 + (selectedPage) * 10); i <= Math.Min(10 + (selectedPage) * 10, numberOfPages); ++i)
			{
				var label = new LinkLabel()
				{
					Text = i.ToString(),
					Font = GuiConfig.Instance.AlsavexFont,
					VisitedLinkColor = ProgramManagement.Gui.Colors.HeadersAndDiagram,
					Left = 40 + (26 * c),
					Top = 10,
					Width = 26,
					Visible = aDer != 0
				};
				// The link for the page currently shown is drawn in red. It uses the same page
				// formula as ButtonPrevClick.
				label.LinkColor = ((_von + AnzahlVsProSeite - 1) / AnzahlVsProSeite).ToString() == label.Text ? ProgramManagement.Gui.Colors.RedFont : ProgramManagement.Gui.Colors.HeadersAndDiagram;

				label.LinkClicked += OB_LabelSchieflast_Clicked;
				panelRange.Controls.Add(label);

				++c;
			}

			// Places Next directly after the last link. Example: 3 links give Left = 44 + 78 =
			// 122.
			right.Left = 44 + (26 * c);

			// Prev is off on the first page and Next on the last, which keeps the page arithmetic
			// in their handlers within range.
			left.Enabled = _von != 1;
			right.Enabled = _bis != aDer;

			panelRange.Refresh();
		}

		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OB_Parameter_rangevalues_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the inverter and field limits with this form as owner; on OK the results are
			// dropped because they were found under the old limits.
			FormParameter c = new FormParameter(OptionsGroup.Inst.Verschaltung);

			if (c.ShowDialog((IWin32Window)this) == DialogResult.OK)
			{
				Reset();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Link_Parameter_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the display and criteria parameters; on OK the results are dropped the same
			// way.
			FormParameter c = new FormParameter(OptionsGroup.Inst.AutomatischeVerschaltung);

			if (c.ShowDialog() == DialogResult.OK)
			{
				Reset();
			}
		}

		/// <summary>
		/// Disposes the designer component container before the base form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: an outer table with the content and a 45 px button row, and an inner
		/// table of five rows: top bar 72, module area table 60 (resized by
		/// createModulAreTablelPanels), column header 90, scrolling results filling the rest, and
		/// the 38 px pager. It also wires every event handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl
			(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVerschaltung));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.tableLayoutPanel_full = new System.Windows.Forms.TableLayoutPanel();
			this.bottom_div_panel = new System.Windows.Forms.Panel();
			this.button_help = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.tableLayoutPanelSchieflast = new System.Windows.Forms.TableLayoutPanel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.linkAVParam = new System.Windows.Forms.LinkLabel();
			this.label_VerschaltungErklaerung = new System.Windows.Forms.Label();
			this.labelWrAuswahl = new System.Windows.Forms.Label();
			this.bt_Berechnen = new System.Windows.Forms.Button();
			this.linkVsGrenzen = new System.Windows.Forms.LinkLabel();
			this.bt_Selection = new System.Windows.Forms.Button();
			this.labelWr = new System.Windows.Forms.Label();
			this.panelRange = new System.Windows.Forms.Panel();
			this.label_verschaltung = new System.Windows.Forms.Label();
			this.left = new Infragistics.Win.Misc.UltraButton();
			this.right = new Infragistics.Win.Misc.UltraButton();
			this.panelTable = new System.Windows.Forms.Panel();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.labelDimFaktor = new System.Windows.Forms.Label();
			this.labelModulanzahl = new System.Windows.Forms.Label();
			this.label_Verschaltung = new System.Windows.Forms.Label();
			this.label_Wechselrichtermodell = new System.Windows.Forms.Label();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.label_gueteDerVerschaltung = new System.Windows.Forms.Label();
			this.label_Schieflast = new System.Windows.Forms.Label();
			this.labelAnzahlWr = new System.Windows.Forms.Label();
			this.panelSchieflast = new System.Windows.Forms.Panel();
			this.panelModuleAreaContainer = new System.Windows.Forms.Panel();
			this.tableLayoutPanel_full.SuspendLayout();
			this.bottom_div_panel.SuspendLayout();
			this.tableLayoutPanelSchieflast.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.panelRange.SuspendLayout();
			this.panelTable.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel_full
			// 
			this.tableLayoutPanel_full.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel_full.ColumnCount = 1;
			this.tableLayoutPanel_full.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.1F));
			this.tableLayoutPanel_full.Controls.Add(this.bottom_div_panel, 0, 1);
			this.tableLayoutPanel_full.Controls.Add(this.tableLayoutPanelSchieflast, 0, 0);
			this.tableLayoutPanel_full.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_full.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_full.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel_full.Name = "tableLayoutPanel_full";
			this.tableLayoutPanel_full.RowCount = 1;
			this.tableLayoutPanel_full.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.1F));
			this.tableLayoutPanel_full.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanel_full.Size = new System.Drawing.Size(776, 653);
			this.tableLayoutPanel_full.TabIndex = 3;
			// 
			// bottom_div_panel
			// 
			this.bottom_div_panel.Controls.Add(this.button_help);
			this.bottom_div_panel.Controls.Add(this.button_Cancel);
			this.bottom_div_panel.Controls.Add(this.button_OK);
			this.bottom_div_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottom_div_panel.Location = new System.Drawing.Point(3, 611);
			this.bottom_div_panel.Name = "bottom_div_panel";
			this.bottom_div_panel.Size = new System.Drawing.Size(770, 39);
			this.bottom_div_panel.TabIndex = 1;
			// 
			// button_help
			// 
			this.button_help.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.button_help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_help.Image = global::BravoMex.PV.Desktop.WinForms.Images.help;
			this.button_help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_help.Location = new System.Drawing.Point(564, 8);
			this.button_help.Margin = new System.Windows.Forms.Padding(4);
			this.button_help.Name = "button_help";
			this.button_help.Size = new System.Drawing.Size(30, 25);
			this.button_help.TabIndex = 0;
			this.button_help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.button_help.UseVisualStyleBackColor = true;
			this.button_help.Click += new System.EventHandler(this.OB_FormVerschaltung_HelpRequested);
			this.button_help.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormVerschaltung_HelpRequested);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_Cancel.Location = new System.Drawing.Point(687, 8);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(80, 25);
			this.button_Cancel.TabIndex = 2;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			this.button_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_OK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button_OK.Location = new System.Drawing.Point(601, 8);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(80, 25);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.OB_OkButnClicked);
			// 
			// tableLayoutPanelSchieflast
			// 
			this.tableLayoutPanelSchieflast.AutoScroll = true;
			this.tableLayoutPanelSchieflast.ColumnCount = 1;
			this.tableLayoutPanelSchieflast.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSchieflast.Controls.Add(this.panelTop, 0, 0);
			this.tableLayoutPanelSchieflast.Controls.Add(this.panelRange, 0, 4);
			this.tableLayoutPanelSchieflast.Controls.Add(this.panelTable, 0, 2);
			this.tableLayoutPanelSchieflast.Controls.Add(this.panelSchieflast, 0, 3);
			this.tableLayoutPanelSchieflast.Controls.Add(this.panelModuleAreaContainer, 0, 1);
			this.tableLayoutPanelSchieflast.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelSchieflast.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanelSchieflast.Name = "tableLayoutPanelSchieflast";
			this.tableLayoutPanelSchieflast.RowCount = 5;
			this.tableLayoutPanelSchieflast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
			this.tableLayoutPanelSchieflast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanelSchieflast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanelSchieflast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSchieflast.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanelSchieflast.Size = new System.Drawing.Size(770, 602);
			this.tableLayoutPanelSchieflast.TabIndex = 0;
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.linkAVParam);
			this.panelTop.Controls.Add(this.label_VerschaltungErklaerung);
			this.panelTop.Controls.Add(this.labelWrAuswahl);
			this.panelTop.Controls.Add(this.bt_Berechnen);
			this.panelTop.Controls.Add(this.linkVsGrenzen);
			this.panelTop.Controls.Add(this.bt_Selection);
			this.panelTop.Controls.Add(this.labelWr);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Margin = new System.Windows.Forms.Padding(0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(770, 72);
			this.panelTop.TabIndex = 0;
			// 
			// linkAVParam
			// 
			this.linkAVParam.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.linkAVParam.AutoSize = true;
			this.linkAVParam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.linkAVParam.Location = new System.Drawing.Point(604, 23);
			this.linkAVParam.Name = "linkAVParam";
			this.linkAVParam.Size = new System.Drawing.Size(107, 13);
			this.linkAVParam.TabIndex = 10;
			this.linkAVParam.TabStop = true;
			this.linkAVParam.Text = "Anzeige und Kriterien";
			this.linkAVParam.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_Parameter_Clicked);
			// 
			// label_VerschaltungErklaerung
			// 
			this.label_VerschaltungErklaerung.AutoSize = true;
			this.label_VerschaltungErklaerung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_VerschaltungErklaerung.Location = new System.Drawing.Point(1, 42);
			this.label_VerschaltungErklaerung.Name = "label_VerschaltungErklaerung";
			this.label_VerschaltungErklaerung.Size = new System.Drawing.Size(135, 13);
			this.label_VerschaltungErklaerung.TabIndex = 9;
			this.label_VerschaltungErklaerung.Text = "label_verschaltungExplanation";
			// 
			// labelWrAuswahl
			// 
			this.labelWrAuswahl.AutoSize = true;
			this.labelWrAuswahl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelWrAuswahl.Location = new System.Drawing.Point(295, 10);
			this.labelWrAuswahl.Name = "labelDimFaktor";
			this.labelWrAuswahl.Size = new System.Drawing.Size(93, 13);
			this.labelWrAuswahl.TabIndex = 5;
			this.labelWrAuswahl.Text = "Dimfaktor Text";
			// 
			// bt_Berechnen
			// 
			this.bt_Berechnen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bt_Berechnen.Location = new System.Drawing.Point(212, 36);
			this.bt_Berechnen.Name = "bt_Berechnen";
			this.bt_Berechnen.Size = new System.Drawing.Size(80, 25);
			this.bt_Berechnen.TabIndex = 4;
			this.bt_Berechnen.Text = "Starten";
			this.bt_Berechnen.UseVisualStyleBackColor = true;
			this.bt_Berechnen.Click += new System.EventHandler(this.bt_starten_Click);
			// 
			// linkVsGrenzen
			// 
			this.linkVsGrenzen.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.linkVsGrenzen.AutoSize = true;
			this.linkVsGrenzen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.linkVsGrenzen.Location = new System.Drawing.Point(604, 36);
			this.linkVsGrenzen.Name = "linkVsGrenzen";
			this.linkVsGrenzen.Size = new System.Drawing.Size(112, 13);
			this.linkVsGrenzen.TabIndex = 8;
			this.linkVsGrenzen.TabStop = true;
			this.linkVsGrenzen.Text = "Wechselrichter- und Feldgrenzen";
			this.linkVsGrenzen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OB_Parameter_rangevalues_Clicked);
			// 
			// bt_Selection
			// 
			this.bt_Selection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bt_Selection.Location = new System.Drawing.Point(212, 5);
			this.bt_Selection.Name = "bt_Selection";
			this.bt_Selection.Size = new System.Drawing.Size(80, 25);
			this.bt_Selection.TabIndex = 3;
			this.bt_Selection.Text = "Auswahl";
			this.bt_Selection.UseVisualStyleBackColor = true;
			this.bt_Selection.Click += new System.EventHandler(this.bt_Berechnen_Click);
			// 
			// labelWr
			// 
			this.labelWr.AutoSize = true;
			this.labelWr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelWr.Location = new System.Drawing.Point(1, 10);
			this.labelWr.Name = "labelWr";
			this.labelWr.Size = new System.Drawing.Size(78, 13);
			this.labelWr.TabIndex = 2;
			this.labelWr.Text = "WR Auswahl";
			// 
			// panelRange
			// 
			this.panelRange.Controls.Add(this.label_verschaltung);
			this.panelRange.Controls.Add(this.left);
			this.panelRange.Controls.Add(this.right);
			this.panelRange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRange.Location = new System.Drawing.Point(3, 567);
			this.panelRange.Name = "panelRange";
			this.panelRange.Size = new System.Drawing.Size(764, 32);
			this.panelRange.TabIndex = 3;
			// 
			// label_verschaltung
			// 
			this.label_verschaltung.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label_verschaltung.AutoSize = true;
			this.label_verschaltung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_verschaltung.Location = new System.Drawing.Point(619, 10);
			this.label_verschaltung.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
			this.label_verschaltung.Name = "label_verschaltung";
			this.label_verschaltung.Size = new System.Drawing.Size(141, 13);
			this.label_verschaltung.TabIndex = 3;
			this.label_verschaltung.Text = "label_verschaltung Inhalt";
			// 
			// left
			// 
			appearance.Image = ((object)(resources.GetObject("appearance.Image")));
			appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.left.Appearance = appearance;
			this.left.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.left.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.left.HotTrackAppearance = appearance2;
			this.left.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.left.Location = new System.Drawing.Point(12, 2);
			this.left.Name = "ultraButton1";
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.left.PressedAppearance = appearance3;
			this.left.ShowFocusRect = false;
			this.left.ShowOutline = false;
			this.left.Size = new System.Drawing.Size(19, 28);
			this.left.TabIndex = 0;
			this.left.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.left.Click += new System.EventHandler(this.ButtonPrevClick);
			// 
			// right
			// 
			appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this.right.Appearance = appearance4;
			this.right.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.right.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.right.HotTrackAppearance = appearance5;
			this.right.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.right.Location = new System.Drawing.Point(409, 3);
			this.right.Name = "right";
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.right.PressedAppearance = appearance6;
			this.right.ShowFocusRect = false;
			this.right.ShowOutline = false;
			this.right.Size = new System.Drawing.Size(28, 28);
			this.right.TabIndex = 1;
			this.right.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.right.Click += new System.EventHandler(this.ButtonNextClick);
			// 
			// panelTable
			// 
			this.panelTable.Controls.Add(this.panelFooter);
			this.panelTable.Controls.Add(this.panelHeader);
			this.panelTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTable.Location = new System.Drawing.Point(3, 135);
			this.panelTable.Name = "panelTable";
			this.panelTable.Size = new System.Drawing.Size(764, 84);
			this.panelTable.TabIndex = 1;
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.labelDimFaktor);
			this.panelFooter.Controls.Add(this.labelModulanzahl);
			this.panelFooter.Controls.Add(this.label_Verschaltung);
			this.panelFooter.Controls.Add(this.label_Wechselrichtermodell);
			this.panelFooter.Location = new System.Drawing.Point(30, 61);
			this.panelFooter.Margin = new System.Windows.Forms.Padding(0);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(734, 20);
			this.panelFooter.TabIndex = 1;
			// 
			// labelDimFaktor
			// 
			this.labelDimFaktor.AutoSize = true;
			this.labelDimFaktor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDimFaktor.Location = new System.Drawing.Point(534, 4);
			this.labelDimFaktor.Name = "label_verschaltung2";
			this.labelDimFaktor.Size = new System.Drawing.Size(117, 13);
			this.labelDimFaktor.TabIndex = 3;
			this.labelDimFaktor.Text = "Verschaltung2 Text";
			// 
			// labelModulanzahl
			// 
			this.labelModulanzahl.AutoSize = true;
			this.labelModulanzahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelModulanzahl.Location = new System.Drawing.Point(402, 4);
			this.labelModulanzahl.Name = "label_verschaltung1";
			this.labelModulanzahl.Size = new System.Drawing.Size(67, 13);
			this.labelModulanzahl.TabIndex = 2;
			this.labelModulanzahl.Text = "Verschaltung1 ";
			// 
			// label_Verschaltung
			// 
			this.label_Verschaltung.AutoSize = true;
			this.label_Verschaltung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Verschaltung.Location = new System.Drawing.Point(251, 4);
			this.label_Verschaltung.Name = "labelModulanzahl";
			this.label_Verschaltung.Size = new System.Drawing.Size(69, 13);
			this.label_Verschaltung.TabIndex = 1;
			this.label_Verschaltung.Text = "Modulanzahl";
			// 
			// label_Wechselrichtermodell
			// 
			this.label_Wechselrichtermodell.AutoSize = true;
			this.label_Wechselrichtermodell.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Wechselrichtermodell.Location = new System.Drawing.Point(6, 4);
			this.label_Wechselrichtermodell.Name = "label_Wechselrichtermodell";
			this.label_Wechselrichtermodell.Size = new System.Drawing.Size(108, 13);
			this.label_Wechselrichtermodell.TabIndex = 0;
			this.label_Wechselrichtermodell.Text = "Wechselrichtermodell";
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.label_gueteDerVerschaltung);
			this.panelHeader.Controls.Add(this.label_Schieflast);
			this.panelHeader.Controls.Add(this.labelAnzahlWr);
			this.panelHeader.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelHeader.Location = new System.Drawing.Point(1, 43);
			this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(436, 20);
			this.panelHeader.TabIndex = 0;
			// 
			// label_gueteDerVerschaltung
			// 
			this.label_gueteDerVerschaltung.AutoSize = true;
			this.label_gueteDerVerschaltung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_gueteDerVerschaltung.Location = new System.Drawing.Point(178, 4);
			this.label_gueteDerVerschaltung.Name = "label_gueteDerVerschaltung";
			this.label_gueteDerVerschaltung.Size = new System.Drawing.Size(113, 13);
			this.label_gueteDerVerschaltung.TabIndex = 5;
			this.label_gueteDerVerschaltung.Text = "Güte der Verschaltung";
			// 
			// label_Schieflast
			// 
			this.label_Schieflast.AutoSize = true;
			this.label_Schieflast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_Schieflast.Location = new System.Drawing.Point(330, 4);
			this.label_Schieflast.Name = "label_Schieflast";
			this.label_Schieflast.Size = new System.Drawing.Size(53, 13);
			this.label_Schieflast.TabIndex = 4;
			this.label_Schieflast.Text = "Schieflast";
			// 
			// labelAnzahlWr
			// 
			this.labelAnzahlWr.AutoSize = true;
			this.labelAnzahlWr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAnzahlWr.Location = new System.Drawing.Point(6, 4);
			this.labelAnzahlWr.Name = "labelAnzahlWr";
			this.labelAnzahlWr.Size = new System.Drawing.Size(113, 13);
			this.labelAnzahlWr.TabIndex = 0;
			this.labelAnzahlWr.Text = "Anzahl der Verschaltung";
			// 
			// panelSchieflast
			// 
			this.panelSchieflast.AutoScroll = true;
			this.panelSchieflast.CausesValidation = false;
			this.panelSchieflast.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSchieflast.Location = new System.Drawing.Point(3, 225);
			this.panelSchieflast.Name = "panelSchieflast";
			this.panelSchieflast.Size = new System.Drawing.Size(764, 336);
			this.panelSchieflast.TabIndex = 2;
			// 
			// panelModuleAreaContainer
			// 
			this.panelModuleAreaContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelModuleAreaContainer.Location = new System.Drawing.Point(0, 72);
			this.panelModuleAreaContainer.Margin = new System.Windows.Forms.Padding(0);
			this.panelModuleAreaContainer.Name = "panelModuleAreaContainer";
			this.panelModuleAreaContainer.Size = new System.Drawing.Size(770, 60);
			this.panelModuleAreaContainer.TabIndex = 4;
			// 
			// FormVerschaltung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ClientSize = new System.Drawing.Size(776, 653);
			this.Controls.Add(this.tableLayoutPanel_full);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(710, 600);
			this.Name = "FormVerschaltung";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wechselrichterverschaltung berechnen";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormVerschaltung_HelpRequested);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_VsLoesungen_KeyUp);
			this.tableLayoutPanel_full.ResumeLayout(false);
			this.bottom_div_panel.ResumeLayout(false);
			this.tableLayoutPanelSchieflast.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.panelRange.ResumeLayout(false);
			this.panelRange.PerformLayout();
			this.panelTable.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.panelFooter.PerformLayout();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion Methods 
        #region Designer

		/// <summary>
		/// Container for designer components, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_full;
		private System.Windows.Forms.Panel bottom_div_panel;
        private System.Windows.Forms.Button button_help;
    private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSchieflast;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Button bt_Berechnen;
		private System.Windows.Forms.Button bt_Selection;
		private System.Windows.Forms.Label labelWr;
		private System.Windows.Forms.Panel panelRange;
		private System.Windows.Forms.Label label_verschaltung;
        /// <summary>
        /// Prev and Next buttons of the pager, shown only when there are results.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton left;
        private Infragistics.Win.Misc.UltraButton right;
		private System.Windows.Forms.Panel panelTable;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label labelModulanzahl;
		private System.Windows.Forms.Label labelAnzahlWr;
        private System.Windows.Forms.LinkLabel linkAVParam;
        private System.Windows.Forms.LinkLabel linkVsGrenzen;
		private System.Windows.Forms.Panel panelSchieflast;
        private System.Windows.Forms.Panel panelModuleAreaContainer;
		private System.Windows.Forms.Label label_VerschaltungErklaerung;
		private System.Windows.Forms.Label labelWrAuswahl;
		private System.Windows.Forms.Label labelDimFaktor;
		private System.Windows.Forms.Label label_gueteDerVerschaltung;
		private System.Windows.Forms.Label label_Schieflast;
		private System.Windows.Forms.Label label_Verschaltung;
		private System.Windows.Forms.Label label_Wechselrichtermodell;



	    #endregion Designer
	}
}
