/*
 * Computes off-grid cost figures from a project's economy data and simulation results: total cost
 * over the evaluation period, yearly backup-generator fuel cost, discounted cost per unit of
 * load-shedding consumption, and lifetime component counts per product type. Nothing is cached, so
 * every getter reflects the models' current state. Gesamtkosten and SpezKosten turn any exception
 * into 0.
 */
using System;
using System.Linq;
using QuareTix.Common;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Calculation.Economy;
using ProjectModel = BravoMex.PV.Models.ProjectModel;

public class EconomyOffgridHelper
{
	private EconomyModel _economyModel;

	private ProjectModel _projectModel;

	public EconomyModel EconomyModel
	{
		get
		{
			return _economyModel;
		}
		set
		{
			_economyModel = value;
		}
	}

	/// <summary>
	/// The economy model is taken from the project once; replacing EconomyModel later redirects the
	/// cost getters, while simulation results are still read through the project.
	/// </summary>
	public EconomyOffgridHelper(ProjectModel model)
	{
		_projectModel = model;
		EconomyModel = model.EconomyModel;
	}

	public double Gesamtkosten
	{
		get
		{
			try
			{
				return EconomyModel.Data.OffgridKomponente.Sum((OffgridComponentModel o) => o.KostenLebensdauer(EconomyModel.Data.Betrachtungszeitraum)) + EconomyModel.Data.OffgridArbeitskosten + EconomyModel.Data.SonstigeKosten.Data.Summe + EconomyModel.Data.OffgridKabelkosten;
			}
			catch (Exception)
			{
				return 0.0;
			}
		}
	}

	/// <summary>
	/// Fuel consumption times fuel price per unit, rounded to two decimals: 1000 units at 1.5 give
	/// 1500.00.
	/// </summary>
	public double JahresBrennstoffkosten => (_projectModel.ResultModel.SimulationResultsModel.Data.ResultsOffGrid.BackupGeneratorFuelConsumption.ValueInCurrentUnitAsDouble(2) * EconomyModel.Data.OffgridBrennstoffKosten).Round(2);

	public double SpezKosten
	{
		get
		{
			try
			{
				double betrachtungszeitraum = EconomyModel.Data.Betrachtungszeitraum;
				double num = EconomyModel.Data.OffgridArbeitskosten + EconomyModel.Data.SonstigeKosten.Data.Summe + EconomyModel.Data.OffgridKabelkosten;
				// The double period is compared with an int counter, so a period of 20 runs years
				// 0 to 19 and 20.5 runs 0 to 20.
				for (int i = 0; i < betrachtungszeitraum; i++)
				{
					double num2 = EconomyModel.Data.OffgridKomponente.Sum((OffgridComponentModel item) => item.CostsInYear(i, betrachtungszeitraum));
					// Fuel cost rises by a percentage per year: at 3, year 2 costs 1.03^2 = 1.0609
					// times year 0.
					num2 += JahresBrennstoffkosten * Math.Pow(1.0 + EconomyModel.Data.OffgridBrennstoffPreissteigerung / 100.0, i);
					// Discounts the year back to year 0 at the capital interest rate (a fraction);
					// one-off labour, cable and other costs stay undiscounted.
					num += num2 * (1.0 / Math.Pow(1.0 + EconomyModel.Data.Kapitalzins, i));
				}
				double num3 = _projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.ConsumptionLoadShedding.ValueInCurrentUnitAsDouble(0) * betrachtungszeitraum;
				return (num / num3).Round(2);
			}
			catch (Exception)
			{
				return 0.0;
			}
		}
	}

	public int Count(TypeOfProduct element)
	{
		// Sums lifetime counts over the period rather than counting matching components once.
		return EconomyModel.Data.OffgridKomponente.Where((OffgridComponentModel item) => item.Data.TypeOfProduct == element).Sum((OffgridComponentModel item) => item.AnzahlLebensdauer(EconomyModel.Data.Betrachtungszeitraum));
	}
}
