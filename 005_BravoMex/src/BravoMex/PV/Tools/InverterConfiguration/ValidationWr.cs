/*
 * Checks the modules wired to one inverter against its limits, both for the inverter as a whole
 * and for each MPP tracker, and turns the outcome into a traffic-light level and a list of error
 * messages. The constructor gathers the project's wiring factors, the AC displacement factor and
 * the inverter's database ratings into a WRGrenzenDTO and wraps it in a WrGrenzen. Every later
 * check compares either generator power from the area list or the summed STC current from the
 * per-tracker validations against that object. The power checks are properties that are recomputed
 * on each read. The current and tracker checks need the project model and the per-test-point
 * results dictionary, and they rebuild the tracker validations on each call.
 */
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Tools.InverterConfiguration
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
	public class ValidationWr
	{
        #region ctor
		public ValidationWr(WrModel wrModel, ModuleAreaList areaList, ProjectModel model)
		{
            _wrModel = wrModel;
			VerschaltungsGrenzen verschaltungsGrenzen = model.AllInverterModel.Verschaltungsgrenzen;
			// The displacement factor is read once here to derive the inverter's active power.
			// Dimensionierungsfaktor reads it again from the model at call time, so the two values
			// can differ if the project changes after construction.
			double num = model.AcGridModel.Data.Verschiebefaktor.Value;
			WRGrenzenDTO dto = new WRGrenzenDTO
				{
					AbsMaxFaktor = verschaltungsGrenzen.AbsMaxDimFaktor.Value,
					RelMaxFaktor = verschaltungsGrenzen.RelMaxDimFaktor.Value,
					AbsMinFaktor = verschaltungsGrenzen.AbsMinDimFaktor.Value,
					RelMinFaktor = verschaltungsGrenzen.RelMinDimFaktor.Value,
					AbsMaxIWr = verschaltungsGrenzen.AbsMaxIwr.Value,
					RelMaxIWr = verschaltungsGrenzen.RelMaxIwr.Value,
					MaxCurrentDC = wrModel.Data.Inverter.Data.DbInverter.MaxCurrentDC,
					MaxDCPower = wrModel.Data.Inverter.Data.DbInverter.MaxDC_Power,
					MaxShortCircuitCurrentDC = wrModel.Data.Inverter.Data.DbInverter.MaxShortCircuitCurrentDC,
					Wirkleistung = wrModel.Data.Inverter.WirkleistungInKW(num)
				};
            // The limits are built once. Because the Grenze setter is public, callers can replace
            // them later.
            Grenze = new WrGrenzen(dto);
			_areaList = areaList;
		}
        #endregion

        #region New Validation
        #region Properties
        /// <summary>
        /// This value is recomputed from the area list on every read, using the modules wired per
        /// module field. No value is cached, so each check sees the current wiring.
        /// </summary>
        public double GeneratorleistungWr => _areaList.GeneratorLeistung(WrModel.VerschalteteModuleProModulfeld);

        #endregion
        #region Methods
        public virtual bool AbsMaxLeistungsGrenzeVerletzt
        {
            get
            {
                // Only the limit is rounded, to 3 decimals. For example, a limit of 10.0004
                // becomes 10.0, so a generator power of 10.0002 counts as exceeding it.
                return GeneratorleistungWr > Grenze.AbsMaxLeistung
                    .Round(3);
            }
        }

        public virtual bool MaxDcLeistungsGrenzeVerletzt
        {
            get
            {
                // MaxDCPower is in watts and the generator power is in kW, hence the division by
                // 1000; 6000 W becomes 6.0 kW.
                return GeneratorleistungWr > (Grenze.GetWRGrenzenDTO.MaxDCPower / 1000d);
            }
        }

        /// <summary>
        /// The comparison is strict, so a generator power exactly equal to the rounded minimum is
        /// not a violation.
        /// </summary>
        public bool AbsMinLeistungsGrenzeVerletzt
		{
			get
			{
				double generatorleistungWr = GeneratorleistungWr;
				return generatorleistungWr < Grenze.AbsMinLeistung
					.Round(3);
			}
		}
        /// <summary>
        /// The comparison is inclusive, so a power equal to the rounded relative maximum still
        /// counts as valid.
        /// </summary>
        public virtual bool RelMaxLeistungsGrenzeGueltig
        {
            get
            {
                return GeneratorleistungWr <= Grenze.RelMaxLeistung
                    .Round(3);
            }
        }
        public bool RelMinLeistungsGrenzeGueltig
		{
			get
			{
				double generatorleistungWr = GeneratorleistungWr;
				return generatorleistungWr >= Grenze.RelMinLeistung
					.Round(3);
			}
		}

        public WrModel WrModel => _wrModel;

        public WrGrenzen Grenze { get => _grenze; set => _grenze = value; }

        /// <summary>
        /// A violation is reported only when the STC current exceeds the rounded short-circuit
        /// limit and that limit itself lies above MaxStromWr(1d). For example, with a limit of 30
        /// and MaxStromWr(1) of 25, a current of 31 gives true; if MaxStromWr(1) were 32, the
        /// result would be false whatever the current.
        /// </summary>
        public virtual bool AbsMaxKurzschlussStromVerletzt(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            return StromWr(model, pruefstellenResultsDTO) > Grenze.AbsMaxKurzschlussStromWR.Round(3) &&
                   Grenze.AbsMaxKurzschlussStromWR.Round(3) > Grenze.MaxStromWr(1d);
        }

        /// <summary>
        /// Returns true at the first tracker whose short-circuit current check fails. With no
        /// trackers, it returns false.
        /// </summary>
        public virtual bool AbsMaxKurzschlussStromInMppTrackerVerletzt(ProjectModel model,
													Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            ValidationMPPList validationMPPs = MppValidListe(model,pruefstellenResultsDTO);
            for (int i = 0; i < validationMPPs.Count; i++)
            {
                if (!validationMPPs[i].MaxShortCircuitCurrentValid())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The short-circuit violation is folded in here, so whenever it fires this check fires
        /// too, and ErrorStrings then emits both a critical entry and an error entry.
        /// </summary>
        public virtual bool AbsMaxStromVerletzt(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            var vg = (StromWr(model,pruefstellenResultsDTO) > Grenze.AbsMaxStromWR.Round(3)) ||
                        AbsMaxKurzschlussStromVerletzt(model, pruefstellenResultsDTO);
            return vg;
        }

        /// <summary>
        /// Works like the per-tracker short-circuit scan, but checks the absolute open-circuit
        /// voltage of each tracker instead.
        /// </summary>
        public virtual bool AbsMaxLeerlaufSpannungVerletzt(ProjectModel model,Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            ValidationMPPList validationMPPs = MppValidListe(model,pruefstellenResultsDTO);
            for (int i = 0; i < validationMPPs.Count; i++)
            {
                if (!validationMPPs[i].AbsMaxULeerValid()) return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a new list on every call and appends one validation per MPP tracker in the order
        /// of ListOfMppTrackers. StromWr, IsGreenIV and IsYellowIV index the result by tracker
        /// position.
        /// </summary>
        public ValidationMPPList MppValidListe(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            ValidationMPPList validationMPP = ValidationFactory.GetValidationMPPList(WrModel, _areaList);
            validationMPP.AddRange(WrModel.Data.ListOfMppTrackers.Select(anMpp => ValidationFactory.GetMPPTrackerValidation(WrModel, anMpp, _areaList, model, pruefstellenResultsDTO)));
            return validationMPP;
        }

        public bool RelMaxStromGueltig(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            return StromWr(model,pruefstellenResultsDTO) <= Grenze.RelMaxStromWR.Round(3);
        }


        /// <summary>
        /// Liefert den insgesamt in die WR fließenden Strom, gerechnet zu STC-Bedingungen
        /// </summary>
        public double StromWr(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            double d = 0;
            // MppValidListe is called inside the loop, so the tracker list is rebuilt once per
            // tracker. The sum is rounded to 2 decimals; for example, 9.123 + 9.456 gives 18.58.
            for (int k = 0; k < WrModel.Data.ListOfMppTrackers.Count; k++)
            {
                d += MppValidListe(model,pruefstellenResultsDTO)[k].GetSTCStrom;
            }
            return d.Round(2);
        }


        /// <summary>
        /// This is generator power divided by active power. For example, 11 kW / 10 kW gives 1.1,
        /// which is 110 in percent and 110.0 after DimensionsierungsfaktorRound. An active power of
        /// zero yields infinity, or NaN when the generator power is also zero.
        /// </summary>
        public double Dimensionierungsfaktor(ProjectModel model)
        {
            var verschiebefaktor = model.AcGridModel.Data.Verschiebefaktor.Value;
            return GeneratorleistungWr / WrModel.Data.Inverter.WirkleistungInKW(verschiebefaktor);
        }

        public double DimensionierungsfaktorInProz(ProjectModel model)
        {
            return Dimensionierungsfaktor(model) * 100;
        }

        public double DimensionsierungsfaktorRound(ProjectModel model)
        {
            return DimensionierungsfaktorInProz(model).Round(1);
        }

        /// <summary>
        /// Green is tested first, so an inverter that meets both the green and the yellow
        /// conditions gets 2.
        /// </summary>
        public int IsInTolerance(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            if (IsGreenIV(model,pruefstellenResultsDTO))
            {
                return 2;
            }
            else if (IsYellowIV(model, pruefstellenResultsDTO))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Applies only the inverter-level conditions of IsYellowIV and does not check the
        /// individual trackers.
        /// </summary>
        public virtual bool IsWrYellow(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            return !AbsMaxLeistungsGrenzeVerletzt && !AbsMinLeistungsGrenzeVerletzt
                                                      && !AbsMaxStromVerletzt(model,pruefstellenResultsDTO)
                                                      && !AbsMaxKurzschlussStromVerletzt(model, pruefstellenResultsDTO);
        }

        /// <summary>
        /// Applies only the inverter-level conditions of IsGreenIV and does not check the
        /// individual trackers.
        /// </summary>
        public virtual bool IsWrGreen(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
		{
			var vg =  RelMaxLeistungsGrenzeGueltig && RelMinLeistungsGrenzeGueltig
											 && RelMaxStromGueltig(model,pruefstellenResultsDTO) && !MaxDcLeistungsGrenzeVerletzt;
			return vg;
        }

		/// <summary>
		/// Considers only the short-circuit limits, both for the whole inverter and for each
		/// tracker.
		/// </summary>
		public virtual bool IsWrOrange(ProjectModel model,Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
		{
			return !AbsMaxKurzschlussStromVerletzt(model, pruefstellenResultsDTO)
				&& !AbsMaxKurzschlussStromInMppTrackerVerletzt(model, pruefstellenResultsDTO);
		}

		public virtual bool IsGreenIV(ProjectModel model,Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
		{
			bool flag = RelMaxLeistungsGrenzeGueltig && RelMinLeistungsGrenzeGueltig 
												&& RelMaxStromGueltig(model,pruefstellenResultsDTO) 
												&& !MaxDcLeistungsGrenzeVerletzt;
			// The early return avoids building any tracker validations when the inverter-level
			// conditions already fail.
			if (!flag)
			{
				return false;
			}
			for (int i = 0; i < WrModel.Data.ListOfMppTrackers.Count; i++)
			{
				// Trackers whose strings are free are skipped. If every tracker is free, the
				// result equals the inverter-level conditions alone.
				if (!WrModel.Data.ListOfMppTrackers[i].Data.Strings.IsFree)
				{
					flag = flag && MppValidListe(model,pruefstellenResultsDTO)[i].IsGreenIV();
				}
			}
			return flag;
		}

        public virtual bool IsYellowIV(ProjectModel model,Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
        {
            var zzzz = !AbsMaxLeistungsGrenzeVerletzt && !AbsMinLeistungsGrenzeVerletzt
                       && !AbsMaxStromVerletzt(model,pruefstellenResultsDTO)
                       && !AbsMaxKurzschlussStromVerletzt(model, pruefstellenResultsDTO);
            // As in IsGreenIV, a failed inverter-level check returns at once, and trackers with
            // free strings are skipped in the loop.
            if (!zzzz)
			{
				return false;
			}
			for (int i = 0; i < WrModel.Data.ListOfMppTrackers.Count; i++)
			{
				if (!WrModel.Data.ListOfMppTrackers[i].Data.Strings.IsFree)
				{
					zzzz = zzzz && MppValidListe(model,pruefstellenResultsDTO)[i].IsYellowIV();
				}
			}
			return zzzz;
        }

		/// <summary>
		/// Messages are added in a fixed order: short-circuit (Critical), current, power, DC power,
		/// then minimum power. Each message formats the limit and the actual value rounded to 2
		/// decimals and carries the given identifier.
		/// </summary>
		public List<InverterError> ErrorStrings(ProjectModel model,Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO, string bezeichner)
		{
			List<InverterError> list = new List<InverterError>();
			if (AbsMaxKurzschlussStromVerletzt(model,pruefstellenResultsDTO))
			{
				InverterError item = new InverterError(bezeichner)
				{
					ErrorType = ErrorType.Critical,
					Text = string.Format(Resources.RS_MaxKurzschlussStromUeberschritten, Grenze.AbsMaxKurzschlussStromWR.Round(2), StromWr(model, pruefstellenResultsDTO).Round(2))
				};
				list.Add(item);
			}
			if (AbsMaxStromVerletzt(model,pruefstellenResultsDTO))
			{
				InverterError item2 = new InverterError(bezeichner)
				{
					ErrorType = ErrorType.Error,
					Text = string.Format(Resources.RS_MaxStromUeberschritten, Grenze.AbsMaxStromWR.Round(2), StromWr(model, pruefstellenResultsDTO).Round(2))
				};
				list.Add(item2);
			}
			if (AbsMaxLeistungsGrenzeVerletzt)
			{
				InverterError item3 = new InverterError(bezeichner)
				{
					ErrorType = ErrorType.Error,
					Text = string.Format(Resources.RS_MaxLeistungWRUeberschritten, Grenze.AbsMaxLeistung.Round(2), GeneratorleistungWr.Round(2))
				};
				list.Add(item3);				
			}
			if (MaxDcLeistungsGrenzeVerletzt)
			{
				// Reuses the maximum-power text with the database DC limit converted to kW, then
				// appends a period and the hint to check the manufacturer's specifications.
				InverterError item3 = new InverterError(bezeichner)
				{
					ErrorType = ErrorType.Error,
					Text = string.Format(Resources.RS_MaxLeistungWRUeberschritten, (Grenze.GetWRGrenzenDTO.MaxDCPower / 1000d).Round(2), 
					GeneratorleistungWr.Round(2)) + "." + Resources.RS_BittePruefenSieDieHerstellerVorgaben
				};
				list.Add(item3);
			}
			if (AbsMinLeistungsGrenzeVerletzt)
			{
				InverterError item4 = new InverterError(bezeichner)
				{
					ErrorType = ErrorType.Error,
					Text = string.Format(Resources.RS_MinLeistungWRunterschritten, Grenze.AbsMinLeistung.Round(2), GeneratorleistungWr.Round(2))
				};
				list.Add(item4);
			}
			return list;
		}
        #endregion
        #endregion

        #region fields
        /// <summary>
        /// Supplies the generator power for all power checks and is passed to every tracker
        /// validation.
        /// </summary>
        private readonly ModuleAreaList _areaList;

        private readonly WrModel _wrModel;

        /// <summary>
        /// This is the only mutable field, and it is replaced through the Grenze setter.
        /// </summary>
        private WrGrenzen _grenze;

        #endregion
    }

}
