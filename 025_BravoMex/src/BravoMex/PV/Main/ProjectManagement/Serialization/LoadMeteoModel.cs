/*
 * Restores a project's meteo state from its parsed XML in two steps. Load picks the meteo file
 * path stored in the legacy, V1 or Meteo section, falls back to the project temp directory when
 * that path no longer exists, and passes it to LoadMeteoData; SetMeteoModel then copies the stored
 * meteo settings onto the model's Data. LoadMeteoData reads the file's location through the
 * IoC-resolved meteo API and imports the file. When the file is missing, unreadable or flagged by
 * HasMn72Bug, it records the file name in the shared SerializationError singleton and switches to
 * the program's default meteo path. SetMeteoFileService then receives the chosen path and a
 * location, which is an empty Location when none was read.
 */
using QuareTix.Common;
using BravoMex.Simulation.Core;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.IoC;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Meteo;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using QuareTix.Common.Forms.Helper;
using System.Globalization;
using System.Windows.Forms;
using System;
using System.IO;
using BravoMex.PV.Models;
using QuareTix.Common.Logger;
using BravoMex.PV.Main.ProjectManagment;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Enthält Methoden, um das Meteomodell zu laden.
    /// </summary>
    class LoadMeteoModel
    {
        private static IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<LoadMeteoModel>();

        /// <summary>
        /// Inialisiert das Projekt mit diesen Daten.
        /// </summary>
        internal static void Load(MeteoModel meteoModel, PVData projectXmlData, int projectVersion, bool WithMessageBox)
        {
            string xmlMeteoFile;
            // The legacy Projektdaten section is used when there is no V1 section. V1 is used up
            // to project version 3 or when no Meteo section exists, and otherwise the Meteo
            // section. For example, version 5 with a Meteo section reads Meteo.MeteoFile, while
            // version 3 reads the V1 entry even if a Meteo section exists.
            if (projectXmlData.ProjektdatenV1 == null)
            {
                xmlMeteoFile = projectXmlData.Projektdaten.MeteoFile.Value;
            }
            else if (projectVersion <= 3 || projectXmlData.Meteo == null)
            {
                xmlMeteoFile = projectXmlData.ProjektdatenV1.MeteoFile.Value;
            }
            else
            {
                xmlMeteoFile = projectXmlData.Meteo.MeteoFile.Value;
            }
            // A stored path that no longer exists is replaced by the same file name inside the
            // project temp directory; LoadMeteoData checks whether that file exists.
            string fileName = File.Exists(xmlMeteoFile) ? xmlMeteoFile : Path.Combine(ProgramManagement.ProgramManagement.Paths.PrjTempDir, Path.GetFileName(xmlMeteoFile));
            LoadMeteoData(meteoModel, fileName, WithMessageBox);

            // SetMeteoModel returns without changes when the project has no Meteo section, so the
            // stored meteo settings are only applied for projects that carry one.
            SetMeteoModel(meteoModel.Data, projectXmlData.Meteo);
        }

        private static void LoadMeteoData(MeteoModel meteoModel, string xmlMeteo, bool WithMessageBox)
        {
            // The meteo error is cleared first so that it reflects only the outcome of this load.
            SerializationError.Instance.ResetMeteoFehler();
            Location meteoLocation = null;
            if (File.Exists(xmlMeteo))
            {
                try
                {
                    IMeteoSynApi meteoSynApi = IoCFactory.Resolve<IMeteoSynApi>();

                    meteoLocation = meteoSynApi.GetLocationFromFile(xmlMeteo);

                    if (meteoLocation.HasMn72Bug())
                    {
                        if (WithMessageBox)
                        {
                            AlsavexMessageBox.Show(Properties.Resources.RS_KlimadatenKorruptImProjekt, Properties.Resources.RS_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        SerializationError.Instance.SetMeteoFehler(Path.GetFileName(xmlMeteo));
                        // The default file is set with its own location, as for a missing file
                        // below, not with the corrupt file's place.
                        xmlMeteo = ProgramManagement.ProgramManagement.Paths.MeteoDefaultPath;
                        meteoLocation = null;
                    }
                    else
                    {
                        // Only a file whose location passed the check is imported. If the import
                        // throws, meteoLocation is already set, so the catch keeps this path.
                        meteoSynApi.ImportWbv(xmlMeteo);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Meteo file Parsing error", ex);
                    // A file that cannot be read is replaced by the default meteo file, as a
                    // missing one below; a failed import of a readable file keeps it.
                    if (meteoLocation == null)
                    {
                        SerializationError.Instance.SetMeteoFehler(Path.GetFileName(xmlMeteo));
                        xmlMeteo = ProgramManagement.ProgramManagement.Paths.MeteoDefaultPath;
                    }
                }
            }
            else
            {
                SerializationError.Instance.SetMeteoFehler(Path.GetFileName(xmlMeteo));
                xmlMeteo = ProgramManagement.ProgramManagement.Paths.MeteoDefaultPath;
            }

            // Missing, corrupt and unreadable files all arrive here without a location, so
            // SetMeteoFileService gets an empty Location together with the default path.
            if (meteoLocation == null)
            {
                meteoLocation = new Location();
            }

            var setMeteoFileService = new SetMeteoFileService();
            setMeteoFileService.SetMeteoFile(meteoModel, xmlMeteo, ProgramManagement.ProgramManagement.Paths.PrjTempDir, meteoLocation);
        }

        private static void SetMeteoModel(MeteoModelData meteoData, PVDataMeteo meteo)
        {
            if (meteo == null)
            {
                return;
            }

            double value = meteo.VerlusteDurchSpektrumsAbweichung.Value.ToDouble();

            // Max and Min are turned into an invariant-culture string and parsed back, so whatever
            // numeric type they hold becomes a double without a decimal-separator mismatch.
            double max = double.Parse(Convert.ToString(meteoData.LossesDueToSpectralMismatch.Max, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            double min = double.Parse(Convert.ToString(meteoData.LossesDueToSpectralMismatch.Min, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            // The stored loss is clamped into [min, max]. With min 0 and max 5, a stored 7 becomes
            // 5 and a stored -1 becomes 0.
            if (value > max)
            {
                value = max;
            }
            if (value < min)
            {
                value = min;
            }

            meteoData.LossesDueToSpectralMismatch.Value = value;

            // Each optional setting is copied only when present, so project files without it leave
            // the model's current value in place.
            if (meteo.IsIrradianceInOneMinuteResolution != null)
            {
                meteoData.IsIrradianceInOneMinuteResolution = meteo.IsIrradianceInOneMinuteResolution.Value.ToBool();
            }

            if (meteo.WithDiffuseAndDirectIrradiance != null)
            {
                meteoData.WithDiffuseAndDirectIrradiance = meteo.WithDiffuseAndDirectIrradiance.Value.ToInt();
            }

            if (meteo.DiffuseAndDirectIrradianceModuleAreaNr != null)
            {
                meteoData.DiffuseAndDirectIrradianceModuleAreaNr = meteo.DiffuseAndDirectIrradianceModuleAreaNr.Value.ToInt();
            }

            if (meteo.DiffuseModelType != null)
            {
                // If the stored text names no enum member, TryParse yields the enum's default
                // value, and that value is still assigned.
                Enum.TryParse(meteo.DiffuseModelType.Value, out DiffuseModelType diffuseModelType);
                meteoData.DiffuseModel = diffuseModelType;
            }

            if (meteo.TranspositionModelType != null)
            {
                Enum.TryParse(meteo.TranspositionModelType.Value, out TranspositionModelType transpositionModelType);
                meteoData.TranspositionModel = transpositionModelType;
            }
        }
    }
}
