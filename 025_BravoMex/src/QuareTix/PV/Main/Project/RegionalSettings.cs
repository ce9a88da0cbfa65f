using AutoMapper;
using System;
using System.Linq.Expressions;
using BravoMex.Infrastructure.Shared;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel.Enums;
using BravoMex.Infrastructure.Enums;

namespace QuareTix.PV.Main.Project
{
    /// <summary>
    /// A class to handle settings that are individual to specific countries
    /// </summary>
    public class RegionalSettings
    {
        /// <summary>
        /// Prepares the current ProjectModel to serve as the foundation for a regionally dependent load of data.
        /// This method clears the inverter verschaltungsgrenzen and the AcGridModel to their default configurations.
        /// It also reinitializes the AllCablesModel with the data of the current AllInverterModel. In addition, the current
        /// Einspeisekonzept in the EconomyModel is transferred to a new EconomyModel.
        /// With these preparations, the ProjectModel is ready for receiving new data.
        /// </summary>
        private void ClearProjectModel()
        {
            // Every step below replaces a model wholesale, so any per-project edits to grid,
            // cabling and economy settings are discarded; only the Einspeisekonzept survives the
            // reset.
            var projectModel = ProjectController.ProjectModel;

            // Reset of inverter verschaltungsgrenzen and AC grid properties
            projectModel.AllInverterModel.Verschaltungsgrenzen = new VerschaltungsGrenzen();
            projectModel.AcGridModel = new AcGridModel();

            // Reinitialization of AllCablesModel, with the stored default security devices a new project gets
            projectModel.AllCablesModel = new AllCablesModel(projectModel.AllInverterModel, projectModel.SystemTypeInfo);
            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.DefaultSecurityDevices.CopyTo(projectModel.AllCablesModel);

            // Caching of Einspeisekonzept value
            var einspeisekonzept = projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept;

            // Reinitialization of EconomyModel
            projectModel.EconomyModel = new EconomyModel();

            // Re-setting Einspeisekonzept value
            projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = einspeisekonzept;

            // The new EconomyModel gets the generic net-metering and demand tariffs, so countries
            // that set neither in Load keep these defaults.
            projectModel.EconomyModel.Data.NetMeteringTariffModel = ProjectController.GetDefaultNetMeteringTariff();
            projectModel.EconomyModel.Data.DemandTariffModel = ProjectController.GetDefaultDemandTariffModel();
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, and a null isoCode throws.
        /// </summary>
        public bool CountryHasTariffsOrAcSettings(string isoCode)
        {
            return isoCode.Equals("DEU") 
                || isoCode.Equals("ITA")
                || isoCode.Equals("ESP")
                || isoCode.Equals("PRT")
                || isoCode.Equals("AUT")
                || isoCode.Equals("USA")
                || isoCode.Equals("GBR")
                || isoCode.Equals("NLD")
                || isoCode.Equals("BRA")
               ;
        }

        /// <summary>
        /// When isNew is false the project is reset first, so country values land on fresh models;
        /// when true, the existing models are changed in place and only the fields named below are
        /// set.
        /// </summary>
        public void Load(string isoCode, bool isNew)
        {
            var projectModel = ProjectController.ProjectModel;

            if (!isNew)
            {
                ClearProjectModel();
            }

            // Unknown codes fall to the default branch, which restores generic production and
            // demand tariffs but leaves grid and Verschaltungsgrenzen values untouched.
            switch (isoCode)
            {
                case "DEU":
                    //AcGridModel
                    projectModel.AllInverterModel.Verschaltungsgrenzen.IstSchieflast = true;
                    // Phase imbalance limit for this country; ESP uses 3.6 and ITA 6, the others
                    // shown use 4.6.
                    projectModel.AllInverterModel.Verschaltungsgrenzen.Schieflast.Value = 4.6;

                    //EconomyModel
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = GetTariffModels(
                        DefaultGuids.ProductionTariff_DEU);
                    // The complementary tariff is activated from the moment Load runs, taken from
                    // DateTime.Now.
                    projectModel.EconomyModel.Data.ProductionTariffList.SetInUseFrom(DefaultGuids.ProductionTariff_DEU_Complementary, DateTime.Now);
                    projectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum = false;
                    projectModel.EconomyModel.Data.DemandTariffModel = GetDemandTariffModel(DefaultGuids.DemandTariff_DEU);
                    // This repeats the assignment above and does not change the result.
                    projectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum = false;
                    break;
                case "AUT":
                    //AcGridModel
                    projectModel.AllInverterModel.Verschaltungsgrenzen.IstSchieflast = true;
                    projectModel.AllInverterModel.Verschaltungsgrenzen.Schieflast.Value = 4.6;

                    //EconomyModel
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = GetTariffModels(
                        DefaultGuids.ProductionTariff_AUT);
                    projectModel.EconomyModel.Data.DemandTariffModel = GetDemandTariffModel(DefaultGuids.DemandTariff_AUT);
                    break;
                // ESP and PRT only set the imbalance limit, so after a reset they keep the generic
                // default tariffs installed by ClearProjectModel.
                case "ESP":
                    //AcGridModel
                    projectModel.AllInverterModel.Verschaltungsgrenzen.IstSchieflast = true;
                    projectModel.AllInverterModel.Verschaltungsgrenzen.Schieflast.Value = 3.6;
                    break;
                case "PRT":
                    //AcGridModel
                    projectModel.AllInverterModel.Verschaltungsgrenzen.IstSchieflast = true;
                    projectModel.AllInverterModel.Verschaltungsgrenzen.Schieflast.Value = 4.6;
                    break;
                case "BRA":
                    //EconomyModel
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = GetTariffModels(
                        DefaultGuids.ProductionTariff_BRA);
                    projectModel.EconomyModel.Data.NetMeteringTariffModel = GetNetMeteringTariffModel(DefaultGuids.NetMeteringTariff_BRA);
                    // Switches the Einspeisekonzept carried over from the previous project to
                    // energy feed-in for this country.
                    projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                    projectModel.AcGridModel.Data.NetzSpannung.Value = 127;                    

                    // A fresh PaymentSequenceModel is created before writing Positionen[0], so
                    // this relies on the new model already holding at least one position.
                    projectModel.EconomyModel.Data.Investitionen = new PaymentSequenceModel();
                    // Summe and the first position's Betrag are kept equal, 8000 here, so the
                    // single "Gesamt" position carries the whole investment.
                    projectModel.EconomyModel.Data.Investitionen.Data.Summe = 8000;
                    projectModel.EconomyModel.Data.Investitionen.Data.Spezifisch = CostType.Specific;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Betrag = 8000;
                    // NutzungsdauerInJahre is set to -1 for the single investment position.
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.NutzungsdauerInJahre = -1;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Positionsname = "Gesamt";
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Preisaenderungsfaktor = 0;

                    break;
                case "NLD":

                    // The production tariff list is filled from the NLD net-metering id;
                    // GetTariffModels looks that id up as a ProductionTariff and skips it when no
                    // entry exists, which leaves the list empty.
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = GetTariffModels(
                        DefaultGuids.NetMeteringTariff_NLD);
                    projectModel.EconomyModel.Data.NetMeteringTariffModel = GetNetMeteringTariffModel(DefaultGuids.NetMeteringTariff_NLD);
                    projectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                    projectModel.AcGridModel.Data.NetzSpannung.Value = 230;

                    projectModel.EconomyModel.Data.Investitionen = new PaymentSequenceModel();
                    projectModel.EconomyModel.Data.Investitionen.Data.Summe = 8000;
                    projectModel.EconomyModel.Data.Investitionen.Data.Spezifisch = CostType.Specific;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Betrag = 8000;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.NutzungsdauerInJahre = -1;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Positionsname = "Gesamt";
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Preisaenderungsfaktor = 0;
                    break;
                case "GBR":
                    //EconomyModel
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = GetTariffModels(
                        DefaultGuids.ProductionTariff_GBR,
                        DefaultGuids.ProductionTariff_GBR_Complementary);
                    projectModel.EconomyModel.Data.DemandTariffModel = GetDemandTariffModel(DefaultGuids.DemandTariff_GBR);
                    // GBR ties tariff validity to the commissioning date, while DEU sets this to
                    // false.
                    projectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum = true;
                    // Rate factors are fractions: 0.01 is 1 % per year for the base feed-in rate
                    // and 0.05 is 5 % per year for electricity prices, over a 25-year horizon.
                    projectModel.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung = 0.01;
                    projectModel.EconomyModel.Data.StrompreisaenderungsFaktor = 0.05;
                    projectModel.EconomyModel.Data.Betrachtungszeitraum = 25;
                    projectModel.EconomyModel.Data.Investitionen = new PaymentSequenceModel();
                    projectModel.EconomyModel.Data.Investitionen.Data.Summe = 1200;
                    projectModel.EconomyModel.Data.Investitionen.Data.Spezifisch = CostType.Specific;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Betrag = 1200;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.NutzungsdauerInJahre = -1;
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Positionsname = "Gesamt";
                    projectModel.EconomyModel.Data.Investitionen.Data.Positionen[0].Data.Preisaenderungsfaktor = 0;
                    projectModel.EconomyModel.Data.Betriebskosten = new PaymentSequenceModel();
                    // Running costs are 0.02 under Spezifisch mode 2, while investments use mode 1
                    // with an absolute 1200.
                    projectModel.EconomyModel.Data.Betriebskosten.Data.Summe = 0.02;
                    projectModel.EconomyModel.Data.Betriebskosten.Data.Spezifisch = CostType.Percentage;
                    projectModel.EconomyModel.Data.Betriebskosten.Data.Positionen[0].Data.Betrag = 0.02;
                    // Applied only to module areas that already exist; areas added later do not
                    // get these shading and degradation values.
                    projectModel.PvGeneratorModel.Data.ModuleAreaList.
                        ForEach(anArea => anArea.Data.ShadingModel.Data.ShadingInPercent.Value = 2);

                    projectModel.PvGeneratorModel.Data.ModuleAreaList
                        .ForEach(anArea => anArea.Data.PvModuleDegradationModel.Data.TypeOfDegradation =
                            ModuleDegradation.Linear);
                    // The degradation curve runs from 95 % in the first year to 80 % at the end of
                    // the Linear20Years span.
                    projectModel.PvGeneratorModel.Data.ModuleAreaList
                        .ForEach(anArea => anArea.Data.PvModuleDegradationModel.Data.LastValue.Value = 80);
                    projectModel.PvGeneratorModel.Data.ModuleAreaList.
                        ForEach(anArea => anArea.Data.PvModuleDegradationModel.Data.FirstValue.Value = 95);

                    // The Gesamtverlust value is stored as float, so the literal needs the f
                    // suffix.
                    projectModel.AcGridModel.Data.Gesamtverlust.Value = 0.005f;

                    break;
                case "ITA":
                    //AcGridModel
                    projectModel.AllInverterModel.Verschaltungsgrenzen.IstSchieflast = true;
                    projectModel.AllInverterModel.Verschaltungsgrenzen.Schieflast.Value = 6;

                    //EconomyModel
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = GetTariffModels(
                        DefaultGuids.ProductionTariff_ITA);
                    projectModel.EconomyModel.Data.DemandTariffModel = GetDemandTariffModel(DefaultGuids.DemandTariff_ITA);
                    break;
                case "USA":
                    //EconomyModel
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = GetTariffModels(
                        DefaultGuids.ProductionTariff_USA);
                    projectModel.EconomyModel.Data.DemandTariffModel = GetDemandTariffModel(DefaultGuids.DemandTariff_USA);

                    projectModel.AllInverterModel.Verschaltungsgrenzen.IstMaxSystemSpannung = true;
                    projectModel.AllInverterModel.Verschaltungsgrenzen.MaxSystemSpannung.Value = 600;
                    projectModel.AllInverterModel.Verschaltungsgrenzen.NecTemperatures = true;
                    projectModel.AcGridModel.Data.NetzSpannung.Value = 120;

                    break;
                default:
                    // Generic defaults for countries without their own data;
                    // NetMeteringTariffModel is not touched here.
                    projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels = ProjectController.GetDefaultProductionTariffModels();
                    projectModel.EconomyModel.Data.DemandTariffModel = ProjectController.GetDefaultDemandTariffModel();
                    break;
            }
        }

        private NetMeteringTariffModel GetNetMeteringTariffModel(Guid id)
        {
            // The latest stored version of the tariff is used, so the values applied depend on the
            // database contents when Load runs.
            var dbNetMeteringTariff = Controller.GetDbEntryInLatestVersion<NetMeteringTariff>(id);
            var netMeteringTariffModel = TariffMapper.MapTariffToOldTariffModel(dbNetMeteringTariff);
            return netMeteringTariffModel;
        }

        private DemandTariffModel GetDemandTariffModel(Guid id)
        {
            var dbDemadTariff = Controller.GetDbEntryInLatestVersion<DemandTariff>(id);
            var demandTariffModel = TariffMapper.MapTariffToOldTariffModel(dbDemadTariff);

            return demandTariffModel;
        }

        /// <summary>
        /// Ids whose lookup returns null are skipped silently, so the list may be shorter than
        /// idList or empty; order follows idList.
        /// </summary>
        private System.Collections.Generic.List<ProductionTariffModel> GetTariffModels(params Guid[] idList)
        {
            var tariffList = new System.Collections.Generic.List<ProductionTariffModel>();

            foreach (Guid id in idList)
            {
                var dbTariff = Controller.GetDbEntryInLatestVersion<ProductionTariff>(id);

                if (dbTariff != null)
                {
                    tariffList.Add(TariffMapper.MapTariffToOldTariffModel(dbTariff));
                    
                }
            }

            return tariffList;
        }
    }
}
