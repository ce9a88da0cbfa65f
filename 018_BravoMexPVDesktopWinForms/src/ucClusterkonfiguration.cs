using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Cluster;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Infrastructure;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.PV.Main.Serialization;
using QuareTix.PV.Main.ErrorHandling;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Desktop.WinForms
{
  public partial class ucClusterkonfiguration : UserControl
  {
    #region Member

    /// <summary>
    /// Occurs when there is demand for automatic wiring of the panels on the clusters
    /// </summary>
    public event EventHandler AutomaticWiringFired;

    /// <summary>
    /// Current model (just a shortcut to <see cref="ProjectController.ProjectModel.ClusterConfigurationModel" />)
    /// </summary>
    private ClusterConfigurationModel clusterConfigurationModel;

    /// <summary>
    /// The clusters presenter
    /// </summary>
    private IClustersPresenter clustersPresenter;

    /// <summary>
    /// Flag, ob der Comboitem für die Auswahl des McBoxen innerhalb dieses Ubercontols gewählt wurde des Controls
    /// </summary>
    private readonly bool fromClusterConfigUserControl;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="ucClusterkonfiguration" /> class.
    /// </summary>
    /// <param name="clustersPresenter">The clustersPresenter.</param>
    public ucClusterkonfiguration(IClustersPresenter clustersPresenter)
    {
      //initialize
      InitializeComponent();
      GuiConfig.Instance.ConfigureControls(this);

      GuiConfig.Instance.ConfigureControls(this);

      // While this flag is set, the combo's SelectedIndexChanged handler returns at once, so
      // filling the combo here does not write the selection back to the model.
      fromClusterConfigUserControl = true;

      //set the properties
      clusterConfigurationModel = ProjectController.ProjectModel.ClusterConfigurationModel;
      this.clustersPresenter = clustersPresenter;

      UpdateMultiClusterBoxCombo();

      // Cleared only after the first fill; later calls to UpdateMultiClusterBoxCombo do trigger
      // the handler and rewrite the selected box.
      fromClusterConfigUserControl = false;

      this.SetResources();
    }

    #endregion

    #region Logic

    void SetResources()
    {
      //resources
      this.wbAutomaticWiring.Text = Resources.RS_Auswählen;

      this.lblClusterConfig.Text = Resources.RS_Systemkonfiguration;

      this.lblMultiClusterBox.Text = Resources.RS_MultiClusterBox;
    }


    /// <summary>
    /// Updates the multi cluster box combo.
    /// </summary>
    public void UpdateMultiClusterBoxCombo()
    {
      //get available multi cluster boxes
      List<McBoxModelData> mcBoxes = GetAvailableClusterBoxes();
      // the selection before the binding (binding the list selects its first box)
      Guid selectedMcBoxId = clusterConfigurationModel.Data.SelectedMcBox.Data.Id;

      //set data source
      cmbMultiClusterBox.DisplayMember = "Name";
      cmbMultiClusterBox.DataSource    = mcBoxes;

      //restore last selection
      if (mcBoxes.Exists(b => b.Id == selectedMcBoxId))
        cmbMultiClusterBox.SelectedIndex = mcBoxes.FindIndex(b => b.Id == selectedMcBoxId);
      else
      {
        // The list is assumed non-empty: if no box in the model matches the grid, index 0 and
        // mcBoxes[0] throw.
        cmbMultiClusterBox.SelectedIndex                  = 0;
        clusterConfigurationModel.Data.SelectedMcBox.Data = mcBoxes[0];
      }
    }


    // Select Inverter
    private void cmdSelectInverter_Click(object sender, EventArgs e)
    {
      new StatisticsTracker().TrackView("view=Dialog_Clusterkonfiguration");

      FormClusterkonfig frmClusterkonfiguration = new FormClusterkonfig(clustersPresenter, ProjectController.ProjectModel.ClusterConfigurationModel);
      frmClusterkonfiguration.ShowDialog();

      if (frmClusterkonfiguration.DialogResult == DialogResult.OK)
      {
        foreach (ClusterModel cluster in ProjectController.ProjectModel.ClusterConfigurationModel.Data.Clusters)
        {
          // The chosen inverter and battery of every cluster are registered so their database
          // entries are written with the project.
          Save.AddDbEntryToSaveXmlList(((DbEntryMinimal)cluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid).Id);
          Save.AddDbEntryToSaveXmlList(((DbEntryMinimal)cluster.Data.BatteryOffGridModel.Data.Battery).Id);
          // The event is raised once per cluster, not once per dialog, so subscribers run as often
          // as there are clusters.
          if (AutomaticWiringFired != null)
            AutomaticWiringFired(this, new EventArgs());
        }
      }

      // A form shown with ShowDialog is not disposed on close, so it is released here after its
      // result has been read.
      frmClusterkonfiguration.Dispose();

      ErrorController.Instance.CollectErrorsAndSend();
    }


    /// <summary>
    /// Gets a list of available multi cluster boxes by filtering all multi cluster boxes by a value defined by
    /// business rules.
    /// </summary>
    /// <returns>The available multi cluster boxes</returns>
    private List<McBoxModelData> GetAvailableClusterBoxes()
    {
      double busVoltage = ProjectController.ProjectModel.AcGridModel.Data.NetzSpannung.Value;

      List<McBoxModelData> mcBoxes = new List<McBoxModelData>();
      bool isThreePhaseGrid      = ProjectController.ProjectModel.AcGridModel.IsDreiPhasig;
      foreach (McBoxModel mcBox in clusterConfigurationModel.Data.McBoxes)
      {
        if (!isThreePhaseGrid && mcBox.Data.Id == DefaultGuids.OhneMcBox)
          mcBoxes.Add(mcBox.Data);
        else if (isThreePhaseGrid && busVoltage > 120)
        {
          // Cluster boxes are offered by how many phase connections the clusters need, three per
          // cluster: with no box only one cluster fits (1*3 <= 3), a six box takes up to two
          // clusters, a twelve box up to four.
          if (clusterConfigurationModel.Data.Clusters.Count * 3 <= 3 && mcBox.Data.Id == DefaultGuids.OhneMcBox)
            mcBoxes.Add(mcBox.Data);

          if (clusterConfigurationModel.Data.Clusters.Count * 3 <= 6 && mcBox.Data.Id == DefaultGuids.McBox6)
            mcBoxes.Add(mcBox.Data);

          if (clusterConfigurationModel.Data.Clusters.Count * 3 <= 12 && mcBox.Data.Id == DefaultGuids.McBox12)
            mcBoxes.Add(mcBox.Data);

          // The thirty-six box is offered for any cluster count above 120 V, so this branch never
          // returns an empty list when that box is in the model.
          if (mcBox.Data.Id == DefaultGuids.McBox36)
            mcBoxes.Add(mcBox.Data);
        }
        else if (isThreePhaseGrid && busVoltage == 120)
        {
          // At exactly 120 V only the twelve box or, for a single cluster, no box is offered;
          // other voltages on a three-phase grid fall through to no box.
          if (clusterConfigurationModel.Data.Clusters.Count * 3 <= 3 && mcBox.Data.Id == DefaultGuids.OhneMcBox)
            mcBoxes.Add(mcBox.Data);

          if (mcBox.Data.Id == DefaultGuids.McBox12)
            mcBoxes.Add(mcBox.Data);
        }
        else if (mcBox.Data.Id == DefaultGuids.OhneMcBox)
          mcBoxes.Add(mcBox.Data);
      }

      return mcBoxes;
    }

    #endregion

    #region Event Handling

    /// <summary>
    /// Handles the SelectedIndexChanged event of the cmbMultiClusterBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void cmbMultiClusterBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedItem is null while the data source is being replaced; the handler then has nothing
      // to store.
      if (fromClusterConfigUserControl || cmbMultiClusterBox.SelectedItem == null)
        return;

      // Update data
              clusterConfigurationModel.Data.SelectedMcBox =
                clusterConfigurationModel.Data.McBoxes[(clusterConfigurationModel.Data.McBoxes.FindIndex(b => b.Data.Id == new Guid(cmbMultiClusterBox.SelectedValue.ToString()))
                )];

        ErrorController.Instance.CollectErrorsAndSend();
      
    }

    #endregion

  }
}
