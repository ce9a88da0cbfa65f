/*
 * Builds power and current bounds for one inverter and judges the inverter mainly by its relative
 * power limits. The constructor takes the min factors and current limits from the project's
 * inverter connection limits. It picks the max factors from the inverter's phase count and name
 * and the active power from the AC grid's shift factor. It stores the resulting WrGrenzen in
 * Grenze for the base class checks. The overrides switch off the absolute max current test and
 * base green status on the relative power limits, checked per occupied MPP tracker for IV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;

namespace App.WrBounds
{
    internal class WrBoundsValidation : ValidationWr
    {


        public WrBoundsValidation(WrModel wrModel, ModuleAreaList areas, ProjectModel project)
            : base(wrModel, areas, project)
        {
            VerschaltungsGrenzen grenzen = project.AllInverterModel.Verschaltungsgrenzen;
            double verschiebefaktor = project.AcGridModel.Data.Verschiebefaktor.Value;
            // Max factors are 1.5 for three-phase inverters, 1.55 for other inverters whose name
            // matches the TL-S patterns, and 1.35 otherwise. Absolute and relative max factors are
            // set alike.
            WRGrenzenDTO dto = new WRGrenzenDTO
            {
                AbsMaxFaktor = (IsThreePhase(wrModel) ? 1.5 : (IsSpecialNameInverter(wrModel) ? 1.55 : 1.35)),
                RelMaxFaktor = (IsThreePhase(wrModel) ? 1.5 : (IsSpecialNameInverter(wrModel) ? 1.55 : 1.35)),
                AbsMinFaktor = grenzen.AbsMinDimFaktor.Value,
                RelMinFaktor = grenzen.RelMinDimFaktor.Value,
                AbsMaxIWr = grenzen.AbsMaxIwr.Value,
                RelMaxIWr = grenzen.RelMaxIwr.Value,
                MaxCurrentDC = wrModel.Data.Inverter.Data.DbInverter.MaxCurrentDC,
                Wirkleistung = wrModel.Data.Inverter.WirkleistungInKW(verschiebefaktor),
            };

            Grenze = new WrGrenzen(dto);



        }

        public bool IsSpecialNameInverter(WrModel wrModel)
        {
            // The name is trimmed first, so trailing spaces do not hide a TL-S suffix.
            return wrModel.Data.Inverter.Data.DbInverter.Name.Trim().EndsWith("TL-S") ||
                wrModel.Data.Inverter.Data.DbInverter.Name.Trim().Contains("-TL-S-");
        }

        public bool IsThreePhase(WrModel wrModel)
        {
            return wrModel.Data.Inverter.Data.DbInverter.NumberOfPhases == 3;
        }


        public override bool AbsMaxStromVerletzt(ProjectModel project, Dictionary<Guid, PruefstellenResultsDTO> results)
        {
            // Always reports no violation, so the absolute max current check never fails here.
            return false;
        }

        public override bool IsWrGreen(ProjectModel project, Dictionary<Guid, PruefstellenResultsDTO> results)
        {
            return (RelMaxLeistungsGrenzeGueltig && RelMinLeistungsGrenzeGueltig);
        }
        public override bool IsGreenIV(ProjectModel project, Dictionary<Guid, PruefstellenResultsDTO> results)
        {
            var vm = (RelMaxLeistungsGrenzeGueltig && RelMinLeistungsGrenzeGueltig);
            if (!vm)
            {
                return false;
            }
            // Trackers whose strings are free are skipped. The index i selects the matching entry
            // of MppValidListe, so both lists must be in the same order.
            for (var i = 0; i < WrModel.Data.ListOfMppTrackers.Count; i++)
            {
                if (!WrModel.Data.ListOfMppTrackers[i].Data.Strings.IsFree)
                {
                    vm = vm && MppValidListe(project, results)[i].IsGreenIV();
                }
            }

            return vm;
        }
    }
}
