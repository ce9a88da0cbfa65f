/*
 * Hosts a plan content control in the lower, stretching row of a one-column table below a fixed
 * 34-pixel top row. It gives the control the standard dimension and string plan vectors when the
 * page loads, and updates the page's Tag whenever the control reports a new plan type. The
 * constructor builds the layout, adds the control and subscribes to its event, so LoadPage relies
 * on the constructor having run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.PV.Main.WorkflowManager;
using QuareTix.PV.Main.Plan;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.Models;
using BravoMex.PV.Desktop.WinForms.Presenters;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucPlan : Page
    {
        private ucPlanContent myPlanPage;

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private ContextMenuStrip cmsText;

        private ToolStripMenuItem kopierenToolStripMenuItem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ucPlan(string caption)
            : base(caption)
        {
            RuntimeSupport.StartupHook.Run();
            InitializeComponent();
            myPlanPage = new ucPlanContent();
            // Row 1 is the percent-sized row, so the content fills everything below the 34-pixel
            // top row.
            tableLayoutPanel1.Controls.Add(myPlanPage, 0, 1);
            myPlanPage.Dock = DockStyle.Fill;
            // Subscribed before any LoadPage call, so plan-type changes raised while loading
            // already update Tag.
            myPlanPage.SelectedPlanTypeChanged += base_SelectedPlanTypeChanged;
            InitializeTexts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeTexts()
        {
            // Replaces the menu text set in InitializeComponent with the resource text, so it must
            // run afterwards.
            kopierenToolStripMenuItem.Text = Resources.RS_Kopieren;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void base_SelectedPlanTypeChanged(object sender, PlanType e)
        {
            // Each listed plan type gets its own Tag value, and any other type falls back to the
            // value InitializeComponent sets at start.
            switch (e)
            {
                case PlanType.Bemassungsplan:
                    base.Tag = RuntimeSupport.MainHiddenStrings.Get(83866);
                    break;
                case PlanType.Strangplan:
                    base.Tag = RuntimeSupport.MainHiddenStrings.Get(83878);
                    break;
                case PlanType.Rolldach:
                    base.Tag = RuntimeSupport.MainHiddenStrings.Get(83890);
                    break;
                case PlanType.Aufstaenderung:
                    base.Tag = RuntimeSupport.MainHiddenStrings.Get(83902);
                    break;
                default:
                    base.Tag = RuntimeSupport.MainHiddenStrings.Get(83914);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadPage()
        {
            base.LoadPage();
            PlanPresenter presenter = new PlanPresenter
            {
                Bemassungsplaene = StandardVektoren.Bemassungsplaene
            };
            CircuitDiagramController circuitDiagramController = new CircuitDiagramController();
            presenter.Strangplaene = StandardVektoren.Strangplaene;
            // No overview plans are handed on, so their node stays hidden.
            myPlanPage.LoadPage(true, true, true, true, false, presenter, circuitDiagramController);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container owns the context menu, so disposing it also releases cmsText.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucPlan));
            cmsText = new ContextMenuStrip(components);
            kopierenToolStripMenuItem = new ToolStripMenuItem();
            tableLayoutPanel1 = new TableLayoutPanel();
            cmsText.SuspendLayout();
            SuspendLayout();
            cmsText.Items.AddRange(new ToolStripItem[1]
            {
            kopierenToolStripMenuItem
            });
            cmsText.Name = RuntimeSupport.MainHiddenStrings.Get(83926);
            cmsText.Size = new Size(164, 26);
            kopierenToolStripMenuItem.Image = (Image)componentResourceManager.GetObject(RuntimeSupport.MainHiddenStrings.Get(83978));
            kopierenToolStripMenuItem.Name = RuntimeSupport.MainHiddenStrings.Get(8852);
            kopierenToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            kopierenToolStripMenuItem.Size = new Size(163, 22);
            kopierenToolStripMenuItem.Text = RuntimeSupport.MainHiddenStrings.Get(8906);
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = RuntimeSupport.MainHiddenStrings.Get(84044);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel1.Size = new Size(755, 439);
            tableLayoutPanel1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            base.AutoScrollMinSize = new Size(740, 420);
            base.Controls.Add(tableLayoutPanel1);
            base.Margin = new Padding(4);
            base.Name = RuntimeSupport.MainHiddenStrings.Get(84062);
            base.Size = new Size(755, 439);
            base.Tag = RuntimeSupport.MainHiddenStrings.Get(83914);
            cmsText.ResumeLayout(performLayout: false);
            ResumeLayout(performLayout: false);
        }
    }
}
