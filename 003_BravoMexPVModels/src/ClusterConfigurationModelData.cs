/*
 * Holds a cluster configuration: the list of clusters, a fixed catalogue of four McBox choices
 * with their maximum currents, the chosen box, a target autonomy time and an Auslegungsfenster
 * value. A new configuration starts with one cluster named after index "1" and the zero-current
 * choice selected.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Models
{
    public class ClusterConfigurationModelData
    {
        #region Properties
        public List<ClusterModel> Clusters { get; set; }

        /// <summary>
        /// The getter is expression-bodied, so each read builds a new list with new McBoxModel
        /// objects. A reference comparison between SelectedMcBox and an entry from a later read
        /// finds no match unless McBoxModel defines its own equality.
        /// </summary>
        public List<McBoxModel> McBoxes => new List<McBoxModel>
        {
            new McBoxModel(DefaultGuids.OhneMcBox, Resources.RS_OhneMcBox, 0),
            new McBoxModel(DefaultGuids.McBox6, Resources.RS_McBox6, 336),
            new McBoxModel(DefaultGuids.McBox12, Resources.RS_McBox12, 672),
            new McBoxModel(DefaultGuids.McBox36, Resources.RS_McBox36, 1500)
        };

        public ValueForGui<double> SollAutonomieZeit { get; set; }

        public ValueForGui<int> Auslegungsfenster { get; set; }

        public McBoxModel SelectedMcBox { get; set; }
        #endregion

        #region Constructor
        internal ClusterConfigurationModelData()
        {
            // The first catalogue entry is the OhneMcBox choice with a current of 0.
            SelectedMcBox = McBoxes[0];
            SollAutonomieZeit = new ValueForGui<double> { Min = 0, Max = 48, UnitText = " h", Value = 2 };
            // No Min, Max or Value is set here, so the type's own defaults apply.
            Auslegungsfenster = new ValueForGui<int>();
            Clusters = new List<ClusterModel>
            {
                new ClusterModel("1")
            };
        }
        #endregion
    }
}
