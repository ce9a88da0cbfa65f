/*
 * Fully transparent background-work form that keeps the base close blocking and no-op progress but
 * shows nothing.
 */
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;

namespace BravoMex.Infrastructure.Common.GUI.Forms
{
    public class FormUIBackgroundWorkerInvisible : FormUIBackgroundWorkerBase, IUIBackgroundWorkerProgressWindow
    {
        public FormUIBackgroundWorkerInvisible()
        {
            Opacity = 0.0;
        }

    }
}
