/*
 * Page workflow contract: jump to a page by name, step next or back, reload pages, recompute which
 * pages can be reached, and force data binding writes for the current page, with a settable
 * ProjectTypeList.
 */
namespace QuareTix.PV.Main.WorkflowManager
{
    public interface IWorkflowController
    {
        #region Eigenschaften

        BravoMex.PV.Main.ProjectTypeList ProjectTypeList { get; set; }

        #endregion

        #region Methoden

        void GoToPage(string pageName);

        void GoToNextPage();

        void GoToPreviousPage();

        void ReloadCurrentPage();

        void ReloadWelcomePageIfVisible();

        void UpdatePagesReachability();

        void ForceDataBindingWriteForCurrentPage();

        #endregion
    }
}
