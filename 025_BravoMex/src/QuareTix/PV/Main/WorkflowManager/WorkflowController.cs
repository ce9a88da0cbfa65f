using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BravoMex.PV.Main;
using BravoMex.PV.Models.OldModels;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Simulation;

namespace QuareTix.PV.Main.WorkflowManager
{
    /// <summary>
    /// Leads through the main pages: builds them through MainPages, shows one page at a time
    /// through the main presenter (a page ahead after the plant checks, a results page after the
    /// simulation), and keeps the button bar (highlighted step, visible steps, back
    /// and next) in step with the current page and the pages the system type reaches.
    /// </summary>
    public class WorkflowController : IWorkflowController
    {
        private readonly IMainPresenter _mainPresenter;
        private readonly ISimulationController _simulationController;
        private IStatusPanel _statusPanel;
        private IUcBtnPanel _btnPanel;
        private string _currentPageName;

        public WorkflowController(IMainPresenter mainPresenter)
        {
            _mainPresenter = mainPresenter;
            _simulationController = new SimulationController { MainPresenter = mainPresenter };
        }

        public ProjectTypeList ProjectTypeList { get; set; }

        private Page CurrentPage => _currentPageName == null ? null : MainPages.PageControls[_currentPageName];

        /// <summary>
        /// Builds all main pages and shows the first reachable one. The project model must exist,
        /// because the reachable pages follow its system type.
        /// </summary>
        public void InitializeMainPages(IStatusPanel statusPanel, IUcBtnPanel btnPanel)
        {
            _statusPanel = statusPanel;
            _btnPanel = btnPanel;
            ProjectTypeList = new ProjectTypeList();

            MainPages.Init(statusPanel, _mainPresenter);
            MainPages.CreatePageControls();
            UpdatePagesReachability();

            GoToPage(MainPages.PageItemsReachable.Keys.FirstOrDefault());
        }

        /// <summary>
        /// Takes a page name (MainPages key) or the tag of a step button; an unknown or unreachable
        /// page is ignored.
        /// </summary>
        public void GoToPage(string pageName)
        {
            var reachable = MainPages.PageItemsReachable;
            var key = pageName != null && reachable.ContainsKey(pageName)
                ? pageName
                : reachable.Values.FirstOrDefault(item => ButtonTag(item) == pageName)?.Name;
            if (key == null)
            {
                return;
            }

            ForceDataBindingWriteForCurrentPage();

            // A page ahead after the 3D design step or the simulation opens only if the plant checks
            // allow it (the input pages before them stay open, so a project with errors, e.g. a new
            // one without consumption, reaches the pages that mend them), and a page after the
            // simulation only on a simulated project: StartSimulation simulates the plant again when
            // it changed since the stored results (or these were cleared to force it); an aborted
            // simulation keeps the current page.
            var item = MainPages.PageItems[key];
            if ((item.After3D || item.AfterSimulation) && IsAhead(key) && !ErrorController.Instance.IsPageChangeAllowed(item.AfterSimulation, item.After3D)
                || item.AfterSimulation && _simulationController.StartSimulation())
            {
                return;
            }

            _currentPageName = key;
            var page = MainPages.PageControls[key];
            // Shown first: a page loads in its window (ucPresentation's LoadPage posts its preview
            // update to the page's handle).
            _mainPresenter.ShowPage(page);
            page.LoadPage();

            UpdateButtons();
        }

        public void GoToNextPage()
        {
            GoToPage(MainPages.NextReachablePageName(_currentPageName));
        }

        public void GoToPreviousPage()
        {
            GoToPage(MainPages.PreviousReachablePageName(_currentPageName));
        }

        public void ReloadCurrentPage()
        {
            CurrentPage?.LoadPage();
        }

        public void ReloadWelcomePageIfVisible()
        {
            var page = CurrentPage;
            if (_currentPageName == nameof(MainPagesEnum.ucWelcomePicture) && page.Visible)
            {
                page.CustomPartialLoadPage();
            }
        }

        /// <summary>
        /// Marks the pages the current system type reaches, shows only their step buttons and
        /// refreshes the status panel, which lists the reachable pages.
        /// </summary>
        public void UpdatePagesReachability()
        {
            MainPages.UpdateReachability();

            // Two pages may share one step button (the economy pages): it stays visible while one
            // of them is reachable.
            var btnVisibility = new Dictionary<string, bool>();
            foreach (var item in MainPages.PageItems.Values)
            {
                var tag = ButtonTag(item);
                btnVisibility[tag] = (btnVisibility.TryGetValue(tag, out var visible) && visible) || item.IsReachable;
            }
            _btnPanel?.UpdateVisibility(btnVisibility);

            UpdateButtons();
            _statusPanel?.UpdateStatus();
        }

        public void ForceDataBindingWriteForCurrentPage()
        {
            CurrentPage?.ValidateChildren();
        }

        public void Translate()
        {
            _btnPanel?.Translate();
        }

        private void UpdateButtons()
        {
            // A page the system type no longer reaches has no place among the reachable steps.
            if (_btnPanel == null || _currentPageName == null || !MainPages.PageItemsReachable.ContainsKey(_currentPageName))
            {
                return;
            }

            _btnPanel.UpdateButtonAppearance(ButtonTag(MainPages.PageItems[_currentPageName]));
            _btnPanel.SetBackBtnEnabled(MainPages.PreviousReachablePageName(_currentPageName) != string.Empty);
            _btnPanel.SetNextBtnEnabled(MainPages.NextReachablePageName(_currentPageName) != string.Empty);
        }

        private bool IsAhead(string pageName)
        {
            var pageNames = MainPages.PageItems.Keys.ToList();
            return _currentPageName != null && pageNames.IndexOf(pageName) > pageNames.IndexOf(_currentPageName);
        }

        /// <summary>
        /// The step buttons are tagged with the name of the resource that captions their page.
        /// </summary>
        private static string ButtonTag(MainPageItem item)
        {
            return (item.CaptionMember?.Body as MemberExpression)?.Member.Name;
        }
    }
}
