/*
 * Button panel contract: restyle a button by its tag, set visibility per tag from a string-to-bool
 * map, enable back and next, and re-translate the labels.
 */
using System.Collections.Generic;

namespace QuareTix.PV.Main.WorkflowManager
{
    public interface IUcBtnPanel
    {
        #region Methoden

        void UpdateButtonAppearance(string btnTag);

        void UpdateVisibility(Dictionary<string, bool> btnVisibility);

        void SetBackBtnEnabled(bool enabled);

        void SetNextBtnEnabled(bool enabled);

        void Translate();

        #endregion
    }
}
