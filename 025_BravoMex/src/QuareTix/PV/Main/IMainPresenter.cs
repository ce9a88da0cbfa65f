/*
 * Main presenter contract. It covers page display and creation, opening a project by file name or
 * without one, and saving with a before-save check and a completion callback. It also covers a new
 * project, the update check, cursor switching and log file display.
 */
using QuareTix.PV.Main.WorkflowManager;
using System;

namespace QuareTix.PV.Main
{
    public interface IMainPresenter
    {
        #region Methoden
        void ShowPage(Page mainPage);

        void OpenProject(string fileName);

        void OpenProject();

        bool ProjectSave(Func<bool> beforeSaveCallback, Action saveCompleteCallback);

        string ProjectSaveAs(Func<bool> beforeSaveCallback, Action saveCompleteCallback);

        void NeuesProjekt();

        void TestForUpdate();

        void SetCursorWaiting();

        void SetCursorDefault();

        Page CreateMainPage(string pageName, string pageCaption);

        #endregion

        #region Eigenschaften

        bool IsPvsolStartupComplete { get; set; }

        #endregion

        #region Log-Dateien

        void ShowLogFiles();

        #endregion
    }
}
