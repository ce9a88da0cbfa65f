/*
 * A single navigation call that shows the given WorkflowManager Page.
 */
using QuareTix.PV.Main.WorkflowManager;

namespace QuareTix.PV.Main
{
    public interface IMainView
    {
        #region Methoden
        void GoToPage(Page page);
        #endregion
    }
}
