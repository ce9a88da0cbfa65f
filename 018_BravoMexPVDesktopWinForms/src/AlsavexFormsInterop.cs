using System;
using System.ComponentModel;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Wraps a WinForms Form as an IView. It forwards the form's lifecycle events and opens it
    /// owned by a resolved window.
    /// </summary>
    public class AlsavexFormsInterop : IView
    {
        #region Instance Variables
        private readonly Form _form;
        private readonly IWin32Window _owner;
        private readonly Func<DialogResult> _showDialog;
        private readonly Guid _privateWindowId;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AlsavexFormsInterop"/> class.
        /// </summary>
        /// <param name="form">The form to interop with.</param>
        /// <param name="ownerViewHandle">The owner view handle, which is used to display dialog windows.</param>
        public AlsavexFormsInterop(Form form, IntPtr ownerViewHandle)
        {
            // When the handle is IntPtr.Zero, _owner stays null and the form is shown without an
            // owner.
            _form = form;

            // Resolve the owner window from the handle, falling back to the active window or form
            if (ownerViewHandle != IntPtr.Zero)
            {
                var owner = Control.FromHandle(ownerViewHandle);
                if (owner != null)
                    _owner = owner;
                else
                    _owner = AlsavexWindowHelper.GetActiveWindowOrForm();
            }

            // This is always Guid.Empty, so it cannot tell different instances apart.
            _privateWindowId = Guid.Empty;

            // Events are hooked before _form is checked, so a null form throws here even though
            // the other methods check for null.
            RegisterEvents();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlsavexFormsInterop"/> class.
        /// </summary>
        /// <param name="form">The form to interop with.</param>
        /// <param name="ownerViewHandle">The owner view handle, which is used to display dialog windows.</param>
        /// <param name="showDialog">Func for win form show dialog.</param>
        public AlsavexFormsInterop(Form form, IntPtr ownerViewHandle, Func<DialogResult> showDialog) : this(form, ownerViewHandle)
        {
            // Assigned after the chained constructor has already registered events. That only
            // matters if events fire during construction.
            _showDialog = showDialog;
        }

        /// <summary>
        /// Gets a value that is uniquely identifying this Window.
        /// </summary>
        public Guid PrivateWindowId => _privateWindowId;

        public void Show()
        {
            _form?.Show(_owner);
        }

        public bool? ShowDialog()
        {
            if (_form == null)
                return null;

            // A supplied delegate replaces the built-in modal call, and then _owner is not used.
            var dialogResult = _showDialog == null ? _form.ShowDialog(_owner) : _showDialog();

            // The form is disposed after the dialog has been closed as it is no longer needed.
            _form?.Dispose();

            // Only OK maps to true. Cancel, Abort and the rest map to false, and null means there
            // was no form. The form is disposed first, so this instance cannot show the dialog
            // again.
            return dialogResult == DialogResult.OK;
        }

        public void Hide()
        {
            _form?.Hide();
        }

        public void Close()
        {
            _form?.Close();
        }

        private void RegisterEvents()
        {
            _form.Load += OnFormLoad;
            _form.Shown += OnFormShown;
            _form.Closing += OnFormClosing;
            _form.Closed += OnFormClosed;
        }

        private void UnregisterEvents()
        {
            _form.Load -= OnFormLoad;
            _form.Shown -= OnFormShown;
            _form.Closing -= OnFormClosing;
            _form.Closed -= OnFormClosed;
        }

        #region Protocol to the outside (called by the Core ViewModel)
        /// <summary>
        /// Occurs when the <see cref="IView"/> has finished initializing, but before the <see cref="IView"/> is actually ready to show.
        /// </summary>
        public event EventHandler Loaded;
        
        /// <summary>
        /// Occurs after the <see cref="IView"/> has become visible for the first time during this execution of the application.
        /// </summary>
        public event EventHandler Shown;

        /// <summary>
        /// Occurs when the user has performed an action to close the <see cref="IView"/>, but just before that closure has actually taken place.
        /// This allows <see cref="IView"/> implementations to stop that from happening if, for example, the user has unsaved data, and wants
        /// to save it before closing, rather than discard their data.
        /// </summary>
        public event CancelEventHandler Closing;

        /// <summary>
        /// Occurs last thing when the <see cref="IView"/> is closed.
        /// </summary>
        public event EventHandler Closed;

        #endregion

        #region Event handlers
        private void OnFormLoad(object sender, EventArgs e)
        {
            Loaded?.Invoke(sender, e);
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            Shown?.Invoke(sender, e);
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            Closing?.Invoke(sender, e);
        }

        private void OnFormClosed(object sender, EventArgs e)
        {
            // Handlers are removed before Closed is raised, so subscribers never get another form
            // event after closing.
            UnregisterEvents();
            Closed?.Invoke(sender, e);
        }
        #endregion
    }
}
