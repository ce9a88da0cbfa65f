/*
 * Keeps a form's window state, size and location, stores them as XML attributes and copies them to
 * or from a WinForms Form. The Location getter moves bounds that lie off every screen back to
 * (100,100). Save reads through that getter, so a lost position is written as the fallback. Load
 * uses the current values as defaults, and AdoptPropertiesFromForm records bounds only in the
 * Normal state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using QuareTix.Common;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini;

public class DbViewSettings : IDbViewSettings, IFormProperties
{
	private Point _location;

	public FormWindowState WindowState { get; set; }

	public Size Size { get; set; }

	public Point Location
	{
		get
		{
			// Values outside the three defined states throw.
			switch (WindowState)
			{
			default:
				throw new ArgumentOutOfRangeException();
			case FormWindowState.Maximized:
				// A maximized window ignores its position, so the stored value is returned
				// unchecked.
				return _location;
			case FormWindowState.Normal:
			case FormWindowState.Minimized:
			{
				Rectangle bounds = new Rectangle(_location, Size);
				// VirtualScreen spans all monitors. For example, a 1024×768 window at (5000,0) on
				// a single 1920×1080 screen misses it and falls back to (100,100).
				if (!SystemInformation.VirtualScreen.IntersectsWith(bounds))
				{
					return new Point(100, 100);
				}
				return _location;
			}
			}
		}
		set
		{
			_location = value;
		}
	}

	public DbViewSettings()
	{
		WindowState = FormWindowState.Normal;
		Size = new Size(1024, 768);
		Location = new Point(100, 100);
	}

	public XElement Save(string name)
	{
		XElement xElement = new XElement(name);
		XAttribute xAttribute = new XAttribute("windowState", WindowState.ToString());
		XAttribute xAttribute2 = new XAttribute("sizeX", Size.Width.ToInvString());
		XAttribute xAttribute3 = new XAttribute("sizeY", Size.Height.ToInvString());
		XAttribute xAttribute4 = new XAttribute("posX", Location.X.ToInvString());
		XAttribute xAttribute5 = new XAttribute("posY", Location.Y.ToInvString());
		xElement.Add(xAttribute);
		xElement.Add(xAttribute2);
		xElement.Add(xAttribute3);
		xElement.Add(xAttribute4);
		xElement.Add(xAttribute5);
		return xElement;
	}

	public void Load(XElement xElement)
	{
		string text = AlsavexXmlReader.ReadAttribute(xElement, "windowState", "");
		// Throws if the attribute text is not a FormWindowState name.
		WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), text);
		int width = AlsavexXmlReader.ReadAttribute(xElement, "sizeX", Size.Width);
		int height = AlsavexXmlReader.ReadAttribute(xElement, "sizeY", Size.Height);
		Size = new Size(width, height);
		// The default comes from the Location getter, which uses the WindowState just loaded.
		int x = AlsavexXmlReader.ReadAttribute(xElement, "posX", Location.X);
		int y = AlsavexXmlReader.ReadAttribute(xElement, "posY", Location.Y);
		Location = new Point(x, y);
	}

	public void ApplyPropertiesToForm(Form form)
	{
		switch (WindowState)
		{
		default:
			throw new ArgumentOutOfRangeException();
		case FormWindowState.Maximized:
			form.WindowState = FormWindowState.Maximized;
			break;
		case FormWindowState.Normal:
		// A saved Minimized state reopens as Normal, so the form never starts minimized.
		case FormWindowState.Minimized:
		{
			form.WindowState = FormWindowState.Normal;
			form.Size = Size;
			if (SystemInformation.VirtualScreen.IntersectsWith(new Rectangle(Location, Size)))
			{
				form.StartPosition = FormStartPosition.Manual;
				form.DesktopLocation = Location;
			}
			else
			{
				// Bounds that fall fully off-screen are discarded in favour of centering.
				form.StartPosition = FormStartPosition.CenterScreen;
			}
			break;
		}
		}
	}

	public void AdoptPropertiesFromForm(Form form)
	{
		WindowState = form.WindowState;
		// Maximized or minimized forms leave the earlier normal size and location in place for the
		// next restore.
		if (form.WindowState == FormWindowState.Normal)
		{
			Size = form.Size;
			Location = form.DesktopLocation;
		}
	}
}
