/*
 * Holds the GUI layout settings and message-visibility flags, and round-trips them through XML.
 * ProgramGuiConfig sets defaults in its constructor. LoadFormProperties then overwrites them from
 * attributes on a parent element and from the children of a FormProperties element.
 * SaveFormProperties writes the same names back, so load and save must agree on every attribute
 * and element name. MainFormProperties and DbListViewSettings extend ViewSettings with extra
 * values that are stored as attributes on the element the base class reads or writes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Globalization;
using QuareTix.Common;
using BravoMex.PV.Main.MVVM.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models.Enums;
using System.Drawing;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Implements IGuiProperties as plain state plus XML persistence. Every view-settings object is
    /// created once in the constructor and never replaced by this class, so Load fills existing
    /// instances in place.
    /// </summary>
    internal class ProgramGuiConfig : IGuiProperties
    {
        /// <summary>
        /// Backs MainPagerWiderWasSetProgrammatically. The constructor never sets it, so it starts
        /// as false until Load finds the matching element.
        /// </summary>
        private bool mainP;
        private bool showPageChange;
        private bool showRegis;
        private bool showSimul;
        private bool showUser;
        private bool showUserIsOn;
        private bool showWelcom;

        /// <summary>
        /// Seeds one ViewSettings per DbEntryType so the dictionary indexer in Load and Save finds
        /// every enum key. A missing key would throw KeyNotFoundException there. The two list views
        /// differ only in their starting slider positions, 350 for products and 200 for tariffs.
        /// </summary>
        public ProgramGuiConfig()
        {
            MainForm = new MainFormProperties();
            DbEntryViews = new Dictionary<DbEntryType, IViewSettings>();
            // Enum.GetValues yields each defined value. Dictionary.Add throws if the same value
            // comes back twice, so enum members sharing a numeric value would fail here.
            DbEntryType[] array = (DbEntryType[])System.Enum.GetValues(typeof(DbEntryType));
            foreach (DbEntryType key in array)
            {
                DbEntryViews.Add(key, new ViewSettings());
            }
            ConsumptionSelectionForm = new ViewSettings();
            PvsolMapView = new ViewSettings();
            ImportPanView = new ViewSettings();
            ImportOndView = new ViewSettings();
            HorizonMapView = new ViewSettings();
            DbProductListView = new DbListViewSettings(350);
            DbTariffListView = new DbListViewSettings(200);
            // All six message and window flags start true, so a settings file without these
            // attributes shows every message.
            ShowPageChangeMessage = true;
            ShowRegistrationInfo = true;
            ShowSimulationAbortedMessage = true;
            ShowUserIsOfflineWindow = true;
            ShowUserIsOnlineWindow = true;
            ShowWelcomeWindow = true;
        }

        /// <summary>
        /// Each ReadAttribute call passes the property's current value as its last argument, which
        /// is why the constructor defaults are in place before this runs.
        /// </summary>
        public void LoadFormProperties(XElement parent)
        {
            // The attribute is named ShowPageChange, not ShowPageChangeMessage. SaveFormProperties
            // uses the same short name.
            ShowPageChangeMessage = AlsavexXmlReader.ReadAttribute(parent, "ShowPageChange", ShowPageChangeMessage);
            ShowSimulationAbortedMessage = AlsavexXmlReader.ReadAttribute(parent, "ShowSimulationAbortedMessage", ShowSimulationAbortedMessage);
            ShowRegistrationInfo = AlsavexXmlReader.ReadAttribute(parent, "ShowRegistrationInfo", ShowRegistrationInfo);
            ShowUserIsOfflineWindow = AlsavexXmlReader.ReadAttribute(parent, "ShowUserIsOfflineWindow", ShowUserIsOfflineWindow);
            ShowUserIsOnlineWindow = AlsavexXmlReader.ReadAttribute(parent, "ShowUserIsOnlineWindow", ShowUserIsOnlineWindow);
            ShowWelcomeWindow = AlsavexXmlReader.ReadAttribute(parent, "ShowWelcomeWindow", ShowWelcomeWindow );

            // When FormProperties is absent or has no child elements, only the six flags above are
            // applied and every view keeps its constructor defaults.
            XElement xElement = parent.Element("FormProperties");
            if (xElement == null || !xElement.HasElements)
            {
                return;
            }

            XElement xElement2 = xElement.Element("MainForm");
            if (xElement2 != null)
            {
                // The base Load reads the shared view settings from the MainForm element. The
                // three main-form-only values are read from the same element afterwards.
                MainForm.Load(xElement2);
                MainForm.PanelMeldungenHeight = AlsavexXmlReader.ReadAttribute(xElement2, "PanelMeldungenHeight", MainForm.PanelMeldungenHeight);
                MainForm.ShowStatusPanel = AlsavexXmlReader.ReadAttribute(xElement2, "ShowStatusPanel", MainForm.ShowStatusPanel);
                MainForm.PanelProjektStatusWidth = AlsavexXmlReader.ReadAttribute(xElement2, "PanelProjektStatusWidth", MainForm.PanelProjektStatusWidth);
            }

            XElement xElement3 = xElement.Element("ProductDatabase");
            if (xElement3 != null)
            {
                DbProductListView.Load(xElement3);
            }

            DbEntryType[] array = (DbEntryType[])System.Enum.GetValues(typeof(DbEntryType));
            foreach (DbEntryType dbEntryType in array)
            {
                // Element names are "DbEntry" plus the enum member name. Renaming a DbEntryType
                // member leaves its previously saved element unread.
                XElement xElement4 = xElement.Element("DbEntry" + dbEntryType.ToString());
                // The dictionary is publicly exposed. The pattern match loads only entries that
                // are concrete ViewSettings and silently skips any other IViewSettings placed
                // there; Save applies the same test.
                if (xElement4 != null && DbEntryViews[dbEntryType] is ViewSettings viewSettings)
                {
                    viewSettings.Load(xElement4);
                }
            }

            XElement xElement5 = xElement.Element("TariffDatabase");
            if (xElement5 != null)
            {
                DbTariffListView.Load(xElement5);
            }

            XElement xElement6 = xElement.Element("ConsumptionSelectionForm");
            if (xElement6 != null)
            {
                ConsumptionSelectionForm.Load(xElement6);
            }

            XElement xElement7 = xElement.Element("PvsolMapView");
            if (xElement7 != null)
            {
                PvsolMapView.Load(xElement7);
            }

            XElement xElement8 = xElement.Element("ImportPanView");
            if (xElement8 != null)
            {
                ImportPanView.Load(xElement8);
            }

            XElement xElement9 = xElement.Element("ImportOndView");
            if (xElement9 != null)
            {
                ImportOndView.Load(xElement9);
            }

            XElement xElement10 = xElement.Element("HorizonMapView");
            if (xElement10 != null)
            {
                HorizonMapView.Load(xElement10);
            }

            // This value is stored as element text rather than as an attribute. Save writes "True"
            // or "False", and the lowercase comparison maps "True" to true and any other text,
            // including empty, to false.
            XElement xElement11 = xElement.Element("MainPagerWiderWasSetProgrammatically");
            if (xElement11 != null)
            {
                MainPagerWiderWasSetProgrammatically = xElement11.Value.ToLower().Equals("true");
            }
        }

        /// <summary>
        /// Appends attributes and one FormProperties child to the parent. XElement.Add throws when
        /// an attribute name already exists, so calling this twice on the same parent fails at the
        /// first attribute.
        /// </summary>
        public void SaveFormProperties(XElement parent)
        {
            parent.Add(new XAttribute("ShowPageChange", ShowPageChangeMessage.ToString()));
            parent.Add(new XAttribute("ShowRegistrationInfo", ShowRegistrationInfo.ToString()));
            parent.Add(new XAttribute("ShowSimulationAbortedMessage", ShowSimulationAbortedMessage.ToString()));
            parent.Add(new XAttribute("ShowUserIsOfflineWindow", ShowUserIsOfflineWindow.ToString()));
            parent.Add(new XAttribute("ShowUserIsOnlineWindow", ShowUserIsOnlineWindow.ToString()));
            parent.Add(new XAttribute("ShowWelcomeWindow", ShowWelcomeWindow.ToString()));

            XElement xElement = new XElement("FormProperties");
            XElement xElement2 = MainForm.Save("MainForm");
            // These three attributes go onto the element returned by MainForm.Save and mirror the
            // three reads in LoadFormProperties.
            xElement2.Add(new XAttribute("PanelMeldungenHeight", MainForm.PanelMeldungenHeight.ToInvString()));
            xElement2.Add(new XAttribute("ShowStatusPanel", MainForm.ShowStatusPanel.ToString()));
            xElement2.Add(new XAttribute("PanelProjektStatusWidth", MainForm.PanelProjektStatusWidth.ToInvString()));
            xElement.Add(xElement2);
            XElement content = DbProductListView.Save("ProductDatabase");
            xElement.Add(content);
            XElement content2 = DbTariffListView.Save("TariffDatabase");
            xElement.Add(content2);
            DbEntryType[] array = (DbEntryType[])System.Enum.GetValues(typeof(DbEntryType));
            foreach (DbEntryType dbEntryType in array)
            {
                // Entries that are not ViewSettings produce no element, matching the skip in
                // LoadFormProperties.
                if (DbEntryViews[dbEntryType] is ViewSettings viewSettings)
                {
                    XElement content3 = viewSettings.Save("DbEntry" + dbEntryType.ToString());
                    xElement.Add(content3);
                }
            }
            XElement xElement3 = ConsumptionSelectionForm.Save("ConsumptionSelectionForm");
            xElement.Add(xElement3);
            XElement content4 = PvsolMapView.Save("PvsolMapView");
            xElement.Add(content4);
            XElement content5 = ImportPanView.Save("ImportPanView");
            xElement.Add(content5);
            XElement content6 = ImportOndView.Save("ImportOndView");
            xElement.Add(content6);
            XElement content7 = HorizonMapView.Save("HorizonMapView");
            xElement.Add(content7);
            // Passing InvariantCulture yields "True" or "False", which the lowercase comparison in
            // LoadFormProperties accepts.
            xElement.Add(new XElement("MainPagerWiderWasSetProgrammatically", MainPagerWiderWasSetProgrammatically.ToString(CultureInfo.InvariantCulture)));
            parent.Add(xElement);
        }

        public IMainFormProperties MainForm { get; }

        public Dictionary<DbEntryType, IViewSettings> DbEntryViews { get; }

        public IViewSettings ConsumptionSelectionForm { get; }

        public IViewSettings PvsolMapView { get; }

        public IViewSettings ImportPanView { get; }

        public IViewSettings ImportOndView { get; }

        public IViewSettings HorizonMapView { get; }

        public bool MainPagerWiderWasSetProgrammatically
        {
            get
            {
                return mainP;
            }
            set
            {
                mainP = value;
            }
        }

        public IDbListViewSettings DbProductListView { get; }

        public IDbListViewSettings DbTariffListView { get; }

        public bool ShowPageChangeMessage
        {
            get
            {
                return showPageChange;
            }
            set
            {
                showPageChange = value;
            }
        }

        public bool ShowRegistrationInfo
        {
            get
            {
                return showRegis;
            }
            set
            {
                showRegis = value;
            }
        }

        public bool ShowSimulationAbortedMessage
        {
            get
            {
                return showSimul;
            }
            set
            {
                showSimul = value;
            }
        }

        public bool ShowUserIsOfflineWindow
        {
            get
            {
                return showUser;
            }
            set
            {
                showUser = value;
            }
        }

        public bool ShowUserIsOnlineWindow
        {
            get
            {
                return showUserIsOn;
            }
            set
            {
                showUserIsOn = value;
            }
        }

        public bool ShowWelcomeWindow
        {
            get
            {
                return showWelcom;
            }
            set
            {
                showWelcom = value;
            }
        }
    }
    /// <summary>
    /// Main window settings: a 1008 by 670 size and a maximized state as defaults, plus panel sizes
    /// and a status-panel flag. maxPanelProjectWidth is assigned before PanelProjektStatusWidth
    /// because the setter clamps against it.
    /// </summary>
    public class MainFormProperties : ViewSettings, IMainFormProperties, IViewSettings, IFormProperties
    {
        private int panelMeldungenHeight;
        private readonly int maxPanelProjectWidth;
        private int panelProjektStatusWidth;
        private bool showStatus;

        public MainFormProperties()
        {
            maxPanelProjectWidth = 500;
            Size = new Size(1008, 670);
            // Zero for both panel sizes is the starting state before any saved value is loaded.
            PanelMeldungenHeight = 0;
            ShowStatusPanel = true;
            PanelProjektStatusWidth = 0;
            WindowState = FormWindowState.Maximized;
        }

        public int PanelMeldungenHeight
        {
            get
            {
                return panelMeldungenHeight;
            }
            set
            {
                panelMeldungenHeight = value;
            }
        }

        public int PanelProjektStatusWidth
        {
            get
            {
                return panelProjektStatusWidth;
            }
            set
            {
                // Only the upper bound is enforced. For example, 650 becomes 500 while 120 stays
                // 120, and negative values pass through unchanged. Values read from XML go through
                // this setter too.
                panelProjektStatusWidth = Math.Min(value, maxPanelProjectWidth);
            }
        }

        public bool ShowStatusPanel
        {
            get
            {
                return showStatus;
            }
            set
            {
                showStatus = value;
            }
        }
    }
    /// <summary>
    /// List-view settings that add a vertical slider position and a filter set to the base view
    /// settings, all persisted on one element.
    /// </summary>
    public class DbListViewSettings : ViewSettings, IDbListViewSettings, IViewSettings, IFormProperties
    {
        private int verticalS;

        /// <summary>
        /// The slider start value comes from the caller; ProgramGuiConfig passes 350 for products
        /// and 200 for tariffs.
        /// </summary>
        public DbListViewSettings(int verticalSliderPosition)
        {
            Filters = new DbListFilterSettings();
            VerticalSliderPosition = verticalSliderPosition;
        }

        /// <summary>
        /// Hides rather than overrides the base Load. A call through a variable typed as
        /// ViewSettings runs only the base method and skips the slider and filters.
        /// </summary>
        public new void Load(XElement xElement)
        {
            base.Load(xElement);
            VerticalSliderPosition = AlsavexXmlReader.ReadAttribute(xElement, "VerticalSliderPosition", VerticalSliderPosition);
            // Filters reads from the same element as the slider, after the base settings.
            Filters.Load(xElement);
        }

        /// <summary>
        /// Also hides the base Save. Builds the base element first, then adds the slider attribute
        /// and lets Filters write into that element, so Load can read all three back from one
        /// element.
        /// </summary>
        public new XElement Save(string name)
        {
            XElement xElement = base.Save(name);
            xElement.Add(new XAttribute("VerticalSliderPosition", VerticalSliderPosition.ToString()));
            Filters.Save(xElement);
            return xElement;
        }

        /// <summary>
        /// Created once in the constructor and never replaced, so callers holding this reference
        /// see the values loaded later.
        /// </summary>
        public IDbListFilterSettings Filters { get; }

        public int VerticalSliderPosition
        {
            get
            {
                return verticalS;
            }
            set
            {
                verticalS = value;
            }
        }
    }
}
