/*
 * Builds the presentation's result tables for a PV module's data sheet and for the project's
 * inverters. CreatePvModuleTable fills one table section by section, each section opened by a
 * header row and separated by empty rows. Most rows go through AddFieldRow, which takes the label
 * and unit for a key from the AlsavexProduct3Attribute on Products_PVModule, so every key passed
 * must exist in that attribute's field list. The part-load section shows either two-diode
 * parameters calculated on the spot or part-load values stored on the module. CreateInverterTables
 * nests one generated inverter table per group of identical inverters inside a container table.
 */
using QuareTix.Common;
using QuareTix.PV.Main.Results.ResultsGroup;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.GUI
{
	public partial class PresentationPresenter : IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ResultsTable CreatePvModuleTable(ProductsPVModule module)
		{
			ResultsTable resultsTable = CreateEmptyResultsTable(3);
			((DataTable)resultsTable).TableName = string.Format("{0} {1} {2}", Resources.RS_PVModul, ((DbEntryMinimal)module).Name, ((DbEntryMinimal)module).Version);
			resultsTable.AddRow(Resources.RS_Hersteller, ((DbEntryMinimal)((ProductsBase)module).Company).Name);
			// Availability is converted to a boolean and shown as a yes/no text, not as the raw
			// stored value.
			AddFieldRow(resultsTable, "RS_PVModul_Verfuegbar", Convert.ToBoolean(((ProductsBase)module).IsAvailable).ToYesNoString());
			resultsTable.AddEmptyRow();
			resultsTable.AddHeaderRow(Resources.RS_ElektrischeDaten);
			string name = CellTypeHelper.GetName(module.CellType);
			AddFieldRow(resultsTable, "RS_Zelltyp", name);
			AddFieldRow(resultsTable, "RS_OnlyInverter", Convert.ToBoolean(module.OnlyTransformerInverter).ToYesNoString());
			AddFieldRow(resultsTable, "RS_Anzahl_der_Zellen", module.CellCount);
			AddFieldRow(resultsTable, "RS_Anzahl_der_Dioden", module.DiodeCount);
			AddFieldRow(resultsTable, "RS_IsHalfCellModule", Convert.ToBoolean(module.IsHalfCellModule).ToYesNoString());
			resultsTable.AddEmptyRow();
			resultsTable.AddHeaderRow(Resources.RS_MechanischeDaten);
			// Dimensions are rounded to whole numbers, e.g. 1134.6 shows as 1135.
			AddFieldRow(resultsTable, "RS_Breite", module.Width.ToDouble().Round(0));
			AddFieldRow(resultsTable, "RS_Hoehe", module.Height.ToDouble().Round(0));
			AddFieldRow(resultsTable, "RS_Tiefe", module.DepthOfPanel.ToDouble().Round(0));
			AddFieldRow(resultsTable, "RS_Rahmenbreite", module.WidthOfFrame.ToDouble().Round(0));
			AddFieldRow(resultsTable, "RS_Gewicht", module.Weight);
			resultsTable.AddEmptyRow();
			resultsTable.AddHeaderRow(Resources.RS_Kennwerte_bei_STC);
			AddFieldRow(resultsTable, "RS_MeoVoltageKey", Convert.ToDouble(module.MPP_Voltage).Round(2));
			AddFieldRow(resultsTable, "RS_MeoCurrentKey", Convert.ToDouble(module.MPP_Current).Round(2));
			AddFieldRow(resultsTable, "RS_Nennleistung", Convert.ToDouble(module.SpecifiedOutputPower).Round(2));
			// The efficiency is scaled by 100 for display, so a calculated 0.2034 shows as 20.34.
			AddFieldRow(resultsTable, "RS_Modulwirkungsgrad", Convert.ToDouble(module.CalculateModuleEfficiency() * 100.0).Round(2));
			AddFieldRow(resultsTable, "RS_Leerlaufspannung", Convert.ToDouble(module.OpenCircuitVoltage).Round(2));
			AddFieldRow(resultsTable, "RS_Kurzschlussstrom", Convert.ToDouble(module.ShortCircuitCurrent).Round(2));
			// The fill factor has no field entry, so it gets its resource label and an empty unit
			// instead of the AddFieldRow lookup.
			resultsTable.AddRow(Resources.RS_Fuellfaktor, Convert.ToDouble(module.CalculateFillFactor()).Round(2).ToString(), "");
			AddFieldRow(resultsTable, "RS_Temperaturkoeffizient_bei_1000_W_m_", (Convert.ToDouble(module.IncreaseU0) * 100.0).Round(2));
			resultsTable.AddEmptyRow();
			// This flag controls both the header note and which part-load rows follow.
			bool isStandardPartLoad = Convert.ToBoolean(module.StandardPartLoadOperation);
			PVModuleCalculator pVModuleCalculator = new PVModuleCalculator(module);
			bool isTwoDiodeModelPossible = pVModuleCalculator.Is2DModelPossible(module.CellCount);
			resultsTable.AddHeaderRow(Resources.RS_Teillastkennwerte + (isStandardPartLoad ? "\r\n" + Resources.RS_berechnet + "\r\n" : ""));
			// With standard part load the source names the two-diode or PVSOL method, depending on
			// Is2DModelPossible; otherwise it names the manufacturer's own values.
			resultsTable.AddRow(Resources.RS_Quelle_der_Werte, isStandardPartLoad ? string.Format("\r\n{0} {1}\r\n", Resources.RS_Standard, isTwoDiodeModelPossible ? Resources.RS_Teillast_ZweiDioden : Resources.RS_Teillast_PVSOL) : Resources.RS_Hersteller_Eigene, "");
			if (isStandardPartLoad && isTwoDiodeModelPossible)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				// Each temperature coefficient is divided by its STC value and by 1000 before the
				// two-diode fit, e.g. a voltage coefficient of -130 with an open-circuit voltage
				// of 40 gives -0.00325. The dictionary filled through ref is not read here.
				PvModuleCalculationModel pvModuleCalculationModel = pVModuleCalculator.Berechne2DParameter(ref dictionary, module.VoltageCoefficient.ToDouble() / module.OpenCircuitVoltage.ToDouble() / 1000.0, module.CurrentCoefficient.ToDouble() / module.ShortCircuitCurrent.ToDouble() / 1000.0, module.CellCount.ToInt());
				AddFieldRow(resultsTable, "RS_Rs", Convert.ToDouble(pvModuleCalculationModel.Rs).ToString("0.0"));
				AddFieldRow(resultsTable, "RS_Rp_m2", Convert.ToDouble(pvModuleCalculationModel.Rp).ToString("0.0"));
				AddFieldRow(resultsTable, "RS_CS1_a", Convert.ToDouble(pvModuleCalculationModel.CS1).ToString("0.0000"));
				AddFieldRow(resultsTable, "RS_CS2_b", Convert.ToDouble(pvModuleCalculationModel.CS2).ToString("0.0"));
				AddFieldRow(resultsTable, "RS_C1", Convert.ToDouble(pvModuleCalculationModel.C1).ToString("0.0"));
				AddFieldRow(resultsTable, "RS_C2", Convert.ToDouble(pvModuleCalculationModel.C2).ToString("0.0"));
				AddFieldRow(resultsTable, "RS_Iph", Convert.ToDouble(pvModuleCalculationModel.Iph).ToString("0.0000"));
			}
			else
			{
				// The stored part-load values are shown when part load is not standard or the
				// two-diode model is not possible for the cell count.
				AddFieldRow(resultsTable, "RS_G2_n2", Convert.ToDouble(module.G2).Round(0));
				AddFieldRow(resultsTable, "RS_MPP_Ubm2", Convert.ToDouble(module.Umpp2).Round(4));
				AddFieldRow(resultsTable, "RS_MPP_Iam2", Convert.ToDouble(module.Impp2).Round(4));
				AddFieldRow(resultsTable, "RS_UocaornM", Convert.ToDouble(module.Uoc2).Round(4));
				AddFieldRow(resultsTable, "RS_IaornM", Convert.ToDouble(module.Isc2).Round(4));
			}
			resultsTable.AddEmptyRow();
			resultsTable.AddHeaderRow(Resources.RS_Weiteres);
			AddFieldRow(resultsTable, "RS_Spannungskoeffizient", Convert.ToDouble(module.VoltageCoefficient).Round(2));
			AddFieldRow(resultsTable, "RS_StromKoeffizient", Convert.ToDouble(module.CurrentCoefficient).Round(2));
			AddFieldRow(resultsTable, "RS_Leistungskoeffizient", (Convert.ToDouble(module.OutputpowerCoefficient) * 100.0).Round(2));
			AddFieldRow(resultsTable, "RS_IAM", (Convert.ToDouble(module.IAM) * 100.0).Round(0));
			double? bifacialityFactor = module.BifacialityFactor;
			// A null or non-positive bifaciality factor leaves out the row entirely; a factor of
			// 0.7 shows as 70.
			if (bifacialityFactor.HasValue && bifacialityFactor.GetValueOrDefault() > 0.0)
			{
				AddFieldRow(resultsTable, "RS_Bifacialitaetsfaktor", Convert.ToDouble(module.BifacialityFactor * 100.0).Round(2));
			}
			AddFieldRow(resultsTable, "RS_MaxSysVoltage", Convert.ToDouble(module.MaxSysVoltage).Round(1));
			return resultsTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddFieldRow(ResultsTable rt, string name, object value)
		{
			// The same key supplies both the description and the unit, and the value is shown
			// through its ToString text.
			rt.AddRow(GetFieldDescription(name), value.ToString(), GetFieldUnit(name));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetFieldDescription(string name)
		{
			// ElementAt(0) throws when no field has this name; with duplicate names the first one
			// wins. The attribute is read by reflection on every call.
			return ((AlsavexProduct3Attribute)Attribute.GetCustomAttribute(typeof(Products_PVModule), typeof(AlsavexProduct3Attribute))).GetFieldInfo().Where(field => field.FieldName == name).ElementAt(0)
				.FieldDescription;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetFieldUnit(string name)
		{
			string text = ((AlsavexProduct3Attribute)Attribute.GetCustomAttribute(typeof(Products_PVModule), typeof(AlsavexProduct3Attribute))).GetFieldInfo().Where(field => field.FieldName == name).ElementAt(0)
				.FieldUnit;
			// A unit of "-" or a missing unit is shown as an empty cell.
			if (text == "-" || text == null)
			{
				text = string.Empty;
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ResultsTable CreateInverterTables()
		{
			ResultsTable resultsTable = CreateEmptyResultsTable(0);
			// SameInverters groups inverters by GUID and index; only the first member of each
			// group supplies the inverter, so each group yields exactly one nested table.
			IEnumerator<IGrouping<(Guid GUID, int Index), WrModel>> enumerator = _projectModel.AllInverterModel.SameInverters.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					InverterWrapper inverter = enumerator.Current.ElementAt(0).Data.Inverter;
					resultsTable.Tables.Add(GenerateInverterTable(inverter));
				}
			}
			finally
			{
				((IDisposable)enumerator)?.Dispose();
			}
			return resultsTable;
		}
	}
}
