/*
 * Checks one inverter against project limits by handing a limit set to the base validator's Grenze
 * and overriding some of its checks. The constructor takes factors and limits from the project's
 * Verschaltungsgrenzen, the inverter's database record and the grid's Verschiebefaktor. The green
 * checks use only the base RelMaxLeistungsGrenzeGueltig and RelMinLeistungsGrenzeGueltig flags,
 * plus the base MppValidListe entry for each tracker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;

namespace InverterLimitValidation
{
    internal class InverterLimitValidator : ValidationWr
    {
        public InverterLimitValidator(WrModel m, ModuleAreaList o, ProjectModel p): base(m,o,p)
        {
            VerschaltungsGrenzen ig = p.AllInverterModel.Verschaltungsgrenzen;
            double verschiebeFaktor = p.AcGridModel.Data.Verschiebefaktor.Value;
            // The absolute and relative maximum factors get the same value from the phase count
            // and name. The minimum factors and the inverter-current limits come from the project
            // settings.
            WRGrenzenDTO wg = new WRGrenzenDTO
            {
                AbsMaxFaktor = GetMaxFactor(m),
                RelMaxFaktor = GetMaxFactor(m),
                AbsMinFaktor = ig.AbsMinDimFaktor.Value,
                RelMinFaktor = ig.RelMinDimFaktor.Value,
                AbsMaxIWr = ig.AbsMaxIwr.Value,
                RelMaxIWr = ig.RelMaxIwr.Value,
                MaxCurrentDC = m.Data.Inverter.Data.DbInverter.MaxCurrentDC,
                MaxDCPower = m.Data.Inverter.Data.DbInverter.MaxDC_Power,
                Wirkleistung = m.Data.Inverter.WirkleistungInKW(verschiebeFaktor)
            };
            Grenze = new WrGrenzen(wg);
        }

        /// <summary>
        /// For example, a three-phase inverter gets 1.5, a non-three-phase unit named "X 2P" gets
        /// 1.55, and any other non-three-phase unit gets 1.35.
        /// </summary>
        public static double GetMaxFactor(WrModel m)
        {
            if (!IsThreePhase(m))
            {
                bool IsInv2phasig = HasSpecialInverterName(m);
                if (!IsInv2phasig)
                {
                    return 1.35;
                }
                return 1.55;
            }
            return 1.5;            
        }

        /// <summary>
        /// The name is trimmed first, so trailing spaces don't hide a "2P" suffix. Both tests are
        /// case-sensitive.
        /// </summary>
        public static bool HasSpecialInverterName(WrModel m)
        {
            bool toReturn = m.Data.Inverter.Data.DbInverter.Name.Trim().EndsWith("2P") ||
                m.Data.Inverter.Data.DbInverter.Name.Trim().Contains("2phasig");
            return toReturn;
        }

        public static bool IsThreePhase(WrModel m)
        {
            return m.Data.Inverter.Data.DbInverter.NumberOfPhases == 3;
        }
        /// <summary>
        /// Reports no violation whatever the input. The three absolute checks below do the same.
        /// </summary>
        public override bool AbsMaxKurzschlussStromVerletzt(ProjectModel m, Dictionary<Guid, PruefstellenResultsDTO> dic)
        {
            return false;
        }

        public override bool AbsMaxKurzschlussStromInMppTrackerVerletzt(ProjectModel m, Dictionary<Guid, PruefstellenResultsDTO> dic)
        {
            return false;
        }
        public override bool AbsMaxStromVerletzt(ProjectModel m, Dictionary<Guid, PruefstellenResultsDTO> dic)
        {
            return false;
        }

        public override bool AbsMaxLeerlaufSpannungVerletzt(ProjectModel m, Dictionary<Guid, PruefstellenResultsDTO> dic)
        {
            return false;
        }

        public override bool IsWrGreen(ProjectModel m, Dictionary<Guid, PruefstellenResultsDTO> dic)
        {
            return RelMaxLeistungsGrenzeGueltig && RelMinLeistungsGrenzeGueltig;
        }

        /// <summary>
        /// Index i pairs each tracker with the entry at the same position in MppValidListe, so that
        /// list needs at least as many entries as ListOfMppTrackers. Trackers whose strings are
        /// free are skipped, and once the result is false, &amp;&amp; stops calling IsGreenIV.
        /// </summary>
        public override bool IsGreenIV(ProjectModel m, Dictionary<Guid, PruefstellenResultsDTO> dic)
        {
            bool tmppruefung = RelMaxLeistungsGrenzeGueltig && RelMinLeistungsGrenzeGueltig;
            if (!tmppruefung)
            {
                return false;
            }
            for (int i = 0; i < WrModel.Data.ListOfMppTrackers.Count;i++)
            {
                var mppTrackerModel = WrModel.Data.ListOfMppTrackers[i];
                if(!mppTrackerModel.Data.Strings.IsFree)
                    tmppruefung = tmppruefung && MppValidListe(m,dic)[i].IsGreenIV();
            }
            return tmppruefung;            
        }


    }
}
