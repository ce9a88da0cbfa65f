/*
 * Builds the limit object for one MPP tracker of an inverter. It collects the module's electrical
 * values, the inverter, the given test-point results and the project's wiring limit factors into
 * one DTO, then hands the DTO to the MppGrenzen constructor.
 */
using System;
using System.Linq;

using BravoMex.PV.Models;

namespace BravoMex.PV.Tools.InverterConfiguration
{
    public class GenerateGrenze
    {
        public static MppGrenzen Mpp(WrModel wrModel, MPPTrackerConfiguration anMPP, ModuleAreaModel areaModel, BravoMex.PV.Models.ProjectModel model, PruefstellenResultsDTO res)
        {
            // Each factor below is read with .Value, so any limit left unset throws
            // InvalidOperationException.
            VerschaltungsGrenzen limits = model.AllInverterModel.Verschaltungsgrenzen;
            BravoMex.PV.ProjectModel.PvModuleModel pvModule = areaModel.Data.PvModuleModel;
            MppGrenzenDTO dto = new MppGrenzenDTO
            {
                MppWrapper = wrModel.Data.Inverter.MppWrapperListe[wrModel.Data.ListOfMppTrackers.IndexOf(anMPP)],
                ModulMaxSystemspannung = pvModule.MaxSystemspannung(),
                ErhoehungU0 = pvModule.ErhoehungU0(),
                NennleistungInKw = pvModule.NennleistungInKw(),
                SpannungImMpp = pvModule.SpannungImMpp(),
                StromImMpp = pvModule.StromImMpp(),
                Strom_Kurzschluss = pvModule.Strom_KurzSchluss(),
                Inverter = wrModel.Data.Inverter,
                spannungen = res,
                AbsMaxFaktor = limits.AbsMaxDimFaktor.Value,
                RelMaxFaktor = limits.RelMaxDimFaktor.Value,
                AbsMinFaktor = limits.AbsMinDimFaktor.Value,
                AbsMaxMppUFaktor = limits.AbsMaxMppUFaktor.Value,
                RelMaxMppUFaktor = limits.RelMaxMppUFaktor.Value,
                AbsMinMppUFaktor = limits.AbsMinMppUFaktor.Value,
                RelMinMppUFaktor = limits.RelMinMppUFaktor.Value,
                AbsMaxIwr = limits.AbsMaxIwr.Value,
                RelMaxIwr = limits.RelMaxIwr.Value,
                VerschiebeFaktor = model.AcGridModel.Data.Verschiebefaktor.Value,
                MaxSystemspannung = limits.IstMaxSystemSpannung ? limits.MaxSystemSpannung.Value : 0,
                NumberOfModulesEvenlyDistributed = (int)Math.Round(
                    1.0 * areaModel.UsedModulAnzahl / wrModel.Data.ListOfMppTrackers.Count),
                Iec60364K1 = model.AllInverterModel.Verschaltungsgrenzen.GetIEC60364K1()
            };

            return new MppGrenzen(dto);
        }
    }
}
