/*
 * Holds grid settings as strings and moves them between an XML "Netz" element and an AcGridModel.
 * Load and AssignFrom fill the string properties, and Save and CopyTo write them out. An empty
 * string means "no value": a fresh instance has all properties empty, and CopyTo skips every empty
 * property, so the model keeps its own value for it. CopyTo also sets the allowed range of the
 * clipping percentage before it assigns that percentage.
 */
using System.Xml.Linq;
using QuareTix.Common;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class NetzConfig : IAcNetzConfig
    {
        /// <summary>
        /// Every property starts empty rather than null, because XAttribute throws on a null value
        /// in Save and CopyTo treats an empty string as "leave the model alone".
        /// </summary>
        public NetzConfig()
        {
            NetzSpannung = string.Empty;
            PhasenAnzahl = string.Empty;
            CosPhi = string.Empty;
            IstProzentualeAbregelung = string.Empty;
            AbregelungAmWR = string.Empty;
            ProzentualeAbregelung = string.Empty;
            CO2kWh = string.Empty;
            IsClippingRelativeToInstalledDCPower = string.Empty;
        }

        public string NetzSpannung { get; set; }

        public string PhasenAnzahl { get; set; }

        public string CosPhi { get; set; }

        public string IstProzentualeAbregelung { get; set; }

        public string AbregelungAmWR { get; set; }

        public string ProzentualeAbregelung { get; set; }

        public string CO2kWh { get; set; }

        public string IsClippingRelativeToInstalledDCPower { get; set; }

        /// <summary>
        /// Reads only the first "Netz" child of parent; if there is none, all properties stay as
        /// they were. Each read passes the property's current value as the third argument, which
        /// for a fresh instance is the empty string.
        /// </summary>
        public void Load(XElement parent)
        {
            XElement netz = parent.Element("Netz");
            if (netz is not null)
            {
                NetzSpannung = AlsavexXmlReader.ReadAttribute(netz, "NetzSpannung", NetzSpannung);
                PhasenAnzahl = AlsavexXmlReader.ReadAttribute(netz, "PhasenAnzahl", PhasenAnzahl);
                CosPhi = AlsavexXmlReader.ReadAttribute(netz, "CosPhi", CosPhi);
                IstProzentualeAbregelung = AlsavexXmlReader.ReadAttribute(netz, "IstProzentualeAbregelung", IstProzentualeAbregelung);
                AbregelungAmWR = AlsavexXmlReader.ReadAttribute(netz, "AbregelungAmWR", AbregelungAmWR);
                ProzentualeAbregelung = AlsavexXmlReader.ReadAttribute(netz, "ProzentualeAbregelung", ProzentualeAbregelung);
                IsClippingRelativeToInstalledDCPower = AlsavexXmlReader.ReadAttribute(netz, "IsClippingRelativeToInstalledDCPower", IsClippingRelativeToInstalledDCPower);
                CO2kWh = AlsavexXmlReader.ReadAttribute(netz, "CO2kWh", CO2kWh);
            }
        }

        /// <summary>
        /// Adds a new "Netz" element on each call without removing an existing one, so calling it
        /// twice on the same parent leaves two elements, and Load would then read only the first.
        /// Attribute order has no effect on Load, which looks attributes up by name.
        /// </summary>
        public void Save(XElement parent)
        {
            XElement netz = new ("Netz",
                new XAttribute("NetzSpannung", NetzSpannung),
                new XAttribute("PhasenAnzahl", PhasenAnzahl),
                new XAttribute("CosPhi", CosPhi),
                new XAttribute("IstProzentualeAbregelung", IstProzentualeAbregelung),
                new XAttribute("AbregelungAmWR", AbregelungAmWR),
                new XAttribute("ProzentualeAbregelung", ProzentualeAbregelung),
                new XAttribute("IsClippingRelativeToInstalledDCPower", IsClippingRelativeToInstalledDCPower),
                new XAttribute("CO2kWh", CO2kWh));

            parent.Add(netz);
        }

        /// <summary>
        /// Snapshots the model into strings with ToInvString, so Save writes the same text whatever
        /// the UI culture is. HasAbregelung, AbregelungAmWR and the DC-clipping flag are plain
        /// values on Data, whereas the other settings are read through .Value.
        /// </summary>
        public void AssignFrom(AcGridModel acGridModel)
        {
            // NetzSpannung is read from the model's NetzSpannung, PhasenAnzahl from AnzahlPhasen
            // and CosPhi from Verschiebefaktor.
            NetzSpannung = acGridModel.Data.NetzSpannung.Value.ToInvString();
            PhasenAnzahl = acGridModel.Data.AnzahlPhasen.Value.ToInvString();
            CosPhi = acGridModel.Data.Verschiebefaktor.Value.ToInvString();
            IstProzentualeAbregelung = acGridModel.Data.HasAbregelung.ToInvString();
            AbregelungAmWR = acGridModel.Data.AbregelungAmWR.ToInvString();
            ProzentualeAbregelung = acGridModel.Data.ProzentualeAbregelung.Value.ToInvString();
            CO2kWh = acGridModel.Data.CO2kWh.Value.ToInvString();
            IsClippingRelativeToInstalledDCPower = acGridModel.Data.IsClippingRelativeToInstalledDCPower.ToInvString();
        }

        /// <summary>
        /// Each non-empty string is parsed and written into the model. Numeric values are then
        /// passed through EnsureMinMax so the parameter can apply its own bounds.
        /// </summary>
        public void CopyTo(AcGridModel acGridModel)
        {
            if (NetzSpannung != string.Empty)
            {
                acGridModel.Data.NetzSpannung.Value = NetzSpannung.ToDouble();
                acGridModel.Data.NetzSpannung.EnsureMinMaxOnDoubleValue();
            }

            if (PhasenAnzahl != string.Empty)
            {
                acGridModel.Data.AnzahlPhasen.Value = PhasenAnzahl.ToInt();
                acGridModel.Data.AnzahlPhasen.EnsureMinMaxOnIntValue();
            }

            if (CosPhi != string.Empty)
            {
                acGridModel.Data.Verschiebefaktor.Value = CosPhi.ToDouble();
                acGridModel.Data.Verschiebefaktor.EnsureMinMaxOnDoubleValue();
            }

            if (IstProzentualeAbregelung != string.Empty)
            {
                // The stored attribute IstProzentualeAbregelung maps to the model's HasAbregelung
                // flag.
                acGridModel.Data.HasAbregelung = IstProzentualeAbregelung.ToBool();
            }

            if (AbregelungAmWR != string.Empty)
            {
                acGridModel.Data.AbregelungAmWR = AbregelungAmWR.ToBool();
            }

            // This block must run before the ProzentualeAbregelung block, so the range check below
            // uses bounds that match the clipping mode. For example, if the flag is true, the
            // bounds become "0" and "100"; if it is false, they become "0" and 1e9 as an invariant
            // string. When this setting is empty, the percentage keeps whatever Min and Max it
            // already had.
            if (IsClippingRelativeToInstalledDCPower != string.Empty)
            {
                acGridModel.Data.IsClippingRelativeToInstalledDCPower = IsClippingRelativeToInstalledDCPower.ToBool();
                // The flag is read back from the model, so the bounds follow the value just stored
                // rather than the raw string.
                bool relativeToDC = acGridModel.Data.IsClippingRelativeToInstalledDCPower;

                string min = 0.ToInvString();
                string max = relativeToDC ? 100.ToInvString() : 1e9.ToInvString();

                acGridModel.Data.ProzentualeAbregelung.Min = min;
                acGridModel.Data.ProzentualeAbregelung.Max = max;
            }

            if (ProzentualeAbregelung != string.Empty)
            {
                acGridModel.Data.ProzentualeAbregelung.Value = ProzentualeAbregelung.ToDouble();
                acGridModel.Data.ProzentualeAbregelung.EnsureMinMaxOnDoubleValue();
            }

            if (CO2kWh != string.Empty)
            {
                acGridModel.Data.CO2kWh.Value = CO2kWh.ToDouble();
                acGridModel.Data.CO2kWh.EnsureMinMaxOnDoubleValue();
            }
        }
    }
}
