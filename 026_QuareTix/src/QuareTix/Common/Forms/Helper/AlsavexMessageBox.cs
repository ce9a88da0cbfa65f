/*
 * Wraps MessageBox.Show so that a dialog gets an owner. A call that passes no owner falls back to
 * the registered main window. When the owner is a live control owned by another thread, the call
 * is marshalled onto that thread with Control.Invoke and its result is returned. UIMainWindow is
 * written once, under a lock shared with its getter; until it is set, a call without an owner
 * shows an unowned box on the calling thread.
 */
using System;
using System.Windows.Forms;

namespace QuareTix.Common.Forms.Helper
{
    /// <summary>
    /// The program's Windows Forms message box: without an explicit owner it is shown over the
    /// main window (UIMainWindow), on that window's UI thread when called from another thread.
    /// </summary>
    public static class AlsavexMessageBox
    {
        /// <summary>
        /// Guards _uiMainWindow so that the write-once check and reads from other threads see a
        /// single consistent value.
        /// </summary>
        private static readonly object LockObject = new object();
        private static IWin32Window _uiMainWindow;

        /// <summary>
        /// The main window; set once, when it has been created.
        /// </summary>
        public static IWin32Window UIMainWindow
        {
            get
            {
                lock (LockObject)
                {
                    return _uiMainWindow;
                }
            }
            set
            {
                lock (LockObject)
                {
                    // A second assignment throws even when it passes null or the same window.
                    // Assigning null while nothing is set leaves the field unset, so a later
                    // assignment still succeeds.
                    if (_uiMainWindow != null)
                        throw new InvalidOperationException("UI main Window has already been set");

                    _uiMainWindow = value;
                }
            }
        }

        public static DialogResult Show(string text)
        {
            return Show(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            owner = owner ?? UIMainWindow;
            // A disposed owner, or one that is not a Control, skips the Invoke path and goes to
            // the direct call below.
            if (owner is Control control && !control.IsDisposed && control.InvokeRequired)
            {
                // Invoke blocks until the dialog has run on the owner's thread and been closed,
                // then returns its DialogResult boxed as object, which the cast unboxes.
                return (DialogResult)control.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon)));
            }

            // Owner is null only when none was passed and no main window has been registered.
            return owner != null
                ? MessageBox.Show(owner, text, caption, buttons, icon)
                : MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
