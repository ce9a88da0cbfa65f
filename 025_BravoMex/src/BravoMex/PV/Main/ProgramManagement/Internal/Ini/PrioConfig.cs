/*
 * Holds one priority/SOC switching block as strings and moves it between an XML element and a
 * SocSwitchModel. The caller supplies the element name through the definer argument, so the same
 * class can store several such blocks side by side under different names. Load and AssignFrom fill
 * the strings, and Save and CopyTo write them out. An empty string means "no value", and CopyTo
 * skips it. Unlike NetzConfig, CopyTo applies no range checks.
 */
using System.Xml.Linq;
using QuareTix.Common;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class PrioConfig : IPrioConfig
    {
        /// <summary>
        /// Every property starts empty rather than null, because Save's XAttribute constructor
        /// throws on null and CopyTo uses empty as its skip marker.
        /// </summary>
        public PrioConfig()
        {
            Time1 = string.Empty;
            Time2 = string.Empty;
            SOC1 = string.Empty;
            SOC2 = string.Empty;
            SOC3 = string.Empty;
            SOC4 = string.Empty;
            LastStart = string.Empty;
            StartLastschwelle = string.Empty;
            StoppLastschwelle = string.Empty;
        }

        public string Time1 { get; set; }

        public string Time2 { get; set; }

        public string SOC1 { get; set; }

        public string SOC2 { get; set; }

        public string SOC3 { get; set; }

        public string SOC4 { get; set; }

        public string LastStart { get; set; }

        public string StartLastschwelle { get; set; }

        public string StoppLastschwelle { get; set; }

        /// <summary>
        /// definer must be the same name that was used with Save, or nothing is found and all
        /// properties keep their current values. Only the first child with that name is read.
        /// </summary>
        public void Load(XElement parent, string definer)
        {
            var element = parent.Element(definer);
            if (element is not null)
            {
                Time1 = AlsavexXmlReader.ReadAttribute(element, "Time1", Time1);
                Time2 = AlsavexXmlReader.ReadAttribute(element, "Time2", Time2);
                SOC1 = AlsavexXmlReader.ReadAttribute(element, "SOC1", SOC1);
                SOC2 = AlsavexXmlReader.ReadAttribute(element, "SOC2", SOC2);
                SOC3 = AlsavexXmlReader.ReadAttribute(element, "SOC3", SOC3);
                SOC4 = AlsavexXmlReader.ReadAttribute(element, "SOC4", SOC4);
                LastStart = AlsavexXmlReader.ReadAttribute(element, "LastStart", LastStart);
                StartLastschwelle = AlsavexXmlReader.ReadAttribute(element, "StartLastschwelle", StartLastschwelle);
                StoppLastschwelle = AlsavexXmlReader.ReadAttribute(element, "StoppLastschwelle", StoppLastschwelle);
            }
        }

        /// <summary>
        /// Adds a new element named definer on each call. Saving twice with the same definer leaves
        /// duplicates, and Load then reads only the first.
        /// </summary>
        public void Save(XElement parent, string definer)
        {
            XElement prio = new (definer,
                new XAttribute("Time1", Time1),
                new XAttribute("Time2", Time2),
                new XAttribute("SOC1", SOC1),
                new XAttribute("SOC2", SOC2),
                new XAttribute("SOC3", SOC3),
                new XAttribute("SOC4", SOC4),
                new XAttribute("LastStart", LastStart),
                new XAttribute("StartLastschwelle", StartLastschwelle),
                new XAttribute("StoppLastschwelle", StoppLastschwelle));

            parent.Add(prio);
        }

        public void CopyTo(SocSwitchModel socSwitchModel)
        {
            SocSwitchModelData data = socSwitchModel.Data;

            if (Time1 != string.Empty)
            {
                data.Time1.Value = Time1;
            }

            if (Time2 != string.Empty)
            {
                data.Time2.Value = Time2;
            }

            if (SOC1 != string.Empty)
            {
                data.SOC1.Value = SOC1.ToDouble();
            }

            if (SOC2 != string.Empty)
            {
                data.SOC2.Value = SOC2.ToDouble();
            }

            if (SOC3 != string.Empty)
            {
                data.SOC3.Value = SOC3.ToDouble();
            }

            if (SOC4 != string.Empty)
            {
                data.SOC4.Value = SOC4.ToDouble();
            }

            if (LastStart != string.Empty)
            {
                data.LastStart.Value = LastStart.ToBool();
            }

            if (StartLastschwelle != string.Empty)
            {
                data.StartLastschwelle.Value = StartLastschwelle.ToDouble();
            }

            if (StoppLastschwelle != string.Empty)
            {
                data.StoppLastschwelle.Value = StoppLastschwelle.ToDouble();
            }
        }

        public void AssignFrom(SocSwitchModel socSwitchModel)
        {
            SocSwitchModelData data = socSwitchModel.Data;

            Time1 = data.Time1.Value;
            Time2 = data.Time2.Value;
            SOC1 = data.SOC1.Value.ToInvString();
            SOC2 = data.SOC2.Value.ToInvString();
            SOC3 = data.SOC3.Value.ToInvString();
            SOC4 = data.SOC4.Value.ToInvString();
            LastStart = data.LastStart.Value.ToInvString();
            StartLastschwelle = data.StartLastschwelle.Value.ToInvString();
            StoppLastschwelle = data.StoppLastschwelle.Value.ToInvString();
        }
    }
}
