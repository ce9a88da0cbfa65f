/*
 * Keeps the PV module loss settings (albedo, soiling, diode losses, mismatch and the single-area
 * flag) mostly as strings, and moves them between a "PVModuleLosses" XML element and a
 * PvModuleLossesModel. Load and Save handle the XML side. The monthly lists are stored as one
 * indexed attribute per entry. AssignFrom fills the strings and lists from a model, and CopyTo
 * writes them back into a model. The empty string is the shared marker for "not set": CopyTo skips
 * such a field, so the model keeps its own value for it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuareTix.Common;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Verlustfaktoren aus Konfigurationsmodul
    /// </summary>
    internal class PVVerlusteKonfig : IVerlustePVConfig
    {
        /// <summary>
        /// Every string starts empty, which CopyTo reads as "leave the model value alone". Both
        /// lists start empty but not null, so Load, Save and CopyTo can call Clear, Count and the
        /// indexer without null checks.
        /// </summary>
        public PVVerlusteKonfig()
        {
            HatAlbedoMonatswerte = string.Empty;
            AlbedoJahreswert = string.Empty;
            HatVerschmutzungsMonatswerte = string.Empty;
            VerschmutzungJahreswert = string.Empty;
            VerlusteInDioden = string.Empty;
            MismatchHersteller = string.Empty;
            VerschmutzungMonatswerte = new List<double>();
            AlbedoMonatswerte = new List<double>();
            AreasAreDefinedSingle = string.Empty;
        }

        #region IReadWriteOnlyResults Members

        /// <summary>
        /// "ResultsVerwaltung", "HatAlbedoMonatswerte"
        /// </summary>
        public string HatAlbedoMonatswerte { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "AlbedoJahreswert"
        /// </summary>
        public string AlbedoJahreswert { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "hatVerschmutzungsMonatswerte"
        /// </summary>
        public string HatVerschmutzungsMonatswerte { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "VerschmutzungJahreswert"
        /// </summary>
        public string VerschmutzungJahreswert { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "VerlusteInDioden"
        /// </summary>
        public string VerlusteInDioden { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "MismatchHersteller"
        /// </summary>
        public string MismatchHersteller { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "VerschmutzungX"
        /// </summary>
        public List<double> VerschmutzungMonatswerte { get; set; }

        /// <summary>
        /// "ResultsVerwaltung", "AlbedoX"
        /// </summary>
        public List<double> AlbedoMonatswerte { get; set; }

        /// <summary>
        /// nur ein U/I-Kennlinien Verlust simulieren
        /// </summary>
        public string AreasAreDefinedSingle { get; set; }

        #endregion

        #region implementation Iloadable

        /// <summary>
        /// If the parent has no PVModuleLosses child, nothing changes and all current values stay.
        /// Each attribute read passes the property's current value as its third argument.
        /// </summary>
        public void Load(XElement parent)
        {
            XElement element = parent.Element("PVModuleLosses");
            if (element == null)
                return;

            // The lists are emptied before reading, so the indexed attributes below are not
            // appended to values from an earlier load.
            AlbedoMonatswerte.Clear();
            VerschmutzungMonatswerte.Clear();

            HatAlbedoMonatswerte = AlsavexXmlReader.ReadAttribute(element, "HasAlbedoMonthlyValues", HatAlbedoMonatswerte);
            AlbedoJahreswert = AlsavexXmlReader.ReadAttribute(element, "AlbedoYearlyValue", AlbedoJahreswert);
            AlbedoMonatswerte = AlsavexXmlReader.ReadAttribute(element, "AlbedoMonthlyValues", AlbedoMonatswerte);
            HatVerschmutzungsMonatswerte = AlsavexXmlReader.ReadAttribute(element, "HasSoilingMonthlyValues", HatVerschmutzungsMonatswerte);
            VerschmutzungJahreswert = AlsavexXmlReader.ReadAttribute(element, "SoilingYearlyValue", VerschmutzungJahreswert);
            VerschmutzungMonatswerte = AlsavexXmlReader.ReadAttribute(element, "SoilingMonthlyValues", VerschmutzungMonatswerte);
            VerlusteInDioden = AlsavexXmlReader.ReadAttribute(element, "DiodeLosses", VerlusteInDioden);
            MismatchHersteller = AlsavexXmlReader.ReadAttribute(element, "MismatchDueToManufacturerSorting", MismatchHersteller);
            AreasAreDefinedSingle = AlsavexXmlReader.ReadAttribute(element, "AreasAreDefinedSingle", AreasAreDefinedSingle);
            foreach (XAttribute attr in element.Attributes().Where(attr => attr.Name.ToString().StartsWith("AlbedoMonatswert")))
            {
                AlbedoMonatswerte.Add(attr.Value.ToDouble());
            }
            // This works the same as the albedo loop but for the VerschmutzungMonatswertN
            // attributes that Save_Verschmutzungen writes.
            foreach (XAttribute attr in element.Attributes().Where(attr => attr.Name.ToString().StartsWith("VerschmutzungMonatswert")))
            {
                VerschmutzungMonatswerte.Add(attr.Value.ToDouble());
            }
        }

        /// <summary>
        /// Each call builds a new PVModuleLosses element and appends it to the parent. The
        /// attribute lists returned by the two helpers are flattened into the element by the
        /// XElement constructor, so the monthly values sit beside the scalar attributes. The
        /// strings are written as they stand, so an unset field is saved as an empty attribute.
        /// </summary>
        public void Save(XElement parent)
        {
            XElement element = new XElement("PVModuleLosses",
                new XAttribute("HasAlbedoMonthlyValues", HatAlbedoMonatswerte),
                new XAttribute("AlbedoYearlyValue", AlbedoJahreswert),
                Save_Albedos(),
                new XAttribute("HasSoilingMonthlyValues", HatVerschmutzungsMonatswerte),
                new XAttribute("SoilingYearlyValue", VerschmutzungJahreswert),
                Save_Verschmutzungen(),
                new XAttribute("DiodeLosses", VerlusteInDioden),
                new XAttribute("MismatchDueToManufacturerSorting", MismatchHersteller),
                new XAttribute("AreasAreDefinedSingle", AreasAreDefinedSingle)
            );
            parent.Add(element);
        }

        /// <summary>
        /// Each albedo entry becomes one attribute named by the prefix plus its zero-based index,
        /// formatted with ToInvString. For example, [0.2, 0.3] gives AlbedoMonatswert0 and
        /// AlbedoMonatswert1. An empty list adds no attributes.
        /// </summary>
        private List<XAttribute> Save_Albedos()
        {
            List<XAttribute> lAttr = new List<XAttribute>();
            for (int i = 0; i < AlbedoMonatswerte.Count; i++)
            {
                var tmp1 = AlbedoMonatswerte[i];
                lAttr.Add(new XAttribute("AlbedoMonatswert" + i, tmp1.ToInvString()));
            }
            return lAttr;
        }

        /// <summary>
        /// This mirrors Save_Albedos for the soiling list, using the prefix VerschmutzungMonatswert
        /// that Load searches for.
        /// </summary>
        private List<XAttribute> Save_Verschmutzungen()
        {
            List<XAttribute> lAttr = new List<XAttribute>();
            for (int i = 0; i < VerschmutzungMonatswerte.Count; i++)
            {
                var tmp1 = VerschmutzungMonatswerte[i];
                lAttr.Add(new XAttribute("VerschmutzungMonatswert" + i, tmp1.ToInvString()));
            }
            return lAttr;
        }
        #endregion

        #region IVerlusteKonfigDatei Members


        /// <summary>
        /// Kopieren der Eigenschaften aus einem Besimmungsobjekt
        /// </summary>
        /// <param name="verluste"></param>
        public void AssignFrom(PvModuleLossesModel verluste)
        {
            // Each model value is turned into a string with ToInvString, so every field becomes
            // non-empty and CopyTo will write all of them back. AreasAreDefinedSingle is not set
            // here; only Load and Save carry it.
            HatAlbedoMonatswerte = verluste.Data.HasAlbedoMonthlyValues.ToInvString();
            AlbedoJahreswert = verluste.Data.AlbedoYearlyValue.Value.ToInvString();
            HatVerschmutzungsMonatswerte = verluste.Data.HasSoilingMonthlyValues.ToInvString();
            VerschmutzungJahreswert = verluste.Data.SoilingYearlyValue.Value.ToInvString();
            VerlusteInDioden = verluste.Data.DiodeLosses.Value.ToInvString();
            MismatchHersteller = verluste.Data.MismatchDueToManufacturerSorting.Value.ToInvString();
            // The list is cleared before copying so that it holds exactly the model's sequence,
            // with no leftovers from an earlier load.
            VerschmutzungMonatswerte.Clear();
            foreach (var item in verluste.Data.SoilingMonthlyValues)
                VerschmutzungMonatswerte.Add(item);
            AlbedoMonatswerte.Clear();
            foreach (var albedo in verluste.Data.AlbedoMonthlyValues)
                AlbedoMonatswerte.Add(albedo);
        }

        /// <summary>
        /// zurückkopieren der Eigenschaften in ein Verlustobjekt
        /// </summary>
        /// <param name="verluste"></param>
        public void CopyTo(PvModuleLossesModel verluste)
        {
            if (HatAlbedoMonatswerte != string.Empty)
                verluste.Data.HasAlbedoMonthlyValues = HatAlbedoMonatswerte.ToBool();
            if (AlbedoJahreswert != string.Empty)
                verluste.Data.AlbedoYearlyValue.Value = AlbedoJahreswert.ToDouble();
            if (HatVerschmutzungsMonatswerte != string.Empty)
                verluste.Data.HasSoilingMonthlyValues = HatVerschmutzungsMonatswerte.ToBool();
            if (VerschmutzungJahreswert != string.Empty)
                verluste.Data.SoilingYearlyValue.Value = VerschmutzungJahreswert.ToDouble();
            if (VerlusteInDioden != string.Empty)
                verluste.Data.DiodeLosses.Value = VerlusteInDioden.ToDouble();
            if (MismatchHersteller != string.Empty)
                verluste.Data.MismatchDueToManufacturerSorting.Value = MismatchHersteller.ToDouble();
            // Monthly values are written by index for as many entries as this list holds, so the
            // model's list needs at least that many slots. For example, 3 loaded values against 12
            // in the model overwrite months 0 to 2 and leave the other 9 unchanged.
            if (VerschmutzungMonatswerte.Count != 0)
            {
                for (int i = 0; i < VerschmutzungMonatswerte.Count; i++)
                {
                    verluste.Data.SoilingMonthlyValues[i] = VerschmutzungMonatswerte[i];
                }
            }
            // Albedo values follow the same index-by-index rule as the soiling values above.
            if (AlbedoMonatswerte.Count != 0)
            {
                for (int i = 0; i < AlbedoMonatswerte.Count; i++)
                {
                    verluste.Data.AlbedoMonthlyValues[i] = AlbedoMonatswerte[i];
                }
            }
        }
        #endregion

    }
}
