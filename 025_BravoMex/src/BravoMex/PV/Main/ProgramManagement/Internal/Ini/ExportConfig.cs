/*
 * Holds the units and list separator used for export, loads and saves them as attributes of an
 * ExportOptionsConfig element, and copies them into an ExportOptions model. An empty string never
 * overwrites a value, either when loading or when copying.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;

using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    class ExportConfig : IExportConfig
    {
        public ExportConfig()
        {
            EnergyUnit = "kWh";
            TemperatureUnit = "°C";
            // Taken from the current culture at construction, so the default differs by machine,
            // for example a comma under en-US and a semicolon under de-DE.
            ListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }

        public string EnergyUnit { get; set; }
        public string TemperatureUnit { get; set; }
        public string ListSeparator { get; set; }


        #region load & save
        public void Load(XElement parent)
        {
            var el = parent.Element(@"ExportOptionsConfig");
            if (el != null)
            {
                // A missing attribute returns the current value and an empty one is ignored, so
                // only non-empty text replaces a default.
                var eu = AlsavexXmlReader.ReadAttribute<string>(el, @"EnergyUnit", this.EnergyUnit);
                if (!eu.Equals(String.Empty))
                {
                    this.EnergyUnit = eu;
                }

                var tu = AlsavexXmlReader.ReadAttribute<string>(el, @"TemperatureUnit", this.TemperatureUnit);
                if (!tu.Equals(String.Empty))
                {
                    // Reads the attribute a second time; the result equals tu.
                    this.TemperatureUnit = AlsavexXmlReader.ReadAttribute<string>(el, @"TemperatureUnit", this.TemperatureUnit);
                }

                var ls = AlsavexXmlReader.ReadAttribute<string>(el, @"ListSeparator", this.ListSeparator);
                if (!ls.Equals(String.Empty))
                {
                    this.ListSeparator = AlsavexXmlReader.ReadAttribute<string>(el, @"ListSeparator", this.ListSeparator);
                }
            }
        }

        /// <summary>
        /// Appends a new ExportOptionsConfig element on each call without removing an existing one.
        /// </summary>
        public void Save(XElement parent)
        {
            var elem = new XElement(@"ExportOptionsConfig", new object[]
                            {
                                new XAttribute(@"EnergyUnit", this.EnergyUnit)
                                ,new XAttribute(@"TemperatureUnit", this.TemperatureUnit)
                                ,new XAttribute(@"ListSeparator", this.ListSeparator)
                            });
            parent.Add(elem);
        }
        #endregion

        /// <summary>
        /// Empty values are skipped, so the model keeps its own setting for them.
        /// </summary>
        public void CopyTo(ExportOptions exportOptionsModel)
        {
            if (this.EnergyUnit != String.Empty)
            {
                exportOptionsModel.EnergyUnit = this.EnergyUnit;
            }
            if (this.TemperatureUnit != String.Empty)
            {
                exportOptionsModel.TemperatureUnit = this.TemperatureUnit;
            }
            if (this.ListSeparator != String.Empty)
            {
                exportOptionsModel.ListSeparator = this.ListSeparator;
            }
        }
    }
}
