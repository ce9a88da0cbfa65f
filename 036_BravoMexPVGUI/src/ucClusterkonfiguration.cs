/*
 * A user control that offers a system-setup dialog and a combo of multicluster boxes, working on
 * the cluster configuration model shared through ProjectController.ProjectModel. The box list is
 * filtered by the grid's phase mode, its voltage and the number of clusters. A user's pick in the
 * combo is written back to that model as SelectedMcBox, while refills done in code are kept from
 * doing so by the _internalDataChange flag. Confirming the dialog registers each cluster's battery
 * inverter and battery ids with Save and raises AutomaticWiringFired.
 */
namespace BravoMex.PV.GUI
{
    using BravoMex.Infrastructure.Shared;
    using QuareTix.Common.Forms;
    using QuareTix.PV.Main;
    using QuareTix.PV.Main.Cluster;
    using QuareTix.PV.Main.ErrorHandling;
    using QuareTix.PV.Main.Infrastructure;
    using QuareTix.PV.Main.Serialization;
    using BravoMex.PV.Models;
    using BravoMex.Infrastructure.Resources.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public class ucClusterkonfiguration : UserControl
    {
        private EventHandler _automaticWiringFired;
        private readonly ClusterConfigurationModel _clusterModel;
        private readonly IClustersPresenter _clustersPresenter;
        /// <summary>
        /// While true, Multicluster_SelectedIndexChanged ignores combo changes, so refilling the
        /// combo in code does not overwrite the model's SelectedMcBox.
        /// </summary>
        private bool _internalDataChange;
        private IContainer components;
        private Panel panel1;
        private Button btnAuswaehlen;
        private Label label2;
        private Label label3;
        private BindingSource mcBoxModelDataSourceForPropertyGrid;
        private ComboBox cbBoxSetup;

        public event EventHandler AutomaticWiringFired
        {
            add
            {
                // Lock-free subscribe: combine with the delegate just read and store it only if
                // the field still holds that delegate; otherwise retry with the value another
                // thread stored.
                EventHandler handler = this._automaticWiringFired;
                while (true)
                {
                    EventHandler comparand = handler;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref this._automaticWiringFired, handler3, comparand);
                    if (ReferenceEquals(handler, comparand))
                    {
                        return;
                    }
                }
            }
            remove
            {
                EventHandler handler = this._automaticWiringFired;
                while (true)
                {
                    EventHandler comparand = handler;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref this._automaticWiringFired, handler3, comparand);
                    if (ReferenceEquals(handler, comparand))
                    {
                        return;
                    }
                }
            }
        }

        public ucClusterkonfiguration(IClustersPresenter ClustersPresenter)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            GuiConfig.Instance.ConfigureControls(this);
            // Assigning DataSource and SelectedIndex raises SelectedIndexChanged, so the flag is
            // set before the first fill.
            this._internalDataChange = true;
            this._clusterModel = ProjectController.ProjectModel.ClusterConfigurationModel;
            this._clustersPresenter = ClustersPresenter;
            // The update saves and restores the flag itself, so the flag is still true afterwards
            // and is cleared on the next line.
            this.UpdateMultiClusterBoxCombo();
            this._internalDataChange = false;
            this.LocalizeData();
        }

        private void AddMCbox(object sender, EventArgs e)
        {
            new StatisticsTracker().TrackView("Multiclusterbox");
            FormClusterkonfig config = new FormClusterkonfig(this._clustersPresenter, ProjectController.ProjectModel.ClusterConfigurationModel);
            config.ShowDialog();
            // Ids are registered and wiring is raised only when the dialog closes with OK.
            if (config.DialogResult == DialogResult.OK)
            {
                foreach (ClusterModel model in ProjectController.ProjectModel.ClusterConfigurationModel.Data.Clusters)
                {
                    Save.AddDbEntryToSaveXmlList(model.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id);
                    Save.AddDbEntryToSaveXmlList(model.Data.BatteryOffGridModel.Data.Battery.Id);
                    // The event fires inside the loop, once per cluster: with three clusters,
                    // subscribers run three times.
                    if (this._automaticWiringFired != null)
                    {
                        this._automaticWiringFired(this, new EventArgs());
                    }
                }
            }
            // Disposed only after DialogResult has been read.
            config.Dispose();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        private void LocalizeData()
        {
            this.btnAuswaehlen.Text = Resources.RS_Auswählen;
            this.label3.Text = Resources.RS_Systemkonfiguration;
            this.label2.Text = Resources.RS_MultiClusterBox;
        }

        /// <summary>
        /// Builds the boxes offered for the current grid, keeping the order of McBoxes and
        /// returning an empty list if none match.
        /// </summary>
        private List<McBoxModelData> MakeSuitableBoxList()
        {
            double num = ProjectController.ProjectModel.AcGridModel.Data.NetzSpannung.Value;
            List<McBoxModelData> source = new List<McBoxModelData>();
            bool isDreiPhasig = ProjectController.ProjectModel.AcGridModel.IsDreiPhasig;

            foreach (McBoxModel model in this._clusterModel.Data.McBoxes)
            {

                // A single-phase grid offers only OhneMcBox, because the later branches need
                // three-phase and the last one adds only OhneMcBox.
                if (!isDreiPhasig && (model.Data.Id == DefaultGuids.OhneMcBox))
                {
                    source.Add(model.Data);
                    continue;
                }

                // Three-phase above 120 V compares clusters × 3 with each box's limit. With 2
                // clusters (6), OhneMcBox is dropped (6 > 3) and McBox6, McBox12 and McBox36 are
                // offered.
                if (isDreiPhasig && (num > 120))
                {
                    // With zero clusters, 0 ≤ 3, so OhneMcBox is offered as well.
                    if ((this._clusterModel.Data.Clusters.Count * 3) <= 3 && (model.Data.Id == DefaultGuids.OhneMcBox))
                    {
                        source.Add(model.Data);
                    }

                    if ((this._clusterModel.Data.Clusters.Count * 3) <= 6 && (model.Data.Id == DefaultGuids.McBox6))
                    {
                        source.Add(model.Data);
                    }
                    
                    if ((this._clusterModel.Data.Clusters.Count * 3) <= 12 && (model.Data.Id == DefaultGuids.McBox12))
                    {
                        source.Add(model.Data);
                    }

                    if (model.Data.Id == DefaultGuids.McBox36)
                    {
                        source.Add(model.Data);
                    }
                    continue;
                }

                // Exactly 120 V three-phase offers McBox12, plus OhneMcBox with at most one
                // cluster; below 120 V, only OhneMcBox remains.
                if (isDreiPhasig && (num == 120))
                {
                    if ((this._clusterModel.Data.Clusters.Count * 3) <= 3 && (model.Data.Id == DefaultGuids.OhneMcBox))
                    {
                        source.Add(model.Data);
                    }

                    if (model.Data.Id == DefaultGuids.McBox12)
                    {
                        source.Add(model.Data);
                    }
                    continue;
                }

                if (model.Data.Id == DefaultGuids.OhneMcBox)
                {
                    source.Add(model.Data);
                }
            }
            return source;
        }

        private void Multicluster_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._internalDataChange)
            {
                if (this.cbBoxSetup.SelectedItem != null)
                {
                    // SelectedValue is the item's Id through ValueMember "Id". It is parsed to a
                    // Guid to find the matching McBoxModel wrapper, since the combo holds
                    // McBoxModelData.
                    int toBeSelectedIndex = this._clusterModel.Data.McBoxes.FindIndex(c => c.Data.Id == new Guid(this.cbBoxSetup.SelectedValue.ToString()));
                    this._clusterModel.Data.SelectedMcBox = this._clusterModel.Data.McBoxes[toBeSelectedIndex];
                    ErrorController.Instance.CollectErrorsAndSend();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource created in InitializeComponent.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The BindingSource is typed to McBoxModel here, but
        /// UpdateMultiClusterBoxCombo replaces the combo's DataSource with a list of
        /// McBoxModelData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbBoxSetup = new System.Windows.Forms.ComboBox();
            this.mcBoxModelDataSourceForPropertyGrid = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAuswaehlen = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcBoxModelDataSourceForPropertyGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.cbBoxSetup);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnAuswaehlen);
            this.panel1.Location = new System.Drawing.Point(1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(499, 258);
            this.panel1.TabIndex = 1;
            // 
            // cbBoxSetup
            // 
            this.cbBoxSetup.DataSource = this.mcBoxModelDataSourceForPropertyGrid;
            this.cbBoxSetup.DisplayMember = "Name";
            this.cbBoxSetup.FormattingEnabled = true;
            this.cbBoxSetup.Location = new System.Drawing.Point(159, 54);
            this.cbBoxSetup.Name = "cbBoxSetup";
            this.cbBoxSetup.Size = new System.Drawing.Size(107, 21);
            this.cbBoxSetup.TabIndex = 14;
            this.cbBoxSetup.ValueMember = "Id";
            this.cbBoxSetup.SelectedIndexChanged += new System.EventHandler(this.Multicluster_SelectedIndexChanged);
            // 
            // mcBoxModelDataSourceForPropertyGrid
            // 
            this.mcBoxModelDataSourceForPropertyGrid.DataSource = typeof(McBoxModel);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(14, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Systemkonfiguration";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(14, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "MultiClusterBox";
            // 
            // btnAuswaehlen
            // 
            this.btnAuswaehlen.Image = Images.batteriesystem;
            this.btnAuswaehlen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAuswaehlen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAuswaehlen.Location = new System.Drawing.Point(159, 6);
            this.btnAuswaehlen.Name = "btnAuswaehlen";
            this.btnAuswaehlen.Size = new System.Drawing.Size(107, 25);
            this.btnAuswaehlen.TabIndex = 1;
            this.btnAuswaehlen.Text = "&Auswählen";
            this.btnAuswaehlen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAuswaehlen.UseVisualStyleBackColor = true;
            this.btnAuswaehlen.Click += new System.EventHandler(this.AddMCbox);
            // 
            // ucClusterkonfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.panel1);
            this.Name = "ucClusterkonfiguration";
            this.Size = new System.Drawing.Size(500, 261);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcBoxModelDataSourceForPropertyGrid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Refills the combo from MakeSuitableBoxList and keeps the model's SelectedMcBox
        /// consistent with what the combo shows.
        /// </summary>
        public void UpdateMultiClusterBoxCombo()
        {
            // Saving the previous flag value lets the constructor call this with the flag already
            // true without it being cleared early.
            bool previousInternalDataChange = this._internalDataChange;
            this._internalDataChange = true;
            List<McBoxModelData> list = this.MakeSuitableBoxList();
            this.cbBoxSetup.DisplayMember = "Name";
            this.cbBoxSetup.DataSource = list;
            // Matching is by Id, because the list holds data objects while SelectedMcBox is a
            // McBoxModel.
            if (list.Exists(b => b.Id == this._clusterModel.Data.SelectedMcBox.Data.Id))
            {
                this.cbBoxSetup.SelectedIndex = list.FindIndex(delegate (McBoxModelData b) {
                    return b.Id == this._clusterModel.Data.SelectedMcBox.Data.Id;
                });
            }
            else
            {
                this.cbBoxSetup.SelectedIndex = 0;
                // If the current box is no longer suitable, the first suitable box is selected,
                // and its wrapper is found in McBoxes by Id and stored as the new selection.
                this._clusterModel.Data.SelectedMcBox = this._clusterModel.Data.McBoxes.Find(c => c.Data.Id == list[0].Id);
            }
            // Restores the caller's flag instead of forcing false.
            this._internalDataChange = previousInternalDataChange;
        }
    }
}
