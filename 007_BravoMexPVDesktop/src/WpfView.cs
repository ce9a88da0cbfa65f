/*
 * Wraps a WPF Window behind the view interfaces: it re-raises the window's events as its own,
 * tracks the last normal-state location and size, and writes them into an optional IViewSettings.
 * The constructor hooks the window events and reads the starting bounds, and Window_Closed unhooks
 * them again. Show and ShowDialog set the Win32 owner through WindowInteropHelper before showing.
 * When a CenterOwner window has a maximized WinForms owner, the window is recentred on that
 * owner's screen after load. Settings applied before the window loads also get their saved window
 * state restored in Window_Loaded.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.Main.MVVM.Helper;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Desktop
{
    /// <summary>
    /// Interop windows for <see cref="System.Windows.Window"/>.
    /// </summary>
    public class WpfView : IViewInterop, IView
    {
        /// <summary>
        /// This is the wrapped window. Its events are hooked in the constructor and unhooked when
        /// it closes.
        /// </summary>
        private readonly Window _window;
        /// <summary>
        /// Reads the window's Win32 handle and sets its owner handle, which lets a WinForms or
        /// native window own this WPF window.
        /// </summary>
        private readonly WindowInteropHelper _windowInteropHelper;

        /// <summary>
        /// These fields hold the last normal-state bounds, truncated to int. While the window is
        /// maximized or minimized they hold its restore bounds instead.
        /// </summary>
        private int _oldLocationX;
        private int _oldLocationY;

        private int _oldSizeHeight; // Height
        private int _oldSizeWidth; // Width

        /// <summary>
        /// These settings are optional. When set, they are updated on every move, resize and state
        /// change made after load.
        /// </summary>
        private IViewSettings _viewSettings;

        /// <summary>
        /// Zero means no owner was chosen. Show then leaves the owner untouched, and ShowDialog
        /// falls back to the first open WinForms form.
        /// </summary>
        private IntPtr _ownerViewHandle;
        private readonly Guid _privateWindowId;

        /// <summary>
        /// DialogResult is only written for a modal window that is still open, because WPF rejects
        /// setting it otherwise.
        /// </summary>
        private bool _isDialog;
        private bool _isClosed;

        /// <inheritdoc />
        public event EventHandler Loaded;
        /// <inheritdoc />
        public event EventHandler Activated;
        /// <inheritdoc />
        public event EventHandler Deactivated;
        /// <inheritdoc />
        public event EventHandler Shown;
        /// <inheritdoc />
        public event System.ComponentModel.CancelEventHandler Closing;
        /// <inheritdoc />
        public event EventHandler Closed;

        /// <inheritdoc />
        public bool? DialogResult
        {
            get => _window?.DialogResult;
            set
            {
                if (_isDialog && _window != null && !_isClosed)
                    _window.DialogResult = value;
            }
        }

        /// <inheritdoc />
        public Screen CurrentWindowScreen { get; set; }

        /// <inheritdoc />
        public IntPtr OwnerHandle => _windowInteropHelper.Owner;
        /// <inheritdoc />
        public IntPtr WindowHandle => _windowInteropHelper.Handle;
        /// <inheritdoc />
        public Guid PrivateWindowId => _privateWindowId;

        /// <summary>
        /// Hooks the events first, then seeds the stored bounds from the window's current Left,
        /// Top, Width and Height, truncated to int.
        /// </summary>
        internal WpfView(Window window, Guid privateWindowId)
        {
            _window = window;
            InitWindow();

            _oldLocationX = (int)window.Left;
            _oldLocationY = (int)window.Top;
            _oldSizeWidth = (int)window.Width;
            _oldSizeHeight = (int)window.Height;

            _privateWindowId = privateWindowId;
            // Creating the helper needs no handle yet; Handle stays zero until the window is
            // shown.
            _windowInteropHelper = new WindowInteropHelper(window);
        }

        /// <inheritdoc />
        public void ApplyViewSettings(IViewSettings viewSettings)
        {
            // Null settings are ignored, so any settings applied earlier stay in effect.
            if (viewSettings == null)
                return;

            _viewSettings = viewSettings;

            _oldLocationX = viewSettings.Location.X;
            _oldLocationY = viewSettings.Location.Y;
            _window.Left = viewSettings.Location.X;
            _window.Top = viewSettings.Location.Y;

            var height = viewSettings.Size.Height;
            // A NaN or non-positive size falls back to 100. For example, a stored width of 0 and
            // height of 600 gives a window 100 wide and 600 high.
            height = double.IsNaN(height) || height <= 0 ? 100 : height;
            var width = viewSettings.Size.Width;
            width = double.IsNaN(width) || width <= 0 ? 100 : width;
            _oldSizeHeight = height;
            _oldSizeWidth = width;
            _window.Height = height;
            _window.Width = width;
        }

        /// <inheritdoc />
        public void SetOwnerViewHandle(IntPtr ownerHandle)
        {
            // Zero is ignored, so an owner set earlier cannot be cleared this way.
            if (ownerHandle == IntPtr.Zero)
                return;
            _ownerViewHandle = ownerHandle;
        }

        /// <inheritdoc />
        public void Close()
        {
            _window?.Close();
        }

        /// <inheritdoc />
        public void Show()
        {
            if (_window == null)
                return;

            // The owner must be set before ExecuteStartupLocation, which reads it to find the
            // owner form.
            if (_ownerViewHandle != IntPtr.Zero)
                _windowInteropHelper.Owner = _ownerViewHandle;
            ExecuteStartupLocation();

            _window.Show();
        }

        /// <inheritdoc />
        public bool? ShowDialog()
        {
            if (_window == null)
                return default;

            if (_ownerViewHandle == IntPtr.Zero)
            {
                // With no explicit owner, the first open WinForms form becomes the owner. If no
                // form is open, CenterOwner has nothing to centre on, so it becomes CenterScreen.
                var owner = System.Windows.Forms.Application.OpenForms.Count > 0
                    ? System.Windows.Forms.Application.OpenForms[0].Handle
                    : IntPtr.Zero;
                if (owner == IntPtr.Zero)
                {
                    if (_window.WindowStartupLocation == WindowStartupLocation.CenterOwner)
                        _window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                else
                    _windowInteropHelper.Owner = owner;
            }
            else
                _windowInteropHelper.Owner = _ownerViewHandle;

            ExecuteStartupLocation();

            // This is set just before the blocking ShowDialog, so DialogResult writes made during
            // the modal loop are applied.
            _isDialog = true;
            return _window.ShowDialog();
        }

        /// <inheritdoc />
        public void Hide()
        {
            _window?.Hide();
        }

        private void ExecuteStartupLocation()
        {
            // Only the case of CenterOwner with a maximized WinForms owner is adjusted; every
            // other case keeps WPF's own placement.
            if (_window.WindowStartupLocation == WindowStartupLocation.CenterOwner)
            {
                var ownerControl = Control.FromHandle(_windowInteropHelper.Owner);
                if (ownerControl != null)
                {
                    // The owner handle may belong to a child control, so FindForm climbs to its
                    // parent form.
                    if (ownerControl is Form ownerForm ||
                        (ownerForm = ownerControl.FindForm()) != null)
                    {
                        if (ownerForm.WindowState == FormWindowState.Maximized)
                        {
                            // Runs on Loaded, so these values are applied after the window's
                            // startup placement, and the location is switched to Manual.
                            _window.Loaded += (sender, args) =>
                            {
                                _window.WindowStartupLocation = WindowStartupLocation.Manual;
                                float dpiX, dpiY;
                                using (var graphics = System.Drawing.Graphics.FromHwnd(ownerForm.Handle))
                                {
                                    dpiX = graphics.DpiX;
                                    dpiY = graphics.DpiY;
                                }
                                var screen = Screen.FromControl(ownerForm);
                                // The window is centred on the owner's screen in pixels. At 144
                                // DPI, a 400 by 300 window is 600 by 450 pixels. On a 1920 by 1080
                                // screen at the origin the centre is (960, 540). Left is (960 -
                                // 300) * 96 / 144 = 440, and Top is (540 - 225) * 96 / 144 = 210.
                                var x = screen.Bounds.Left + screen.Bounds.Width / 2.0;
                                var y = screen.Bounds.Top + screen.Bounds.Height / 2.0;
                                var width = _window.Width * dpiX / 96;
                                var height = _window.Height * dpiY / 96;
                                // Left and Top are set from the pixel-based result scaled back to
                                // DPI-independent units.
                                _window.Left = (x - width / 2) * 96 / dpiX;
                                _window.Top = (y - height / 2) * 96 / dpiY;
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must list the same handlers as DestructWindow, so that closing removes every
        /// subscription made here.
        /// </summary>
        private void InitWindow()
        {
            _window.LocationChanged += _window_LocationChanged;
            _window.SizeChanged += _window_SizeChanged;
            _window.StateChanged += _window_StateChanged;

            _window.Loaded += Window_Loaded;
            _window.Activated += Window_Activated;
            _window.Deactivated += Window_Deactivated;
            _window.ContentRendered += Window_ContentRendered;
            _window.Closing += Window_Closing;
            _window.Closed += Window_Closed;
        }
        private void DestructWindow()
        {
            _window.LocationChanged -= _window_LocationChanged;
            _window.SizeChanged -= _window_SizeChanged;
            _window.StateChanged -= _window_StateChanged;

            _window.Loaded -= Window_Loaded;
            _window.Activated -= Window_Activated;
            _window.Deactivated -= Window_Deactivated;
            _window.ContentRendered -= Window_ContentRendered;
            _window.Closing -= Window_Closing;
            _window.Closed -= Window_Closed;
        }

        private void _window_LocationChanged(object sender, EventArgs e)
        {
            // Moves before load are skipped, so startup placement does not overwrite bounds taken
            // from the settings.
            if (!_window.IsLoaded)
                return;

            _oldLocationX = (int)_window.Left;
            _oldLocationY = (int)_window.Top;
            if (_viewSettings != null)
                _viewSettings.Location = new System.Drawing.Point(_oldLocationX, _oldLocationY);
        }

        private void _window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!_window.IsLoaded)
                return;

            // Height and Width are truncated to int before they are stored and copied to the
            // settings.
            _oldSizeHeight = (int)_window.Height;
            _oldSizeWidth = (int)_window.Width;
            if (_viewSettings != null)
                _viewSettings.Size = new System.Drawing.Size(_oldSizeWidth, _oldSizeHeight);
        }

        private void _window_StateChanged(object sender, EventArgs e)
        {
            if (!_window.IsLoaded)
                return;

            // Maximized or minimized bounds are not the user's normal ones, so RestoreBounds is
            // stored instead, and the state is saved separately.
            if (_window.WindowState == WindowState.Maximized ||
                _window.WindowState == WindowState.Minimized)
            {
                _oldLocationX = (int)_window.RestoreBounds.Left;
                _oldLocationY = (int)_window.RestoreBounds.Top;
                _oldSizeHeight = (int)_window.RestoreBounds.Height;
                _oldSizeWidth = (int)_window.RestoreBounds.Width;
            }

            if (_viewSettings != null)
            {
                _viewSettings.WindowState = WindowStateConverter.GetFormWindowState(_window.WindowState);

                _viewSettings.Size = new System.Drawing.Size(_oldSizeWidth, _oldSizeHeight);
                _viewSettings.Location = new System.Drawing.Point(_oldLocationX, _oldLocationY);
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The saved state is applied after load, where the state handler no longer skips
            // changes, so the state is also written back to the settings.
            if (_viewSettings != null)
                _window.WindowState = WindowStateConverter.GetWindowState(_viewSettings.WindowState);

            Loaded?.Invoke(sender, e);
        }
        private void Window_Activated(object sender, EventArgs e)
        {
            Activated?.Invoke(sender, e);
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            Deactivated?.Invoke(sender, e);
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // ContentRendered is exposed as Shown, so subscribers hear of it once the window
            // content has been drawn.
            Shown?.Invoke(sender, e);
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Closing?.Invoke(sender, e);
        }
        private void Window_Closed(object sender, EventArgs e)
        {
            // Handlers are removed and _isClosed is set before Closed is raised, so subscribers
            // see a view that ignores DialogResult writes.
            DestructWindow();
            _isClosed = true;
            Closed?.Invoke(sender, e);
        }
    }
}
