/*
 * Copies one data row into a PV module object. The shared product fields are filled first by the
 * base reader passed to the constructor. Then each module column is looked up by name and read
 * with the getter for its type. Only four columns are checked for null, so the rest must hold
 * values for the row to map.
 */
using System;
using System.Data;
using BravoMex.PV.Models;

namespace ProductDataMapping
{
	internal class PvModuleMapper
	{
		public PvModuleMapper(ProductReaders.ProductBaseReader reader)
		{
			this.productBaseReader = reader;
		}

		/// <summary>
		/// The caller supplies both the module and a record already on a row, and the module is
		/// changed in place. A missing column makes GetOrdinal throw, which leaves the module
		/// partly filled.
		/// </summary>
		public void MapRecord(ProductsPVModule module, IDataRecord record)
		{
			this.productBaseReader.ReadProductBase(module, record);
			module.CellType = (BravoMex.PV.Models.Enums.CellType)record.GetInt32(record.GetOrdinal("CellType"));
			// A null flag is read as false, so a row with no value here acts like one that stores
			// false.
			module.OnlyTransformerInverter = (!record.IsDBNull(record.GetOrdinal("OnlyTransformerInverter")) && record.GetBoolean(record.GetOrdinal("OnlyTransformerInverter")));
			module.CellCount = record.GetInt32(record.GetOrdinal("CellCount"));
			module.DiodeCount = record.GetInt32(record.GetOrdinal("DiodeCount"));
			module.LossVoltagePerBypassDiode = record.GetDouble(record.GetOrdinal("LossVoltagePerBypassDiode"));
			module.IsHalfCellModule = record.GetBoolean(record.GetOrdinal("IsHalfCellModule"));
			// A null column stays null instead of becoming an empty Guid, so a row with no
			// optimizer reference can be told apart from one that has a value.
			module.PowerOptimizerId = ((!record.IsDBNull(record.GetOrdinal("PowerOptimizerId"))) ? new Guid?(record.GetGuid(record.GetOrdinal("PowerOptimizerId"))) : null);
			module.PowerOptimizerVersion = ((!record.IsDBNull(record.GetOrdinal("PowerOptimizerVersion"))) ? new int?(record.GetInt32(record.GetOrdinal("PowerOptimizerVersion"))) : null);
			module.StandardCellConnection = record.GetBoolean(record.GetOrdinal("StandardCellConnection"));
			module.Width = record.GetDouble(record.GetOrdinal("Width"));
			module.Height = record.GetDouble(record.GetOrdinal("Height"));
			module.DepthOfPanel = record.GetDouble(record.GetOrdinal("DepthOfPanel"));
			module.WidthOfFrame = record.GetDouble(record.GetOrdinal("WidthOfFrame"));
			module.Weight = record.GetDouble(record.GetOrdinal("Weight"));
			module.SpecifiedOutputPower = record.GetDouble(record.GetOrdinal("SpecifiedOutputPower"));
			module.MPP_Voltage = record.GetDouble(record.GetOrdinal("MPP_Voltage"));
			module.MPP_Current = record.GetDouble(record.GetOrdinal("MPP_Current"));
			module.OpenCircuitVoltage = record.GetDouble(record.GetOrdinal("OpenCircuitVoltage"));
			module.ShortCircuitCurrent = record.GetDouble(record.GetOrdinal("ShortCircuitCurrent"));
			module.IncreaseU0 = record.GetDouble(record.GetOrdinal("IncreaseU0"));
			module.StandardPartLoadOperation = record.GetBoolean(record.GetOrdinal("StandardPartLoadOperation"));
			module.G2 = record.GetDouble(record.GetOrdinal("G2"));
			module.Umpp2 = record.GetDouble(record.GetOrdinal("Umpp2"));
			module.Impp2 = record.GetDouble(record.GetOrdinal("Impp2"));
			module.Uoc2 = record.GetDouble(record.GetOrdinal("Uoc2"));
			module.Isc2 = record.GetDouble(record.GetOrdinal("Isc2"));
			module.VoltageCoefficient = record.GetDouble(record.GetOrdinal("VoltageCoefficient"));
			module.CurrentCoefficient = record.GetDouble(record.GetOrdinal("CurrentCoefficient"));
			module.OutputpowerCoefficient = record.GetDouble(record.GetOrdinal("OutputpowerCoefficient"));
			module.IAM = record.GetDouble(record.GetOrdinal("IAM"));
			module.MaxSysVoltage = record.GetDouble(record.GetOrdinal("MaxSysVoltage"));
			// This is the only numeric measurement allowed to be absent, and every other double
			// above is read without a null check.
			module.BifacialityFactor = ((!record.IsDBNull(record.GetOrdinal("BifacialityFactor"))) ? new double?(record.GetDouble(record.GetOrdinal("BifacialityFactor"))) : null);
		}

		/// <summary>
		/// Reader for the shared product columns, set once in the constructor and reused for every
		/// record.
		/// </summary>
		private readonly ProductReaders.ProductBaseReader productBaseReader;
	}
}
