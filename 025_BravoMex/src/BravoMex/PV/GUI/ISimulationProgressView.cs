/*
 * Defines what a simulation progress dialog exposes. Initialize takes a day label and a progress
 * bar maximum. Two setters push an int plus a day label, one for simulation progress and one for
 * shadow-loss progress. SetNews takes a magazine name with key/value pairs, and the caller reads
 * Abort back.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BravoMex.PV.GUI
{
    public interface ISimulationProgressView
    {
        #region Methoden

        void Initialize(string currentDayOfSimulation, int maxValueProgressBar);

        void SetProgressSimulation(int promille, string dayOfSimulation);

        void SetProgressShadowLosses(int promille, string dayOfSimulation);

        void SetNews(string magazine, List<KeyValuePair<string, string>> news);

        void SetTitle(string title);

        DialogResult ShowDialog();

        void Close();

        #endregion

        #region Eigenschaften

        bool Abort { get; }

        bool IsOpen { get; set; }

        SimulationProgressPresenter Presenter { get; set; }

        #endregion
    }
}
