/*
 * Describes a PV module as a data object. It holds cell and bypass-diode layout, reference
 * electrical values, a second set of values (G2, Umpp2, Impp2, Uoc2, Isc2), voltage, current and
 * output power coefficients, IAM, bifaciality and physical dimensions. Each property reads or
 * writes its own field without checks or derived values. An optional power optimizer is linked in
 * two separate ways, by the PowerOptimizerId/PowerOptimizerVersion pair and by the PowerOptimizer
 * object, and setting one never updates the other. The constructor tags the entry as a PV module
 * for both database and product type.
 */
using System;

namespace BravoMex.PV.Models
{
	/// <summary>
	/// Derives from ProductsBase, not from ProductsBaseWithEtaCurve as ProductsPVInverter does.
	/// </summary>
	public class ProductsPVModule : ProductsBase
	{
		private Enums.CellType cellType;

		private int cellCount;

		private int diodeCount;

		private double lossVoltagePerBypassDiode;

		/// <summary>
		/// The layout flags are stored independently. Nothing here adjusts cellCount or diodeCount
		/// when isHalfCellModule changes.
		/// </summary>
		private bool isHalfCellModule;

		private bool standardCellConnection;

		private bool onlyTransformerInverter;

		/// <summary>
		/// Nullable so a module without an optimizer stores null. This value and
		/// powerOptimizerVersion must be kept in step with powerOptimizer by whoever assigns them.
		/// </summary>
		private Guid? powerOptimizerId;

		private int? powerOptimizerVersion;

		/// <summary>
		/// Object counterpart of powerOptimizerId. It can be null while the id is set, or the other
		/// way round, since neither setter touches the other.
		/// </summary>
		private ProductsPowerOptimizer powerOptimizer;

		private double specifiedOutputPower;

		private double mppVoltage;

		private double mppCurrent;

		private double openCircuitVoltage;

		private double shortCircuitCurrent;

		private double increaseU0;

		/// <summary>
		/// Stored next to the second value set. No code here reads the flag, so whether G2 through
		/// Isc2 are used is decided by callers.
		/// </summary>
		private bool standardPartLoadOperation;

		private double g2;

		private double umpp2;

		private double impp2;

		private double uoc2;

		private double isc2;

		private double voltageCoefficient;

		private double currentCoefficient;

		private double outputpowerCoefficient;

		private double iam;

		private double maxSysVoltage;

		/// <summary>
		/// Nullable, so a missing factor (null) stays distinct from an explicit 0.
		/// </summary>
		private double? bifacialityFactor;

		/// <summary>
		/// Dimensions and weight are stored as supplied, with no unit conversion or positivity
		/// check.
		/// </summary>
		private double width;

		private double height;

		private double depthOfPanel;

		private double widthOfFrame;

		private double weight;

		public Enums.CellType CellType
		{
			get
			{
				return cellType;
			}
			set
			{
				cellType = value;
			}
		}

		public int CellCount
		{
			get
			{
				return cellCount;
			}
			set
			{
				cellCount = value;
			}
		}

		public int DiodeCount
		{
			get
			{
				return diodeCount;
			}
			set
			{
				diodeCount = value;
			}
		}

		public double LossVoltagePerBypassDiode
		{
			get
			{
				return lossVoltagePerBypassDiode;
			}
			set
			{
				lossVoltagePerBypassDiode = value;
			}
		}

		public bool IsHalfCellModule
		{
			get
			{
				return isHalfCellModule;
			}
			set
			{
				isHalfCellModule = value;
			}
		}

		public bool StandardCellConnection
		{
			get
			{
				return standardCellConnection;
			}
			set
			{
				standardCellConnection = value;
			}
		}

		public bool OnlyTransformerInverter
		{
			get
			{
				return onlyTransformerInverter;
			}
			set
			{
				onlyTransformerInverter = value;
			}
		}

		public Guid? PowerOptimizerId
		{
			get
			{
				return powerOptimizerId;
			}
			set
			{
				powerOptimizerId = value;
			}
		}

