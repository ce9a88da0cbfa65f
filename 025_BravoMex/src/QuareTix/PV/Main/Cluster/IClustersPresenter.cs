/*
 * Cluster page presenter contract: count and autonomy values, copying a ClusterModel, listing
 * configurations, paging wirings, and LeaveDialog, which takes the chosen configuration with its
 * cluster list.
 */
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.WorkflowManager;
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Cluster
{
    public interface IClustersPresenter
    {
        int CountVerschaltungen { get; }
        double IstAutonomieZeit { get; }


        ClusterModel CopyCluster(ClusterModel SelectedCluster);

        List<ClusterConfigurationModel> GetVerschaltungen();

        /// <summary>
        /// The outputs come as aTo then aFrom, while GetPagewirings takes aFrom first, so keep the
        /// order straight when chaining the two calls.
        /// </summary>
        void InitNumbers(int Num, int VS_ProSeite, int WiringCount, out int aTo, out int aFrom);

        List<List<Cluster>> GetPagewirings(int aFrom, int aTo, List<List<Cluster>> Wirings);

        void LeaveDialog(ClusterConfigurationModel Verschaltung, List<Cluster> clusterConfig);
    }
}
