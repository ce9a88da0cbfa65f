/*
 * Holds meteo settings as strings and transfers them between a MeteoConfig XML element and a
 * MeteoModel. Load and Save map each of the eight properties to an attribute of the same name.
 * CopyTo uses MeteoId to look up a meteo file and applies it to the model, then calls
 * CopyVerlusteTo. CopyVerlusteTo converts the six remaining non-empty strings into typed model
 * values. AssignVerlusteFrom goes the other way: it turns those same six model values back into
 * strings and leaves MeteoId and MeteoLand untouched.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using System;
    using QuareTix.Common;
    using QuareTix.MeteoSyn.Api;
    using QuareTix.PV.Main.Meteo;
    using System.Xml.Linq;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Main._oldStructure.Model.Meteo;
    using MeteoSynPresenter = BravoMex.PV.Main._oldStructure.Model.Meteo.MeteoSynPresenter;
    using BravoMex.PV.Models;
    using BravoMex.Simulation.Core;

    internal class MeteoConfig : IMeteoConfig
    {
        public MeteoConfig()
        {
            // MeteoLand starts from one entry of Preferences.DefaultAvailableCountries. Every
            // other property starts as an empty string, which CopyTo and CopyVerlusteTo treat as
            // unset.
            MeteoLand = Preferences.DefaultAvailableCountries[50];
            // An empty MeteoId makes CopyTo skip the meteo-file lookup.
            MeteoId = String.Empty;
            VerlusteDurchSpektrumsAbweichung = String.Empty;
            IsMinutenSimulation = String.Empty;
            DiffusDirektstrahlungswerteAufzeichnen = String.Empty;
            DiffusModel = String.Empty;
            TranspositionModel = String.Empty;
            ModulareaNr = String.Empty;
        }

        #region IMeteoConfig 

        public string MeteoId { get; set; }
        public string VerlusteDurchSpektrumsAbweichung { get; set; }
        public string MeteoLand { get; set; }
        public string IsMinutenSimulation { get; set; }
        public string DiffusModel { get; set; }
        public string TranspositionModel { get; set; }
        public string DiffusDirektstrahlungswerteAufzeichnen  { get; set; }
        public string ModulareaNr { get; set; }

        public void Load(XElement parent)
        {
            var node = parent.Element("MeteoConfig");
            // If there is no MeteoConfig element, every property keeps its current value.
            if (node != null)
            {
                // Each call passes the property's current value along with the attribute name.
                VerlusteDurchSpektrumsAbweichung = AlsavexXmlReader.ReadAttribute(node, "VerlusteDurchSpektrumsAbweichung", VerlusteDurchSpektrumsAbweichung);
                MeteoId = AlsavexXmlReader.ReadAttribute(node, "MeteoId", MeteoId);
                MeteoLand = AlsavexXmlReader.ReadAttribute(node, "MeteoLand", MeteoLand);
                IsMinutenSimulation = AlsavexXmlReader.ReadAttribute(node, "IsMinutenSimulation", IsMinutenSimulation);
                DiffusModel = AlsavexXmlReader.ReadAttribute(node, "DiffusModel", DiffusModel);
                TranspositionModel = AlsavexXmlReader.ReadAttribute(node, "TranspositionModel", TranspositionModel);
                DiffusDirektstrahlungswerteAufzeichnen = AlsavexXmlReader.ReadAttribute(node, "DiffusDirektstrahlungswerteAufzeichnen", DiffusDirektstrahlungswerteAufzeichnen);
                ModulareaNr            = AlsavexXmlReader.ReadAttribute(node, "ModulareaNr", ModulareaNr);
            }
        }

        public void Save(XElement parent)
        {  
            // All eight attributes are always written. XAttribute throws ArgumentNullException for
            // a null value, so none of these properties may be null here.
            var node = new XElement("MeteoConfig",
                new XAttribute("VerlusteDurchSpektrumsAbweichung", VerlusteDurchSpektrumsAbweichung),
                new XAttribute("MeteoId", MeteoId),
                new XAttribute("MeteoLand", MeteoLand),
                new XAttribute("IsMinutenSimulation", IsMinutenSimulation),
                new XAttribute("DiffusModel", DiffusModel),
                new XAttribute("TranspositionModel", TranspositionModel),
                new XAttribute("DiffusDirektstrahlungswerteAufzeichnen", DiffusDirektstrahlungswerteAufzeichnen.ToString()),
                new XAttribute("ModulareaNr", ModulareaNr.ToString()));
            parent.Add(node);
        }

        /// <summary>
        /// Empty strings skip their field.
        /// </summary>
        public void CopyVerlusteTo(MeteoModel meteo)
        {
            if (VerlusteDurchSpektrumsAbweichung != String.Empty)
            {
                // Each field is converted only when it is not empty. A field left empty keeps
                // whatever value the model already has.
                meteo.Data.LossesDueToSpectralMismatch.Value = VerlusteDurchSpektrumsAbweichung.ToDouble();
            }
            if (IsMinutenSimulation != String.Empty)
            {
                meteo.Data.IsIrradianceInOneMinuteResolution = IsMinutenSimulation.ToBool();
            }
            if (DiffusModel != String.Empty)
            {
                // The stored integer is cast directly to the enum, so a number with no matching
                // member still becomes that enum value.
                meteo.Data.DiffuseModel = (DiffuseModelType)DiffusModel.ToInt();
            }
            if (TranspositionModel != String.Empty)
            {
                meteo.Data.TranspositionModel = (TranspositionModelType)TranspositionModel.ToInt();
            }
            if (DiffusDirektstrahlungswerteAufzeichnen != String.Empty)
            {
                meteo.Data.WithDiffuseAndDirectIrradiance = DiffusDirektstrahlungswerteAufzeichnen.ToInt();
            }
            if (ModulareaNr != String.Empty)
            {
                meteo.Data.DiffuseAndDirectIrradianceModuleAreaNr = ModulareaNr.ToInt();
            }
        }

        public void AssignVerlusteFrom(MeteoModel meteo)
        {
            // After this call, the six model-derived strings are what Save writes and what
            // CopyVerlusteTo reads back.
            VerlusteDurchSpektrumsAbweichung = meteo.Data.LossesDueToSpectralMismatch.Value.ToInvString();
            // The bool is stored as bool.ToString(), which is "True" or "False".
            IsMinutenSimulation = meteo.Data.IsIrradianceInOneMinuteResolution.ToString();
            DiffusModel = meteo.Data.DiffuseModel.ToInt().ToString();
            TranspositionModel = meteo.Data.TranspositionModel.ToInt().ToString();
            DiffusDirektstrahlungswerteAufzeichnen = meteo.Data.WithDiffuseAndDirectIrradiance.ToString();
            ModulareaNr = meteo.Data.DiffuseAndDirectIrradianceModuleAreaNr.ToString();
        }

        public void CopyTo(MeteoModel meteo, string prjTempDir)
        {
            if (MeteoId != String.Empty)
            {
                // new Guid throws FormatException if MeteoId is not empty but is not in a GUID
                // format.
                Location loc = new MeteoSynPresenter().GetMeteoFileForID(new Guid(MeteoId));
                // The meteo file is applied only when the lookup returns a non-empty path that
                // exists on disk. Otherwise the model's meteo file is left as it is.
                if (!string.IsNullOrEmpty(loc.FileName) && System.IO.File.Exists(loc.FileName))
                {
                    string directory = prjTempDir;
                    // The project temp directory is passed through unchanged as the target
                    // directory for SetMeteoFile.
                    new SetMeteoFileService().SetMeteoFile(meteo, loc.FileName, directory, loc);
                }
            }
            // Runs whether or not a meteo file was set, so the loss and model settings are applied
            // even when MeteoId is empty.
            CopyVerlusteTo(meteo);
        }

        #endregion
    }
}
