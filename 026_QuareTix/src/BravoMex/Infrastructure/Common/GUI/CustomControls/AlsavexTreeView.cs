using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BravoMex.Infrastructure.Common.GUI.CustomControls
{
    // Tree view that ignores double-clicks on a StateImage
    public class AlsavexTreeView : TreeView
    {
        private IContainer components;

        public AlsavexTreeView()
        {
            InitializeComponent();
        }

        public AlsavexTreeView(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// The double-click is swallowed only when it hits the state image, so rapid clicks on
        /// check boxes are not also taken as a double-click.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x0203 is WM_LBUTTONDBLCLK, the left mouse button double-click message.
            if (m.Msg == 0x0203) // identified double-click
            {
                // The cursor position is read when the message is handled, not taken from the
                // message's lParam.
                Point pt = this.PointToClient(Cursor.Position);

                if (this.HitTest(pt).Location == TreeViewHitTestLocations.StateImage)
                {
                    m.Result = System.IntPtr.Zero;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
