using System.Windows.Forms;
using QuareTix.Common.Forms;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.WorkflowManager
{
    /// <summary>
    /// Base of the main workflow pages. MainPages creates each page through
    /// IMainPresenter.CreateMainPage with its caption and registers the status panel and the main
    /// presenter; the workflow controller shows the page, then calls LoadPage.
    /// </summary>
    public class Page : UserControl
    {
        protected IStatusPanel iStatusPanel;
        protected IMainPresenter iMainPresenter;

        public Page(string caption)
        {
            Text = caption;
        }

        public void RegisterInterfaces(IStatusPanel statusPanel, IMainPresenter mainPresenter)
        {
            iStatusPanel = statusPanel;
            iMainPresenter = mainPresenter;
        }

        /// <summary>
        /// Applies the layout and colours of the page; the pages fill their data after this call.
        /// </summary>
        public virtual void LoadPage()
        {
            GuiConfig.Instance.ConfigureControls(this);
            BackColor = ProgramManagement.Gui.Colors.BackGround;
            CanResize = true;
        }

        /// <summary>
        /// False until the page was loaded once; the pages' resize handlers skip their work before.
        /// </summary>
        public bool CanResize { get; protected set; }

        /// <summary>
        /// Binds the control's property anew: a binding of the same property left from an earlier
        /// load is removed first.
        /// </summary>
        protected void SetOrResetDataBinding(Control control, Binding binding)
        {
            var oldBinding = control.DataBindings[binding.PropertyName];
            if (oldBinding != null)
            {
                control.DataBindings.Remove(oldBinding);
            }
            control.DataBindings.Add(binding);
        }

        /// <summary>
        /// Refreshes only the parts of a page that change while it is shown (the welcome page's
        /// project lists when the main window is activated again).
        /// </summary>
        public virtual void CustomPartialLoadPage()
        {
        }

        /// <summary>
        /// Called on the visible pages when the user's favourites of a product type changed.
        /// </summary>
        public virtual void OnFavoritesChanged(DbEntryType dbEntryType)
        {
        }

        public void UpdateStatusPanel()
        {
            iStatusPanel?.UpdateStatus();
        }
    }
}
