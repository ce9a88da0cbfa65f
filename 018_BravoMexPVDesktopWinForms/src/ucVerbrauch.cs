/*
 * Edits the project's consumption groups. LoadPage sets the layout from
 * ProjectModel.SystemTypeInfo, then FillControls takes ProjectModel.ConsumptionModel into
 * m_verbrauch, binds the peak-entry editor and builds a tree with one total root node and one
 * child per group. Selecting the root draws a stacked monthly chart, and selecting a child shows
 * that group's cached ucLastabwurf editor in pnlChartWrapper, whose value callback recomputes the
 * totals. The toolbar adds, duplicates or removes groups in m_verbrauch, resets its sums and
 * rebuilds the tree.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;
using static BravoMex.PV.Main.ProgramManagement.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
    using static QuareTix.PV.Main.ProjectController;
    public partial class ucVerbrauch : Page
    {
        #region Fields Deklaration

        /// <summary>
        /// Set in FillControls and null before it; the tree, toolbar and radio handlers all read
        /// it, so they rely on LoadPage having run.
        /// </summary>
        private ConsumptionModel m_verbrauch;
        /// <summary>
        /// Holds one editor per group; rebuilt empty in FillControls, and an entry is dropped when
        /// its editor is disposed on a later child selection.
        /// </summary>
        private Dictionary<ConsumptionGroupModel, ucLastabwurf> m_ucLastabwurfe;
        /// <summary>
        /// Upper limit of the peak-entry editor, used by both range setters.
        /// </summary>
        private readonly decimal m_decLeistungMax = 1000000;
        #endregion

        #region Instance

        /// <summary>
        /// Created in InitializateFormat, so it stays null until LoadPage; it is handed to every
        /// ucLastabwurf and turns the chart rows into chart data.
        /// </summary>
        private IVerbrauchPresenter Presenter
        {
            set;
            get;
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Only static texts are set here; everything that needs project data waits for LoadPage.
        /// </summary>
        public ucVerbrauch(string caption)
            : base(caption)
        {
            InitializeComponent();
            InitializateText();
        }

        #endregion //Constructors

        #region Methods

        #region Private Methods

        /// <summary>
        /// Replaces the designer placeholder texts; lblPowerMax is overwritten again with
        /// RS_Spitzenlast by UpdateSumms when the system has no off-grid part.
        /// </summary>
        private void InitializateText()
        {
            grbVerbrauchswerteOnGrid.Text = Resources.RS_Verbrauchswerte;
            lblGesamtverbrauchOffGrid.Text = Resources.RS_JaehrlicherGesamtverbrauch;
            lblGesamtverbrauchOnGridB.Text = Resources.RS_JaehrlicherGesamtverbrauch;
            lblPowerMax.Text = Resources.RS_Spitzenverbrauch;
            lblLeistungMax.Text = Resources.RS_VerbrauchLastabwurf;
            rdoLeistungBerechnen.Text = Resources.RS_SpitzenverbrauchBerechnen;
            rdoLeistungEingeben.Text = Resources.RS_SpitzenverbrauchEingeben;
            tsbDuplicate.ToolTipText = Resources.RS_Duplizieren;
            tsbDelete.ToolTipText = Resources.RS_Loeschen;
            tsbNew.ToolTipText = Resources.RS_Neu;
        }

        /// <summary>
        /// Formatiert das Steuerelement.
        /// </summary>
        private void InitializateFormat()
        {
            Presenter = new VerbrauchPresenter();

            spcTV.BackColor = Gui.Colors.BottomPanelsBordersToolBars;
            spcTV.Panel1.BackColor = Gui.Colors.BackGround;
            spcTV.Panel2.BackColor = Gui.Colors.BackGround;
            pnlChartWrapper.BackColor = Gui.Colors.BackGround;
            this.lblGesamtverbrauchOnGridB.ForeColor = Gui.Colors.HeadersAndDiagram;
            this.lblPowerMax.ForeColor = Gui.Colors.HeadersAndDiagram;
            this.lblGesamtverbrauchOnGrid.ForeColor = Gui.Colors.HeadersAndDiagram;
            this.lblPowerMaxB.ForeColor = Gui.Colors.HeadersAndDiagram;

            FormatControlsOnGrid();
        }

        /// <summary>
        /// The off-grid part shows the peak panel, the group tree and the value box, and the
        /// on-grid part shows the total table. Because Panel1Collapsed follows ongrid, a system
        /// with both parts hides the tree pane. The row holding these boxes shrinks from 87 to 50
        /// pixels without off-grid, and the entry field starts disabled until FillControls reads
        /// the radio state.
        /// </summary>
        private void FormatControlsOnGrid()
        {
            bool offgrid = ProjectModel.SystemTypeInfo.HasOffGrid;
            bool ongrid = ProjectModel.SystemTypeInfo.HasOnGrid;

            tpSpitzenverbrauch.Visible = offgrid;
            spcTV.Panel1.Visible = offgrid;
            grbVerbrauchswerteOnGrid.Visible = offgrid;

            pnlGesamtVNF.Visible = ongrid;

            ueiLeistungMax.Enabled = false;

            spcTV.Panel1Collapsed = ongrid;

            tpOfflineSystem.RowStyles[3].Height = offgrid ? 87 : 50;
        }

        /// <summary>
        /// Level 0 is the total root node, so only a group node counts as selected. Delete also
        /// needs more than one group: with a single group it stays disabled, which keeps at least
        /// one group for FillTreeView to select.
        /// </summary>
        private void DisableControlsOnGrid()
        {
            bool isGroupSelected = false;
            if (tvVerbrauchsgruppen.SelectedNodes.Count > 0)
            {
                isGroupSelected = tvVerbrauchsgruppen.SelectedNodes[0].Level != 0;
            }

            tsbDelete.Enabled = m_verbrauch.Data.ConsumptionGroups.Count > 1 & isGroupSelected;
            tsbDuplicate.Enabled = isGroupSelected;
        }
        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// InitializateFormat must run first because it creates Presenter, which the tree selection
        /// and the chart need during FillControls.
        /// </summary>
        public override void LoadPage()
        {
            base.LoadPage();

            InitializateFormat();
            FillControls();
        }

        /// <summary>
        /// The range is set to 0..1,000,000 before binding, and afterwards InitueiLeistungEingeben
        /// raises the minimum to the calculated peak. For example, with a calculated peak of 2500 W
        /// and a stored entry of 1800, the editor value is lifted to 2500.
        /// </summary>
        private void FillControls()
        {
            m_verbrauch = ProjectModel.ConsumptionModel;

            if (ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                InitueiLeistungMax();
                SetOrResetDataBinding(ueiLeistungMax, new Binding("Value", m_verbrauch.Data.LeistungEingabe, "Value"));

                InitueiLeistungEingeben();
            }
            DisableControlsOnGrid();

            // Setting both radio buttons fires CheckedChanged only on the "enter" button, and only
            // when its state changes; the entry field (disabled in FormatControlsOnGrid) follows it.
            rdoLeistungEingeben.Checked = m_verbrauch.Data.LeistungEingebenStattBerechnen.Value;
            rdoLeistungBerechnen.Checked = !m_verbrauch.Data.LeistungEingebenStattBerechnen.Value;
            ueiLeistungMax.Enabled = rdoLeistungEingeben.Checked;
            FillueiLeistungBerechnetMax();

            // The entered-peak caption uses the entry time, while FillueiLeistungBerechnetMax
            // formats the calculated caption with the calculated peak time.
            lblLeistungEingegebenZeit.Text = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_PraxisWertUmDieUhrGemittelt, m_verbrauch.VerbrauchMaxLeistungZeitEingegeben);

            // Created before FillTreeView so that a selection handled there finds an empty cache
            // rather than null.
            m_ucLastabwurfe = new Dictionary<ConsumptionGroupModel, ucLastabwurf>();

            FillTreeView();
            //Gesamtverbrauchtabelle laden.
            UpdateSumms();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Each child node is keyed by the group Id, shows its name and carries the group model in
        /// Tag, which the selection and toolbar handlers cast back. The first group is selected at
        /// the end, so at least one group must exist.
        /// </summary>
        private void FillTreeView()
        {

            tvVerbrauchsgruppen.Nodes.Clear();

            UltraTreeNode rootnode = tvVerbrauchsgruppen.Nodes.Add(Resources.RS_Gesamtverbrauch);

            foreach (var consumptionGroup in m_verbrauch.Data.ConsumptionGroups)
            {
                var newnode = rootnode.Nodes.Add(consumptionGroup.Data.Id.ToString());
                newnode.Text = consumptionGroup.Name;
                newnode.Tag = consumptionGroup;
            }

            tvVerbrauchsgruppen.Nodes[0].Expanded = true;
            tvVerbrauchsgruppen.Nodes[0].Nodes[0].Selected = true;
        }
        #endregion //Public Methods
        #endregion

        #region Control Events
        /// <summary>
        /// Wired only to the "enter" button; because both buttons share a container, Checked being
        /// false here means calculate mode.
        /// </summary>
        private void rdoLeistungEinAus_CheckedChanged(object sender, EventArgs e)
        {
            m_verbrauch.Data.LeistungEingebenStattBerechnen.Value = ((RadioButton)sender).Checked;
            ueiLeistungMax.Enabled = ((RadioButton)sender).Checked;

            base.UpdateStatusPanel();
        }

        /// <summary>
        /// Runs only for an off-grid-only system. The minimum becomes the calculated peak, so an
        /// entered peak can never be below it: if the calculated peak rises from 2000 to 3000 W, an
        /// entry of 2500 is raised to 3000.
        /// </summary>
        private void InitueiLeistungEingeben()
        {
            // für Offgrid-Modus - Verbrauchswert-Eingabe
            if (ProjectModel.SystemTypeInfo.HasOnGrid) return;
            ueiLeistungMax.DecimalPlaces = 1;
            ueiLeistungMax.Minimum = (decimal)m_verbrauch.VerbrauchsleistungMaxWatt;
            ueiLeistungMax.Maximum = m_decLeistungMax;

            if (ueiLeistungMax.Value < ueiLeistungMax.Minimum)
            {
                ueiLeistungMax.Value = ueiLeistungMax.Minimum;
            }
        }

        /// <summary>
        /// Sets the base range with one decimal place, ahead of the data binding.
        /// </summary>
        private void InitueiLeistungMax()
        {
            //für Offgrid-Modus Max-Verbrauchswert-Eingabe
            if (ProjectModel.SystemTypeInfo.HasOnGrid) return;
            ueiLeistungMax.DecimalPlaces = 1;
            ueiLeistungMax.Minimum = 0;
            ueiLeistungMax.Maximum = m_decLeistungMax;

            if (ueiLeistungMax.Value < ueiLeistungMax.Minimum)
            {
                ueiLeistungMax.Value = ueiLeistungMax.Minimum;
            }
        }

        /// <summary>
        /// Shows the calculated peak in watts and its time caption; called again from UpdateSumms
        /// whenever the groups change.
        /// </summary>
        private void FillueiLeistungBerechnetMax()
        {
            lblLeistungBerechnetMaxWert.Text = m_verbrauch.VerbrauchsleistungMaxWatt.ToString();
            lblLeistungBerechnetMax.Text = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_PraxisWertUmDieUhrGemittelt, m_verbrauch.VerbrauchsleistungMaxZeit);
        }

        // Verbrauch und Leistungverbrauch berechnen
        private void UpdateSumms()
        {
            // Without an off-grid part, the list is trimmed to its first group by walking down
            // from the end so that indices stay valid; with 3 groups, index 2 and then index 1 are
            // removed. The on-grid table then shows the annual total and the peak text.
            if (!ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                // Wenn gridgebunden ausgestattet, so muss kein Last- oder Verbrauchswert berechnet bzw. eingegeben werden.
                for (int i = m_verbrauch.Data.ConsumptionGroups.Count - 1; i > 0; i--)
                {
                    m_verbrauch.Data.ConsumptionGroups.RemoveAt(i);
                    m_verbrauch.Data.ConsumptionGroups[0].SumHasChanged = true;
                }
                this.lblGesamtverbrauchOnGrid.Text = m_verbrauch.Verbrauch.JahreswertGui;
                this.lblPowerMaxB.Text = m_verbrauch.VerbrauchsleistungMaxText;
                this.lblPowerMax.Text = Resources.RS_Spitzenlast;
            }
            else
            {
                // For off-grid, the load-shedding total is formatted into its caption, and the
                // calculated peak is refreshed because group edits change it.
                lblLeistungMaxValue.Text = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_JaehrlicherGesamtVerbrauchMitBen, m_verbrauch.VerbrauchMitLastabwurf);
                this.lblGesamtverbrauchOff.Text = m_verbrauch.Verbrauch.JahreswertGui;
                FillueiLeistungBerechnetMax();
            }
            base.UpdateStatusPanel();
        }

        /// <summary>
        /// Wired to ueiLeistungMax.Validated in the designer, so the status panel refreshes after a
        /// peak value is entered.
        /// </summary>
        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            base.UpdateStatusPanel();
        }

        #endregion

        /// <summary>
        /// zeigt die monatlichen Verbrauchswerte
        /// </summary>
        private void ShowMonthlySumsInChart()
        {
            // Transposes the per-group month arrays into 12 rows with one value per group:
            // arrays[j][i] is month i of group j. With 3 groups this gives 12 rows of 3 values.
            // Each group's MonateInkWh must have at least 12 entries.
            var datatable = new List<double[]>();

            var arrays = m_verbrauch.Data.ConsumptionGroups.Select(verbrauch => verbrauch.LastSummeW.MonateInkWh).ToList();

            // Jeder Wert des Monats1 bis Monat12 wird zu einem double[] zusammen gefasst.
            // Da aber jedes Diagram immer nur eine Zeitachse hat, wird der Monat 
            // Monat1 bis Monat12 in ein Datatable zusammen geführt, dass genau 12 Felder hat.
            // Betrachtet man ein Feld dieser Tabelle als Liste alle Monate für einen EInzelnen Balken.
            for (var i = 0; i < 12; i++)
            {
                var row = new double[arrays.Count];

                for (var j = 0; j < arrays.Count; j++)
                {
                    row[j] = arrays[j][i];
                }

                datatable.Add(row);
            }


            // The legend is built in the same group order as the row columns, so each stacked
            // segment lines up with its group name.
            var diagramm = new ChartDTO
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = Resources.RS_kWh,
                Data = Presenter.SetDataTable(datatable),
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Colors = Gui.Colors.StackedBarChartPalette,
                Legende = m_verbrauch.Data.ConsumptionGroups.Select(verbrauch => verbrauch.Name).ToList(),
            };

            // Replaces whatever the wrapper held before, either an earlier chart or a group
            // editor, with a new chart.
            var chart = new ChartPV();
            pnlChartWrapper.Controls.Clear();
            pnlChartWrapper.Controls.Add(chart);
            chart.Dock = DockStyle.Fill;
            chart.ConfigureChart(diagramm);
        }

        /// <summary>
        /// After either view is shown, the totals are recomputed and the entry minimum is raised to
        /// match the calculated peak.
        /// </summary>
        private void tvVerbrauchsgruppen_AfterNodeSelect(object sender, SelectEventArgs e)
        {
            if (tvVerbrauchsgruppen.SelectedNodes.Count == 0)
                return;

            DisableControlsOnGrid();

            if (tvVerbrauchsgruppen.SelectedNodes[0].Level == 0)
            {
                ShowMonthlySumsInChart();
            }
            else
            {
                // Group nodes always carry their model in Tag, set by FillTreeView.
                var consumption = tvVerbrauchsgruppen.SelectedNodes[0].Tag as ConsumptionGroupModel;
                // The editor currently shown is disposed before it is replaced, and its cache
                // entry is removed, so selecting that group again creates a new editor.
                if (pnlChartWrapper.Controls.Count > 0 && pnlChartWrapper.Controls[0] is ucLastabwurf)
                {
                    var shown = (ucLastabwurf)pnlChartWrapper.Controls[0];
                    foreach (var key in m_ucLastabwurfe.Where(p => p.Value == shown).Select(p => p.Key).ToList())
                        m_ucLastabwurfe.Remove(key);
                    shown.Dispose();
                }

                // One editor is cached per group and reused while it is not disposed; the cache
                // is rebuilt in FillControls.
                if (!m_ucLastabwurfe.ContainsKey(consumption))
                {
                    // The editor reports its changes through UcLastabwurf_ValueChanged, which
                    // keeps the totals and the entry minimum current.
                    m_ucLastabwurfe.Add(consumption, new ucLastabwurf(Presenter, consumption, UcLastabwurf_ValueChanged));
                }

                pnlChartWrapper.Controls.Clear();
                pnlChartWrapper.Controls.Add(m_ucLastabwurfe[consumption]);
                pnlChartWrapper.Controls[0].Dock = DockStyle.Fill;
            }
            UpdateSumms();
            InitueiLeistungEingeben();
        }

        /// <summary>
        /// Runs whenever a group editor changes a value: it recomputes the totals, then raises the
        /// entry minimum to the new calculated peak.
        /// </summary>
        private void UcLastabwurf_ValueChanged(object sender, EventArgs e)
        {
            UpdateSumms();
            InitueiLeistungEingeben();
        }

        /// <summary>
        /// The new group is numbered count + 1, so with 2 groups it becomes number 3, and it starts
        /// from a copy of Ini.Prio's switch settings. The rebuilt tree selects the first group, not
        /// the new one.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            var addNumber = m_verbrauch.Data.ConsumptionGroups.Count;

            var newConsumptionGroup = new ConsumptionGroupModel(addNumber + 1);
            Ini.Prio.CopyTo(newConsumptionGroup.Data.SocSwitchModel);
            m_verbrauch.Data.ConsumptionGroups.Add(newConsumptionGroup);

            m_verbrauch.ResetSum();

            FillTreeView();
            DisableControlsOnGrid();
            InitueiLeistungEingeben();
        }

        /// <summary>
        /// The button is enabled only while a group node is selected, so SelectedNodes[0] carries a
        /// model. Its settings are copied through Assign into a new group numbered count + 1.
        /// </summary>
        private void tsbDuplicate_Click(object sender, EventArgs e)
        {
            var addNumber = m_verbrauch.Data.ConsumptionGroups.Count;
            var currentConsumptionGroup = (tvVerbrauchsgruppen.SelectedNodes[0].Tag as ConsumptionGroupModel);
            var duplicatedConsumptionGroup = new ConsumptionGroupModel(addNumber + 1);
            duplicatedConsumptionGroup.Assign(currentConsumptionGroup);
            m_verbrauch.Data.ConsumptionGroups.Add(duplicatedConsumptionGroup);
            m_verbrauch.ResetSum();

            DisableControlsOnGrid();
            FillTreeView();
            InitueiLeistungEingeben();
        }

        /// <summary>
        /// After removing a group, the remaining groups are renumbered 1..n to close the gap;
        /// deleting group 2 of 3 turns the old group 3 into group 2.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            var currentConsumptionGroup = (tvVerbrauchsgruppen.SelectedNodes[0].Tag as ConsumptionGroupModel);
            m_verbrauch.Data.ConsumptionGroups.Remove(currentConsumptionGroup);

            //Alle Gruppen nachträglich durchzählen
            for (int i = 0; i < m_verbrauch.Data.ConsumptionGroups.Count; i++)
            {
                m_verbrauch.Data.ConsumptionGroups[i].Data.Number = i + 1;
            }
            m_verbrauch.ResetSum();
            DisableControlsOnGrid();
            FillTreeView();
            InitueiLeistungEingeben();
        }
    }
}
