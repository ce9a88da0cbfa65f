/*
 * Keeps a window's state, location and size, stores them as XML attributes, and copies them to and
 * from a WinForms Form. An element named Ini.General stores a boolean maximized flag; any other
 * name stores the FormWindowState name. Both layouts store X, Y, W and H. Load raises _inLoad so
 * that reading Location returns the stored point. At any other time, every read of Location fits
 * the rectangle onto a screen, which can rewrite both the stored location and Size.
 * ApplyPropertiesToForm sets the state at once and assigns location and size in the form's Load
 * event.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using QuareTix.Common;
using BravoMex.Infrastructure.Common.GUI;
using BravoMex.PV.Main.MVVM.Interfaces;


namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    public class ViewSettings : IViewSettings, IFormProperties
    {
        /// <summary>
        /// These defaults also act as the fallbacks in Load, which passes the current values as
        /// defaults.
        /// </summary>
        public ViewSettings()
        {
            WindowState = FormWindowState.Normal;
            Location = new Point(100, 100);
            Size = new Size(1024, 768);
        }

        public XElement Save(string name)
        {
            // Here only Maximized versus not is kept. A Minimized window is written as "False" and
            // comes back as Normal.
            if (name == Ini.General)
            {
                return new XElement(name,
                    new XAttribute(Ini.Maximized, WindowState == FormWindowState.Maximized ? true.ToString() : false.ToString()),
                    new XAttribute("X", Location.X.ToInvString()),
                    new XAttribute("Y", Location.Y.ToInvString()),
                    new XAttribute("W", Size.Width.ToInvString()),
                    new XAttribute("H", Size.Height.ToInvString()));
            }

            return new XElement(name,
                new XAttribute(Ini.WindowState, this.WindowState.ToString()),
                new XAttribute("X", Location.X.ToInvString()),
                new XAttribute("Y", Location.Y.ToInvString()),
                new XAttribute("W", Size.Width.ToInvString()),
                new XAttribute("H", Size.Height.ToInvString()));
        }

        public void Load(XElement xElement)
        {
            // While this flag is set, the Location.X and Location.Y defaults below read the raw
            // stored point and do not trigger screen fitting halfway through loading.
            _inLoad = true;

            if (xElement.Name == Ini.General)
            {
                // If the maximized attribute is missing, the passed default is true, which gives
                // Maximized.
                var windowState = AlsavexXmlReader.ReadAttribute<bool>(xElement, Ini.Maximized, true);
                WindowState = windowState ? FormWindowState.Maximized : FormWindowState.Normal;

                var x = AlsavexXmlReader.ReadAttribute<int>(xElement, "X", Location.X);
                var y = AlsavexXmlReader.ReadAttribute<int>(xElement, "Y", Location.Y);
                Location = new Point(x, y);

                var w = AlsavexXmlReader.ReadAttribute<int>(xElement, "W", Size.Width);
                var h = AlsavexXmlReader.ReadAttribute<int>(xElement, "H", Size.Height);
                Size = new Size(w, h);
            }
            else
            {
                var sWindowState = AlsavexXmlReader.ReadAttribute<string>(xElement, Ini.WindowState, "Normal");
                // Enum.Parse here is case-sensitive and throws for a name that is not a
                // FormWindowState member, for example "maximized".
                WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), sWindowState);

                var x = AlsavexXmlReader.ReadAttribute<int>(xElement, "X", Location.X);
                var y = AlsavexXmlReader.ReadAttribute<int>(xElement, "Y", Location.Y);
                Location = new Point(x, y);

                var w = AlsavexXmlReader.ReadAttribute<int>(xElement, "W", Size.Width);
                var h = AlsavexXmlReader.ReadAttribute<int>(xElement, "H", Size.Height);
                Size = new Size(w, h);
            }

            _inLoad = false;
        }

        public void ApplyPropertiesToForm(Form form)
        {
            // Minimized is no valid state
            form.WindowState = (WindowState == FormWindowState.Minimized) ? FormWindowState.Normal : WindowState;

            // Manual start position makes the form honor the assigned Location. Because the
            // assignment runs in the Load handler, the Location getter, and with it screen
            // fitting, runs when the form loads. Each call adds another handler.
            form.StartPosition = FormStartPosition.Manual;
            form.Load += (sender, args) =>
                             {
                                 form.Location = Location;
                                 form.Size = Size;
                             };
        }

        public void AdoptPropertiesFromForm(Form form)
        {
            WindowState = form.WindowState;
            // In these states the form's own bounds are the maximized or minimized ones, so
            // RestoreBounds is kept to reopen at the normal size.
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized)
            {
                Location = form.RestoreBounds.Location;
                Size = form.RestoreBounds.Size;
            }
            else
            {
                Location = form.Location;
                Size = form.Size;
            }
        }


        private Point _location;
        private bool _inLoad;
        private Size _size;
        private FormWindowState _windowState;

        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public Point Location
        {
            get 
            {
                #region Verification (PRINT-51)
                if(!_inLoad)
                {
                    // Set min size of box to half of window
                    Point fittedLocation = _location;
                    Size fittedSize = Size;

                    // Example: for a 1024x768 size the box is max(300, 512) by max(300, 384),
                    // which is 512x384. A width of 400 gives 300.
                    int minX = (int) Math.Max(300d, fittedSize.Width / 2d);
                    int minY = (int) Math.Max(300d, fittedSize.Height / 2d);
                    Rectangle visibleRect = new Rectangle(fittedLocation, new Size(minX, minY));

                    // Find screen which contains minimum visible rectangle
                    AlsavexScreen[] screens = AlsavexScreen.AllScreens;
                    // A screen is first sought that holds the box in physical resolution.
                    AlsavexScreen containingScreen = screens.FirstOrDefault(screen =>
                        screen.Contains(visibleRect, AlsavexScreen.ResolutionType.Physical));

                    // On screens which do not support high dpi use only standard resolution
                    if (containingScreen == null && screens.Any(screen => screen.IsScaled))
                    {
                        containingScreen = screens.FirstOrDefault(screen =>
                            screen.Contains(visibleRect, AlsavexScreen.ResolutionType.Scaled)
                        );
                    }

                    // Use primary screen if containing screen cannot be found (for exmaple "Visible" property of monitor is set to false) 
                    if (containingScreen == null)
                    {
                        containingScreen = screens.First(screen => screen.IsPrimary);
                        // With no containing screen, the primary screen is used and the location
                        // is reset to (50, 50) before fitting.
                        fittedLocation = new Point(50, 50);
                    }

                    // Fit screen into visible screen
                    containingScreen.FitRectIntoScreen(ref fittedLocation, ref fittedSize);

                    // The fitted values are written back. Reading Location therefore also changes
                    // Size and the stored location.
                    _location = fittedLocation;
                    Size = fittedSize;
                }
                #endregion

                return _location;
            }
            set { _location = value; }
        }

        public FormWindowState WindowState
        {
            get { return _windowState; }
            set { _windowState = value; }
        }
    }
}
