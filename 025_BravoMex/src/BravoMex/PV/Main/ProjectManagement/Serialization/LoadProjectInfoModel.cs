/*
 * Fills the project info model from the parsed project XML. It takes the legacy Projektdaten
 * section when no V1 section exists, and the V1 section otherwise. The legacy overload copies
 * every field directly and raises the old-data flag in the shared SerializationError. The V1
 * overload copies fields through LoadWerteTyp and skips the commissioning date, image and
 * addresses when they are absent. It stops before the customer details when that block is missing.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.ErrorHandling;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using System;
using System.Globalization;
using BravoMex.PV.Main.ProjectManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Enthält Methoden, um das Projektinformationsmodell zu laden.
    /// </summary>
    class LoadProjectInfoModel
    {
        private static IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<LoadProjectInfoModel>();

        /// <summary>
        /// Die gegebenen Projektdaten mit diesen Daten befüllen.
        /// </summary>
        internal static void Load(ProjectInfoModelData projectInfoModelData, PVData projectXmlData)
        {
            // Both calls always run, but the second returns at once when V1 is null, so at most
            // one section is applied.
            if (projectXmlData.ProjektdatenV1 == null)
            {
                SetProjectInfo(projectInfoModelData, projectXmlData.Projektdaten);
            }
            SetProjectInfo(projectInfoModelData, projectXmlData.ProjektdatenV1);
        }

        private static void SetProjectInfo(ProjectInfoModelData projectInfo, PVDataProjektdaten projektdaten)
        {
            if (projektdaten == null)
            {
                return;
            }

            // Legacy values are assigned directly, so a null entry in the file overwrites the
            // model's value with null.
            projectInfo.Bearbeiterin.Value = projektdaten.Bearbeiterin.Value;
            projectInfo.Projektabbildung.Value = new XmlHelper().Base64ToImage(projektdaten.Projektabbildung.Value);
            projectInfo.Projektbeschreibung.Value = projektdaten.Projektbeschreibung.Value;
            projectInfo.Projektnummer.Value = projektdaten.Projektnummer.Value;
            projectInfo.Projekttitel.Value = projektdaten.Projekttitel.Value;

            var projektKundendaten = projektdaten.Kundendaten;
            var modelKundendaten = projectInfo.CustomerDetails;
            modelKundendaten.Data.Kundennummer.Value = projektKundendaten.Kundennummer.Value;
            modelKundendaten.Data.Ansprechpartner.Value = projektKundendaten.Ansprechpartner.Value;
            modelKundendaten.Data.Unternehmen.Value = projektKundendaten.Unternehmen.Value;
            modelKundendaten.Data.Telefon.Value = projektKundendaten.Telefon.Value;
            modelKundendaten.Data.Telefax.Value = projektKundendaten.Telefax.Value;
            modelKundendaten.Data.Mail.Value = projektKundendaten.Mail.Value;

            // Loading the legacy section sets this shared flag, so after Load the
            // SerializationError singleton records that the old project data section was used.
            SerializationError.Instance.AlteProjektdatenFehler = true;
        }

        private static void SetProjectInfo(ProjectInfoModelData projectInfo, PVDataProjektdatenV1 projektdaten)
        {
            if (projektdaten == null)
            {
                return;
            }

            LoadWerteTyp.Load(projectInfo.Bearbeiterin, projektdaten.Bearbeiterin);
            // The date is parsed with the invariant culture only when present; otherwise the model
            // keeps its earlier date.
            if (projektdaten.InbetriebnahmeDatum?.Value != null)
            {
                projectInfo.InbetriebnahmeDatum.Value = Convert.ToDateTime(projektdaten.InbetriebnahmeDatum.Value, CultureInfo.InvariantCulture);
            }

            if (projektdaten.Projektabbildung.Value != null)
            {
                // An OutOfMemoryException while decoding is logged and leaves the previous image
                // in place. Other exceptions are not caught here and leave Load.
                try
                {
                    projectInfo.Projektabbildung.Value = new XmlHelper().Base64ToImage(projektdaten.Projektabbildung.Value);
                }
                catch (OutOfMemoryException ex)
                {
                    _logger.Error("Fehler beim Laden des Projektabbildung", ex);
                }
            }
            LoadWerteTyp.Load(projectInfo.Projektbeschreibung, projektdaten.Projektbeschreibung);
            LoadWerteTyp.Load(projectInfo.Projektnummer, projektdaten.Projektnummer);
            LoadWerteTyp.Load(projectInfo.Projekttitel, projektdaten.Projekttitel);

            // The site address and the customer address are each loaded only when present.
            if (projektdaten.AnlagenStandort.Anschrift?.Value != null)
            {
                LoadWerteTyp.Load(projectInfo.AnlagenStandort, projektdaten.AnlagenStandort.Anschrift);
            }
            if (projektdaten.KundenAdresse.Anschrift?.Value != null)
            {
                LoadWerteTyp.Load(projectInfo.CustomerDetails.Data.KundenAdresse, projektdaten.KundenAdresse.Anschrift);
            }

            var modelCustomerDetails = projectInfo.CustomerDetails;
            var dataCustomerDetails = projektdaten.KundenAdresse.CustomerDetails;

            // Without a customer details block the method stops here, leaving the model's customer
            // number, contact, company, phone, fax and mail unchanged.
            if (dataCustomerDetails == null)
            {
                return;
            }

            LoadWerteTyp.Load(modelCustomerDetails.Data.Kundennummer, dataCustomerDetails.Kundennummer);
            LoadWerteTyp.Load(modelCustomerDetails.Data.Ansprechpartner, dataCustomerDetails.Ansprechpartner);
            LoadWerteTyp.Load(modelCustomerDetails.Data.Unternehmen, dataCustomerDetails.Unternehmen);
            LoadWerteTyp.Load(modelCustomerDetails.Data.Telefon, dataCustomerDetails.Telefon);
            LoadWerteTyp.Load(modelCustomerDetails.Data.Telefax, dataCustomerDetails.Telefax);
            LoadWerteTyp.Load(modelCustomerDetails.Data.Mail, dataCustomerDetails.Mail);
        }
    }
}