		public int? PowerOptimizerVersion
		{
			get
			{
				return powerOptimizerVersion;
			}
			set
			{
				powerOptimizerVersion = value;
			}
		}

		/// <summary>
		/// Virtual, so a subclass may override the getter and setter. Reads through the property
		/// may therefore not come straight from powerOptimizer.
		/// </summary>
		public virtual ProductsPowerOptimizer PowerOptimizer
		{
			get
			{
				return powerOptimizer;
			}
			set
			{
				powerOptimizer = value;
			}
		}

		public double SpecifiedOutputPower
		{
			get
			{
				return specifiedOutputPower;
			}
			set
			{
				specifiedOutputPower = value;
			}
		}

		public double MPP_Voltage
		{
			get
			{
				return mppVoltage;
			}
			set
			{
				mppVoltage = value;
			}
		}

		public double MPP_Current
		{
			get
			{
				return mppCurrent;
			}
			set
			{
				mppCurrent = value;
			}
		}

		public double OpenCircuitVoltage
		{
			get
			{
				return openCircuitVoltage;
			}
			set
			{
				openCircuitVoltage = value;
			}
		}

		public double ShortCircuitCurrent
		{
			get
			{
				return shortCircuitCurrent;
			}
			set
			{
				shortCircuitCurrent = value;
			}
		}

		public double IncreaseU0
		{
			get
			{
				return increaseU0;
			}
			set
			{
				increaseU0 = value;
			}
		}

		public bool StandardPartLoadOperation
		{
			get
			{
				return standardPartLoadOperation;
			}
			set
			{
				standardPartLoadOperation = value;
			}
		}

		public double G2
		{
			get
			{
				return g2;
			}
			set
			{
				g2 = value;
			}
		}

		public double Umpp2
		{
			get
			{
				return umpp2;
			}
			set
			{
				umpp2 = value;
			}
		}

		public double Impp2
		{
			get
			{
				return impp2;
			}
			set
			{
				impp2 = value;
			}
		}

		public double Uoc2
		{
			get
			{
				return uoc2;
			}
			set
			{
				uoc2 = value;
			}
		}

		public double Isc2
		{
			get
			{
				return isc2;
			}
			set
			{
				isc2 = value;
			}
		}

		public double VoltageCoefficient
		{
			get
			{
				return voltageCoefficient;
			}
			set
			{
				voltageCoefficient = value;
			}
		}

		public double CurrentCoefficient
		{
			get
			{
				return currentCoefficient;
			}
			set
			{
				currentCoefficient = value;
			}
		}

		public double OutputpowerCoefficient
		{
			get
			{
				return outputpowerCoefficient;
			}
			set
			{
				outputpowerCoefficient = value;
			}
		}

		public double IAM
		{
			get
			{
				return iam;
			}
			set
			{
				iam = value;
			}
		}

		public double MaxSysVoltage
		{
			get
			{
				return maxSysVoltage;
			}
			set
			{
				maxSysVoltage = value;
			}
		}

		public double? BifacialityFactor
		{
			get
			{
				return bifacialityFactor;
			}
			set
			{
				bifacialityFactor = value;
			}
		}

		public double Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}

		public double Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}

		public double DepthOfPanel
		{
			get
			{
				return depthOfPanel;
			}
			set
			{
				depthOfPanel = value;
			}
		}

		public double WidthOfFrame
		{
			get
			{
				return widthOfFrame;
			}
			set
			{
				widthOfFrame = value;
			}
		}

		public double Weight
		{
			get
			{
				return weight;
			}
			set
			{
				weight = value;
			}
		}

		/// <summary>
		/// Uses PvModule for the database entry type and PvModules for the product type. All fields
		/// start at their defaults until set.
		/// </summary>
		public ProductsPVModule()
			: base(Enums.DbEntryType.PvModule, Enums.ProductType.PvModules)
		{
		}
	}
}
