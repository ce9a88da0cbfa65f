/*
 * Keeps seven string settings (SocStufe1–3 and two times for each of Stufe1 and Stufe2) and moves
 * them between a "Batterieschonbetrieb" XML element and the Data of a BatteryInverterOffGridModel.
 * An empty string marks a field as unset. CopyTo skips unset fields, so those model values stay as
 * they are. AssignFrom fills every field from the model, and Load or Save then moves them to or
 * from XML. A new instance starts all empty, so copying it before anything is loaded or assigned
 * changes nothing in the model.
 */
using System;
using System.Xml.Linq;
using QuareTix.Common;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class BatterieschonbetriebConfig : IBatterieschonbetriebConfig
    {
        private string _socStufe1;
        private string _socStufe2;
        private string _socStufe3;
        private string _time1Stufe1;
        private string _time2Stufe1;
        private string _time1Stufe2;
        private string _time2Stufe2;

        /// <summary>
        /// Empty strings rather than null serve as the unset marker that CopyTo tests. They also
        /// let Save build its attributes on a fresh instance, because XAttribute rejects a null
        /// value.
        /// </summary>
        public BatterieschonbetriebConfig()
        {
            SocStufe1 = String.Empty;
            SocStufe2 = String.Empty;
            SocStufe3 = String.Empty;
            Time1Stufe1 = String.Empty;
            Time2Stufe1 = String.Empty;
            Time1Stufe2 = String.Empty;
            Time2Stufe2 = String.Empty;
        }

        public string SocStufe1
        {
            get { return _socStufe1; }
            set { _socStufe1 = value; }
        }

        public string SocStufe2
        {
            get { return _socStufe2; }
            set { _socStufe2 = value; }
        }

        public string SocStufe3
        {
            get { return _socStufe3; }
            set { _socStufe3 = value; }
        }

        public string Time1Stufe1
        {
            get { return _time1Stufe1; }
            set { _time1Stufe1 = value; }
        }

        public string Time2Stufe1
        {
            get { return _time2Stufe1; }
            set { _time2Stufe1 = value; }
        }

        public string Time1Stufe2
        {
            get { return _time1Stufe2; }
            set { _time1Stufe2 = value; }
        }

        public string Time2Stufe2
        {
            get { return _time2Stufe2; }
            set { _time2Stufe2 = value; }
        }

        /// <summary>
        /// Without a "Batterieschonbetrieb" child nothing changes. Each read passes the current
        /// value as the fallback for a missing attribute.
        /// </summary>
        public void Load(XElement parent)
        {
            var node = parent.Element("Batterieschonbetrieb");
            if (node != null)
            {
                SocStufe1 = node.ReadAttribute("SocStufe1", SocStufe1);
                SocStufe2 = node.ReadAttribute("SocStufe2", SocStufe2);
                SocStufe3 = node.ReadAttribute("SocStufe3", SocStufe3);
                Time1Stufe1 = node.ReadAttribute("Time1Stufe1", Time1Stufe1);
                Time2Stufe1 = node.ReadAttribute("Time2Stufe1", Time2Stufe1);
                Time1Stufe2 = node.ReadAttribute("Time1Stufe2", Time1Stufe2);
                Time2Stufe2 = node.ReadAttribute("Time2Stufe2", Time2Stufe2);
            }
        }

        /// <summary>
        /// Every property must be non-null here. Each call adds another element rather than
        /// replacing an earlier one.
        /// </summary>
        public void Save(XElement parent)
        {
            var node =
                new XElement("Batterieschonbetrieb",
                    new XAttribute("SocStufe1", SocStufe1),
                    new XAttribute("SocStufe2", SocStufe2),
                    new XAttribute("SocStufe3", SocStufe3),
                    new XAttribute("Time1Stufe1",Time1Stufe1),
                    new XAttribute("Time2Stufe1",Time2Stufe1),
                    new XAttribute("Time1Stufe2", Time1Stufe2),
                    new XAttribute("Time2Stufe2", Time2Stufe2)
                    );

            parent.Add(node);
        }

        /// <summary>
        /// Each field is written only when it is non-empty. SoC strings are converted with ToInt,
        /// and time strings are copied unchanged. For example, SocStufe1 "40" with every other
        /// field empty sets only data.SocStufe1 to 40.
        /// </summary>
        public void CopyTo(BatteryInverterOffGridModel batteryInverterOffGridModel)
        {
            BatteryInverterOffGridModelData data = batteryInverterOffGridModel.Data;

            if (SocStufe1 != String.Empty)
                data.SocStufe1.Value = SocStufe1.ToInt();
            if (SocStufe2 != String.Empty)
                data.SocStufe2.Value = SocStufe2.ToInt();
            if (SocStufe3 != String.Empty)
            data.SocStufe3.Value = SocStufe3.ToInt();
            if (Time1Stufe1 != String.Empty)
            data.Time1Stufe1.Value = Time1Stufe1;
            if (Time2Stufe1 != String.Empty)
            data.Time2Stufe1.Value = Time2Stufe1;
            if (Time1Stufe2 != String.Empty)
            data.Time1Stufe2.Value = Time1Stufe2;
            if (Time2Stufe2 != String.Empty)
            data.Time2Stufe2.Value = Time2Stufe2;
        }

        /// <summary>
        /// Overwrites all seven fields. SoC integers become strings through ToInvString, so a later
        /// CopyTo writes every field back.
        /// </summary>
        public void AssignFrom(BatteryInverterOffGridModel batteryInverterOffGridModel)
        {
            BatteryInverterOffGridModelData data = batteryInverterOffGridModel.Data;
            SocStufe1 = data.SocStufe1.Value.ToInvString();
            SocStufe2 = data.SocStufe2.Value.ToInvString();
            SocStufe3 = data.SocStufe3.Value.ToInvString();
            Time1Stufe1 = data.Time1Stufe1.Value;
            Time2Stufe1 =data.Time2Stufe1.Value;
            Time1Stufe2 = data.Time1Stufe2.Value;
            Time2Stufe2 = data.Time2Stufe2.Value;
        }
    }
}
