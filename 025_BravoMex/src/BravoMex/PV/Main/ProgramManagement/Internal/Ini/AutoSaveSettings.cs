/*
 * Holds an autosave on/off flag and an interval, starting as enabled and 300, and reads and writes
 * them as attributes of an "Einstellungen" child element. Load keeps the current value for any
 * attribute that is absent. Save always appends a new element to the parent.
 */
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class AutoSaveSettings : IAutosaveConfig
    {
        private bool _autoSaveEnabled;
        private int _autoSaveIntervall;

        public AutoSaveSettings()
        {
            AutoSaveEnabled = true;
            AutoSaveIntervall = 300;
        }

        public void Load(XElement parent, bool isOldInifile)
        {
            var node = parent.Element("Einstellungen");
            if (node != null)
            {
                AutoSaveEnabled = node.ReadAttribute("AutosaveEnabled", AutoSaveEnabled);
                AutoSaveIntervall = node.ReadAttribute("AutosaveIntervall", AutoSaveIntervall);

                // The interval is never below 60 after loading; for example, a stored 30 becomes
                // 60.
                if (AutoSaveIntervall < 60)
                    AutoSaveIntervall = 60;

                // For old ini files, exactly 60 becomes 300, and this includes a value just raised
                // to 60. For example, an old file holding 30 ends up at 300.
                if (isOldInifile && AutoSaveIntervall == 60)
                    AutoSaveIntervall = 300;
            }
        }

        public void Save(XElement parent)
        {
            var node =
                new XElement("Einstellungen",
                    new XAttribute("AutosaveEnabled", AutoSaveEnabled.ToString()),
                    new XAttribute("AutosaveIntervall", AutoSaveIntervall.ToString())
                    );

            parent.Add(node);
        }

        public bool AutoSaveEnabled
        {
            get { return _autoSaveEnabled; }
            set { _autoSaveEnabled = value; }
        }

        public int AutoSaveIntervall
        {
            get { return _autoSaveIntervall; }
            set { _autoSaveIntervall = value; }
        }
    }
}
