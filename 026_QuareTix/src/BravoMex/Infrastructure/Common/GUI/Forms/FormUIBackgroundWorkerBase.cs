/*
 * Base form for background-work dialogs with no icon, taskbar entry or control box. It refuses to
 * close while marked as used by a background worker whose work is not done. The properties are
 * plain storage set by the code driving the worker, and UpdateProgress is a no-op that subclasses
 * override.
 */
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;

namespace BravoMex.Infrastructure.Common.GUI.Forms
{
    public class FormUIBackgroundWorkerBase : Form, IUIBackgroundWorkerProgressWindow
    {
        public FormUIBackgroundWorkerBase()
        {
            this.ShowIcon = false;

            this.ShowInTaskbar = false;

            this.ControlBox = false;

            this.FormClosing += FormUIPopupType3_FormClosing;
        }

        private void FormUIPopupType3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // WorkIsDone must be set to true before Close; otherwise closing is cancelled while
            // UsedInUIBackgroundWorker is true.
            if (UsedInUIBackgroundWorker && !WorkIsDone)
                e.Cancel = true;
        }

        private IUIBackgroundWorkerContext _backgroundWorkerContext;
        public IUIBackgroundWorkerContext BackgroundWorkerContext
        {
            get => _backgroundWorkerContext;
	        set => _backgroundWorkerContext = value;
        }

        private bool _workIsDone;
        public bool WorkIsDone
        {
            get => _workIsDone;
	        set => _workIsDone = value;
        }

        private bool _usedInUIBackgroundWorker;
        public bool UsedInUIBackgroundWorker
        {
            get => _usedInUIBackgroundWorker;
	        set => _usedInUIBackgroundWorker = value;
        }

        public virtual void UpdateProgress(int progressPercentage, object userState)
        {
            // do nothing
        }
    }
}
