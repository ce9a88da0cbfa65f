using BravoMex.Infrastructure.Common.GUI.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// The "please wait" window shown while a longer job runs (e.g. the database start): the
    /// background worker window with the given caption and no cancel button.
    /// </summary>
    public class FormPleaseWait : FormUIBackgroundWorker
    {
        public FormPleaseWait(string caption)
            : base(caption, false)
        {
        }
    }
}
