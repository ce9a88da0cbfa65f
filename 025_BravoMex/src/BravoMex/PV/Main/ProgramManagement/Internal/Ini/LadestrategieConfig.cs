/*
 * Keeps eleven charge-strategy parameters of a battery system as strings and moves them between a
 * battery-system object and an XML configuration element. AssignFrom fills every string from the
 * object's numeric values, and Save writes them as attributes of a new child element. Load reads
 * them back from the first child of that name, and CopyTo turns the non-empty ones back into
 * numbers on a battery-system object. An empty string marks a parameter as not set, so CopyTo
 * leaves the target's own value untouched for it. The properties are private, so they change only
 * through the constructor, AssignFrom and Load.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using System.Xml.Linq;
    using QuareTix.Common;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Models;

    /// <summary>
    /// Hält die Parameter der Ladestrategie eines Batteriesystems und liest bzw. schreibt sie in die XML-Konfiguration
    /// </summary>
    internal class LadestrategieConfig : ILadestrategieConfig
    {
        #region constructors

        /// <summary>
        /// Starting every parameter as an empty string means a fresh instance saves without any
        /// null attribute value and, when passed straight to CopyTo, changes nothing on the battery
        /// system.
        /// </summary>
        public LadestrategieConfig()
        {
            this.SocMin = string.Empty;
            this.SocBoostStart = string.Empty;
            this.SocBoostEnd = string.Empty;
            this.SocFloatStart = string.Empty;
            this.SocFullEnd = string.Empty;
            this.SocEqualEnd = string.Empty;
            this.BoostDuration = string.Empty;
            this.DurationFull = string.Empty;
            this.DurationEqualisation = string.Empty;
            this.CycleFull = string.Empty;
            this.CycleEqualisation = string.Empty;
        }

        #endregion

        /// <summary>
        /// Holt oder setzt die SocMin
        /// </summary>
        private string SocMin { get; set; }

        /// <summary>
        /// Holt oder setzt die SocBoostStart
        /// </summary>
        private string SocBoostStart { get; set; }

        /// <summary>
        /// Holt oder setzt die SocBoostEnd
        /// </summary>
        private string SocBoostEnd { get; set; }

        /// <summary>
        /// Holt oder setzt die SocFloatStart
        /// </summary>
        private string SocFloatStart { get; set; }

        /// <summary>
        /// Holt oder setzt die SocFullEnd
        /// </summary>
        private string SocFullEnd { get; set; }

        /// <summary>
        /// Holt oder setzt die SocEqualEnd
        /// </summary>
        private string SocEqualEnd { get; set; }

        /// <summary>
        /// Holt oder setzt die BoostDuration
        /// </summary>
        private string BoostDuration { get; set; }

        /// <summary>
        /// Holt oder setzt die DurationFull
        /// </summary>
        private string DurationFull { get; set; }

        /// <summary>
        /// Holt oder setzt die DurationEqualisation
        /// </summary>
        private string DurationEqualisation { get; set; }

        /// <summary>
        /// Holt oder setzt die CycleFull
        /// </summary>
        private string CycleFull { get; set; }

        /// <summary>
        /// Holt oder setzt die CycleEqualisation
        /// </summary>
        private string CycleEqualisation { get; set; }

        /// <summary>
        /// Setzt die Ladeparameter einer übergebenen Batteriedatenklasse
        /// </summary>
        public void CopyTo(ProductsBatterySystemOngrid batterySystem)
        {
            if (this.SocMin != string.Empty)
            {
                batterySystem.SocMin = this.SocMin.ToDouble();
            }

            if (this.SocBoostStart != string.Empty)
            {
                batterySystem.SocBoostStart = this.SocBoostStart.ToDouble();
            }

            if (this.SocBoostEnd != string.Empty)
            {
                batterySystem.SocBoostEnd = this.SocBoostEnd.ToDouble();
            }

            if (this.SocFloatStart != string.Empty)
            {
                batterySystem.SocFloatStart = this.SocFloatStart.ToDouble();
            }

            if (this.SocFullEnd != string.Empty)
            {
                batterySystem.SocFullEnd = this.SocFullEnd.ToDouble();
            }

            if (this.SocEqualEnd != string.Empty)
            {
                batterySystem.SocEqualEnd = this.SocEqualEnd.ToDouble();
            }

            if (this.BoostDuration != string.Empty)
            {
                batterySystem.BoostDuration = this.BoostDuration.ToDouble();
            }

            if (this.DurationFull != string.Empty)
            {
                batterySystem.DurationFull = this.DurationFull.ToDouble();
            }

            if (this.DurationEqualisation != string.Empty)
            {
                batterySystem.DurationEqualisation = this.DurationEqualisation.ToDouble();
            }

            if (this.CycleFull != string.Empty)
            {
                batterySystem.CycleFull = this.CycleFull.ToDouble();
            }

            if (this.CycleEqualisation != string.Empty)
            {
                batterySystem.CycleEqualisation = this.CycleEqualisation.ToDouble();
            }
        }

        /// <summary>
        /// Setzt die lokalen Parameter auf die Werte eines übergebenen Batteriedaten-Parameterblocks.
        /// </summary>
        public void AssignFrom(ProductsBatterySystemOngrid batterySystem)
        {
            // Every parameter is overwritten unconditionally from the source object via
            // ToInvString, so any earlier value from Load or the constructor is lost, and a
            // following CopyTo writes back every parameter whose converted text is non-empty.
            this.SocMin = batterySystem.SocMin.ToInvString();
            this.SocBoostStart = batterySystem.SocBoostStart.ToInvString();
            this.SocBoostEnd = batterySystem.SocBoostEnd.ToInvString();
            this.SocFloatStart = batterySystem.SocFloatStart.ToInvString();
            this.SocFullEnd = batterySystem.SocFullEnd.ToInvString();
            this.SocEqualEnd = batterySystem.SocEqualEnd.ToInvString();
            this.BoostDuration = batterySystem.BoostDuration.ToInvString();
            this.DurationFull = batterySystem.DurationFull.ToInvString();
            this.DurationEqualisation = batterySystem.DurationEqualisation.ToInvString();
            this.CycleFull = batterySystem.CycleFull.ToInvString();
            this.CycleEqualisation = batterySystem.CycleEqualisation.ToInvString();
        }

        public void Load(XElement parent)
        {
            // Only the first child with this name is read, so repeated saves into one parent are
            // not reflected here.
            XElement configuration = parent.Element(Properties.Resources.LadestrategieConfig);
            // A missing element leaves all eleven parameters unchanged, so values set earlier by
            // AssignFrom or the constructor stay in place.
            if (configuration != null)
            {
                // Each current value goes to the reader as the third argument with the attribute
                // name, and the returned string replaces it. An empty string returned here makes
                // CopyTo skip that parameter later.
                this.SocMin = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.SocMin, this.SocMin);
                this.SocBoostStart = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.SocBoostStart, this.SocBoostStart);
                this.SocBoostEnd = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.SocBoostEnd, this.SocBoostEnd);
                this.SocFloatStart = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.SocFloatStart, this.SocFloatStart);
                this.SocFullEnd = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.SocFullEnd, this.SocFullEnd);
                this.SocEqualEnd = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.SocEqualEnd, this.SocEqualEnd);
                this.BoostDuration = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.BoostDuration, this.BoostDuration);
                this.DurationFull = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.DurationFull, this.DurationFull);
                this.DurationEqualisation = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.DurationEqualisation, this.DurationEqualisation);
                this.CycleFull = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.CycleFull, this.CycleFull);
                this.CycleEqualisation = AlsavexXmlReader.ReadAttribute(configuration, Properties.Resources.CycleEqualisation, this.CycleEqualisation);
            }
        }

        public void Save(XElement parent)
        {
            // All eleven attributes are always written, empty ones included, so a parameter left
            // unset is saved as an empty attribute and is still skipped by CopyTo if it is read
            // back as empty.
            XElement configuration = new XElement(
                Properties.Resources.LadestrategieConfig,
                new XAttribute(Properties.Resources.SocMin, this.SocMin),
                new XAttribute(Properties.Resources.SocBoostStart, this.SocBoostStart),
                new XAttribute(Properties.Resources.SocBoostEnd, this.SocBoostEnd),
                new XAttribute(Properties.Resources.SocFloatStart, this.SocFloatStart),
                new XAttribute(Properties.Resources.SocFullEnd, this.SocFullEnd),
                new XAttribute(Properties.Resources.SocEqualEnd, this.SocEqualEnd),
                new XAttribute(Properties.Resources.BoostDuration, this.BoostDuration),
                new XAttribute(Properties.Resources.DurationFull, this.DurationFull),
                new XAttribute(Properties.Resources.DurationEqualisation, this.DurationEqualisation),
                new XAttribute(Properties.Resources.CycleFull, this.CycleFull),
                new XAttribute(Properties.Resources.CycleEqualisation, this.CycleEqualisation));

            // The new element is appended beside any existing one of the same name rather than
            // replacing it.
            parent.Add(configuration);
        }
    }
}
