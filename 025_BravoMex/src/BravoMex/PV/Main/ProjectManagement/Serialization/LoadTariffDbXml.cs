/*
 * Reads tariff records from the direct children of an XML container and turns each into one of
 * three tariff model types, returned in document order. Load picks the matching child elements and
 * has the serializer parse each into an old-model tariff. It then chooses the target type from the
 * record's two flags and hands the record to MapTariff. MapTariff builds the common base through
 * LoadDbEntryMinimal, fills defaults for missing values and resolves the company. It also copies
 * the concepts with their range values, linking each child to its parent's ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.DB.Core;
using BravoMex.PV.Main.ProjectManagement.Serialization.DBXml;
using BravoMex.PV.Models;
using OldModels = BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    internal class LoadTariffDbXml
    {
        /// <summary>
        /// Returns an empty list when no child element matches the tag.
        /// </summary>
        public static List<Tariff> Load(QuareTix.PV.DB.DBEntitySerializer es, XContainer xElementDb,
            IDatabaseAccess databaseAccess)
        {
            var tarifs = new List<Tariff>();
            // Matching compares only LocalName, so a namespace on the element doesn't stop it from
            // being picked; deeper descendants are not searched.
            var dbEntryElements = xElementDb.Elements().Where(x => x.Name.LocalName.Equals(TariffsDbXml.Tag)).Select(x => x);

            foreach (XElement x in dbEntryElements)
            {
                OldModels.Tariff tariffE = es.TariffFromXml(x);
                bool isNetMetering = tariffE.IsNetMetering.GetValueOrDefault();
                bool isDemandTariff = tariffE.IsDemandTariff.GetValueOrDefault();

                // Null flags count as false. Net metering gives a net-metering tariff whatever the
                // demand flag; records with neither flag become production tariffs.
                if (isNetMetering)
                {
                    var netMeteringTariff = MapTariff<NetMeteringTariff>(tariffE, isNetMetering, isDemandTariff);
                    tarifs.Add(netMeteringTariff);
                }
                else if (!isNetMetering && isDemandTariff)
                {
                    var demandTariff = MapTariff<DemandTariff>(tariffE, isNetMetering, isDemandTariff);
                    tarifs.Add(demandTariff);
                }
                else
                {
                    var productionTariff = MapTariff<ProductionTariff>(tariffE, isNetMetering, isDemandTariff);
                    tarifs.Add(productionTariff);
                }
            }

            return tarifs;
        }

        /// <summary>
        /// b and c are the net metering and demand flags already resolved in Load, so a record
        /// whose flags were null stores false for both.
        /// </summary>
        private static TTariff MapTariff<TTariff>(OldModels.Tariff tariffe, bool b, bool c) where TTariff : Tariff, new()
        {
            var result = LoadDbEntryMinimal.MapDbEntryMinimal<TTariff>(tariffe);
            result.Description = null;
            result.PublishedAt = tariffe.UpdatedAt;
            result.IsAvailable = tariffe.IsAvailable.GetValueOrDefault();
            // A missing utility company id falls back to the example company id.
            result.CompanyId = tariffe.UtilityCompanyID == null ? DefaultGuids.CompanyExample : tariffe.UtilityCompanyID ?? DefaultGuids.CompanyExample;
            var companyId = result.CompanyId;
            // The other default company id is also swapped for the example id and gets no Company
            // object; any other id has its company mapped from the record's UtilityCompany.
            if (companyId.Equals(DefaultGuids.CompanyPVSOL))
            {
                result.CompanyId = DefaultGuids.CompanyExample;
                result.Company = null;
            }
            else
            {
                result.Company = LoadCompanyDbXml.MapCompany(tariffe.UtilityCompany);
            }
            result.City = tariffe.City;
            result.CountryId = tariffe.CountryID;
            result.Country = null;
            // A missing payout duration becomes 20 and a missing start falls back to a fixed date;
            // nullable flags and numbers below become false or zero.
            result.PayoutDuration = tariffe.PayoutDuration ?? 20;
            result.ValidFrom = tariffe.ValidFrom ?? new System.DateTime(2011, 1, 1);
            result.Zoning = tariffe.Zoning.GetValueOrDefault();
            result.TypeOfCustomer = tariffe.TypeOfCustomer;
            result.InstallationType = tariffe.InstallationType;
            result.IsNetMetering = b;
            result.IsDemandTariff = c;
            result.PeriodicDuration = tariffe.PeriodicDuration;
            result.SaldoRollover = tariffe.SaldoRollover.GetValueOrDefault();
            result.ThresholdType_1 = tariffe.ThresholdType_1;
            result.ThresholdValue_1 = tariffe.ThresholdValue_1;
            result.HtNtJson = tariffe.HtNtJson;
            result.MinimumPrice = tariffe.MinimumPrice;
            result.MinimumPriceUnitId = tariffe.MinimumPriceUnitId;

            // The empty list is set before the null check, so the returned tariff never has a null
            // TariffConcepts, even when the record has no concepts.
            result.TariffConcepts = new List<TariffConcept>();
            if (tariffe.TariffConcepts == null) return result;
            foreach (OldModels.TariffConcept tariffconcept in tariffe.TariffConcepts)
            {
                // TariffId and TariffVersion are read from result, which the minimal mapping
                // filled at the top, so each concept points to this tariff's id and version.
                var tariffconceptModel = new TariffConcept
                {
                    Id = tariffconcept.ID,
                    Concept = tariffconcept.Concept,
                    TariffUnit = tariffconcept.TariffUnit,
                    IsExpense = tariffconcept.IsExpense.GetValueOrDefault(),
                    TariffId = result.Id,
                    TariffVersion = result.Version,
                    TariffRangeValues = new List<TariffRangeValue>()
                };
                foreach (OldModels.TariffRangeValue tariffrangevalue in tariffconcept.TariffRangeValues)
                {
                    // Missing Range, Key or Value become zero, and each range value is linked to
                    // its concept through the concept's id.
                    var tariffrangevalueModel = new TariffRangeValue
                    {
                        Id = tariffrangevalue.ID,
                        Range = tariffrangevalue.Range.GetValueOrDefault(),
                        Key = tariffrangevalue.Key.GetValueOrDefault(),
                        Value = tariffrangevalue.Value.GetValueOrDefault(),
                        TariffConceptId = tariffconceptModel.Id
                    };
                    tariffconceptModel.TariffRangeValues.Add(tariffrangevalueModel);
                }

                result.TariffConcepts.Add(tariffconceptModel);
            }

            return result;
        }
    }
}
