/*
 * Bundles a simulation's results with chart state: the SimulationResultsModel, the last selected
 * chart and the diagram data for the project report. The constructor creates all three, so they
 * start non-null. ReInitLastSelectedCharts copies a curve selection into the chart's existing
 * dictionary in place.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BravoMex.PV.Models
{
    public class ResultModel
    {
        #region private Felder

        private SimulationResultsModel _simulationResultsModel;
        private ChartValues _lastSelectedChart;

        private DiagrammeditorForReport _dataFromDiagrammeditorForProjectReport;

        #endregion

        #region Eigenschaften

        public SimulationResultsModel SimulationResultsModel
        {
            get => _simulationResultsModel;
            set => _simulationResultsModel = value;
        }

        public ChartValues LastSelectedChart
        {
            get => _lastSelectedChart;
            set => _lastSelectedChart = value;
        }

        public DiagrammeditorForReport DataFromDiagrammeditorForProjectReport
        {
            get => _dataFromDiagrammeditorForProjectReport;
            set => _dataFromDiagrammeditorForProjectReport = value;
        }

        #endregion

        #region Konstruktoren

        public ResultModel()
        {
            this.SimulationResultsModel = new SimulationResultsModel();
            LastSelectedChart = new ChartValues();
            DataFromDiagrammeditorForProjectReport = new DiagrammeditorForReport();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Fills the existing dictionary instead of replacing it, so any other holder of that
        /// dictionary sees the new selection. Clear runs first, so a null argument fails in the
        /// loop after the old selection is already gone; a null LastSelectedChart fails at Clear.
        /// </summary>
        public void ReInitLastSelectedCharts(Dictionary<string, Color> lastSelectedCurves)
        {
            LastSelectedChart.LastSelectedChartCurves.Clear();
            foreach (var curve in lastSelectedCurves)
            {
                LastSelectedChart.LastSelectedChartCurves.Add(curve.Key, curve.Value);
            }
        }

        #endregion
    }
}
