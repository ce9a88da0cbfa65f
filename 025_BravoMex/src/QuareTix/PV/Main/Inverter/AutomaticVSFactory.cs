/*
 * Builds the input object for an automatic string-wiring run. It copies the project's wiring
 * limits, wiring criteria and AC grid settings into one AutomaticVsDTO. It then adds one Area
 * entry for each module area in areaList, holding that area's module electrical values and a
 * test-point result computed at temperatures derived from the project. The progress sink and the
 * inverter list come from the caller and are stored on the DTO as given.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;


namespace QuareTix.PV.Main.Inverter
{
    public class AutomaticVsFactory
    {
        public static AutomaticVsDTO CreateAutomaticVs(ProjectModel model, ModuleAreaList areaList, IVerschaltungsFortschritt fm, List<ProductsPVInverter> invList, bool isToreranz)
        {

            // The three short locals are aliases for the model's limits, criteria and AC grid
            // data, so the initializer below can read them compactly; each .Value read unwraps one
            // of those settings.
            VerschaltungsGrenzen eWG = model.AllInverterModel.Verschaltungsgrenzen;
            VerschaltungsKriterien eWF = model.AllInverterModel.Verschaltungskriterien;
            AcGridModel eWB = model.AcGridModel;

            // isToreranz is inverted here: passing false sets FilterToleranzConfigurations to
            // true. MaxSystemspannung becomes 0 when the system-voltage limit is switched off.
            // SchieflastBerechnen is true only without 3D and when the generator model holds
            // exactly one module area; that count comes from the model, not from areaList.
            AutomaticVsDTO avsDTO = new AutomaticVsDTO
            {
                AbsMaxFaktor = eWG.AbsMaxDimFaktor.Value,
                AbsMaxIWr = eWG.AbsMaxIwr.Value,
                AbsMaxMppUFaktor = eWG.AbsMaxMppUFaktor.Value,
                AbsMinFaktor = eWG.AbsMinDimFaktor.Value,
                AbsMinMppUFaktor = eWG.AbsMinMppUFaktor.Value,
                AnzahlWrTypen = eWF.AnzahlWRTypen.Value,
                FilterToleranzConfigurations = !isToreranz,
                Inverters = invList,
                IsFreeMpp = eWF.IsFreeMPP,
                IsMaxBelegen = eWF.IsMaxBelegen,
                MaxSystemspannung = eWG.IstMaxSystemSpannung ? eWG.MaxSystemSpannung.Value : 0,
                RelMaxFaktor = eWG.RelMaxDimFaktor.Value,
                RelMaxIWr = eWG.RelMaxIwr.Value,
                RelMaxMppUFaktor = eWG.RelMaxMppUFaktor.Value,
                RelMinFaktor = eWG.RelMinDimFaktor.Value,
                RelMinMppUFaktor = eWG.RelMinMppUFaktor.Value,
                SchieflastBerechnen = !model.SystemTypeInfo.Has3D &&model.PvGeneratorModel.Data.ModuleAreaList.Count == 1,
                Schieflast = new SchieflastDTO
                {
                    AllowedSchieflast = eWG.Schieflast.Value,
                    HasSchieflast = eWG.IstSchieflast,
                    DreiPhasigesNetz = eWB.IsDreiPhasig,
                },
                VerschaltungsFortschritt = fm,
                VerschiebeFaktor = eWB.Data.Verschiebefaktor.Value,
                Iec60364K1 = model.AllInverterModel.Verschaltungsgrenzen.GetIEC60364K1()
            };

            // Temperatures are computed once from the project and shared by every area's
            // test-point input in the loop.
            var temps = new NecTemperatures(model);
            foreach (ModuleAreaModel item in areaList)
            {

                PruefstellenDTO ptto = new PruefstellenDTO
                {
                    Einbausituation = item.UsedEinbausituation,
                    PvModuleModel = item.Data.PvModuleModel,
                    GLeer = eWG.GLeerU.Value,
                    GMax = eWG.GMaxMppU.Value,
                    GMin = eWG.GMinMppU.Value,
                    TLeer = temps.TLeerlauf,
                    TMax = temps.TMax,
                    TMin = temps.TMin
                };

                // Each area's test-point result comes from its installation situation, its module
                // and the voltage limits read above, combined with the shared temperatures.
                PruefstellenResultsDTO ptro = CalculatePruefstellen.Instance.Calculate(ptto);
                Area a = new Area
                {
                    AreaId = item.Data.Id,
                    ErhoehungU0 = item.Data.PvModuleModel.ErhoehungU0(),
                    MaxSystemspannung = item.Data.PvModuleModel.MaxSystemspannung(),
                    Modulanzahl = item.UsedModulAnzahl,
                    NennleistungInKW = item.Data.PvModuleModel.NennleistungInKw(),
                    SpannungImMpp = item.Data.PvModuleModel.SpannungImMpp(),
                    StromImMpp = item.Data.PvModuleModel.StromImMpp(),
                    StromKurzSchluss = item.Data.PvModuleModel.Strom_KurzSchluss(),
                    PruefstellenResult = ptro
                };

                // Entries are keyed by the area id, so later steps can look up an area by its id.
                avsDTO.Arealiste.Add(item.Data.Id, a);
            }
            return avsDTO;
        }
    }

}
