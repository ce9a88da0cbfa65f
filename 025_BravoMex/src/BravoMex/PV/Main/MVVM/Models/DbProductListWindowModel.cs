namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents the model for the database product list window.
    /// </summary>
    public class DbProductListWindowModel
    {
        private BravoMex.PV.Models.Enums.ProductType _selectedProductType;
        private BravoMex.PV.Models.ProductsBase _selectedProduct;
        private BravoMex.PV.Models.ModuleAreaList _moduleAreaList;
        private DbProductListAccessMode _accessMode;
        private double _batteryVoltageMin;
        private double _batteryVoltageMax;
        private bool _restrictToZalbeRa;

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified product type.
        /// </summary>
        /// <param name="productType">The product type.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.Enums.ProductType productType)
            : this(productType, null, DbProductListAccessMode.Normal, null, double.NaN, double.NaN, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified product type and access mode.
        /// </summary>
        /// <param name="productType">The product type.</param>
        /// <param name="accessMode">The access mode.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.Enums.ProductType productType, DbProductListAccessMode accessMode)
            : this(productType, null, accessMode, null, double.NaN, double.NaN, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified product type and selected product.
        /// </summary>
        /// <param name="productType">The product type.</param>
        /// <param name="selectedProduct">The selected product.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.Enums.ProductType productType, BravoMex.PV.Models.ProductsBase selectedProduct)
            : this(productType, selectedProduct, DbProductListAccessMode.SelectSingleProduct, null, double.NaN, double.NaN, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified module area list and restriction to ZalbeRa.
        /// </summary>
        /// <param name="moduleAreaList">The module area list.</param>
        /// <param name="restrictToZalbeRa">The restriction to ZalbeRa.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.ModuleAreaList moduleAreaList, bool restrictToZalbeRa)
            : this(BravoMex.PV.Models.Enums.ProductType.Inverter, null, DbProductListAccessMode.InverterSelectionMultipleProducts, moduleAreaList, double.NaN, double.NaN, restrictToZalbeRa)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified module area list, restriction to ZalbeRa, and power optimizers fake boolean.
        /// </summary>
        /// <param name="moduleAreaList">The module area list.</param>
        /// <param name="restrictToZalbeRa">The restriction to ZalbeRa.</param>
        /// <param name="showPowerOptimizersFakeBoolean">The power optimizers fake boolean.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.ModuleAreaList moduleAreaList, bool restrictToZalbeRa, bool showPowerOptimizersFakeBoolean)
            : this(BravoMex.PV.Models.Enums.ProductType.PowerOptimizer, null, DbProductListAccessMode.PowerOptimizerSelectionMultipleProducts, moduleAreaList, double.NaN, double.NaN, restrictToZalbeRa)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified battery voltage minimum and maximum.
        /// </summary>
        /// <param name="batteryVoltageMin">The battery voltage minimum.</param>
        /// <param name="batteryVoltageMax">The battery voltage maximum.</param>
        public DbProductListWindowModel(double batteryVoltageMin, double batteryVoltageMax)
            : this(BravoMex.PV.Models.Enums.ProductType.Batteries, null, DbProductListAccessMode.BatterySelectionMultipleProducts, null, batteryVoltageMin, batteryVoltageMax, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified selected product, battery voltage minimum and maximum, and access mode.
        /// </summary>
        /// <param name="selectedProduct">The selected product.</param>
        /// <param name="batteryVoltageMin">The battery voltage minimum.</param>
        /// <param name="batteryVoltageMax">The battery voltage maximum.</param>
        /// <param name="accessMode">The access mode.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.ProductsBase selectedProduct, double batteryVoltageMin, double batteryVoltageMax, DbProductListAccessMode accessMode)
            : this(BravoMex.PV.Models.Enums.ProductType.Batteries, selectedProduct, accessMode, null, batteryVoltageMin, batteryVoltageMax, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified selected product, module area list, and whether it is polystring.
        /// </summary>
        /// <param name="selectedProduct">The selected product.</param>
        /// <param name="moduleAreaList">The module area list.</param>
        /// <param name="isPolystring">Indicates whether it is polystring.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.ProductsBase selectedProduct, BravoMex.PV.Models.ModuleAreaList moduleAreaList, bool isPolystring)
            : this(BravoMex.PV.Models.Enums.ProductType.Inverter, selectedProduct, DbProductListAccessMode.SelectSingleProduct, moduleAreaList, double.NaN, double.NaN, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DbProductListWindowModel"/> class with the specified product type, selected product, access mode, module area list, battery voltage minimum, battery voltage maximum, and restriction to ZalbeRa.
        /// </summary>
        /// <param name="productType">The product type.</param>
        /// <param name="selectedProduct">The selected product.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="moduleAreaList">The module area list.</param>
        /// <param name="batteryVoltageMin">The battery voltage minimum.</param>
        /// <param name="batteryVoltageMax">The battery voltage maximum.</param>
        /// <param name="restrictToZalbeRa">The restriction to ZalbeRa.</param>
        public DbProductListWindowModel(BravoMex.PV.Models.Enums.ProductType productType, BravoMex.PV.Models.ProductsBase selectedProduct, DbProductListAccessMode accessMode, BravoMex.PV.Models.ModuleAreaList moduleAreaList, double batteryVoltageMin, double batteryVoltageMax, bool restrictToZalbeRa = false)
        {
            // All overloads chain to this constructor, so every field is assigned here no matter
            // which overload was used.
            SelectedProductType = productType;
            SelectedProduct = selectedProduct;
            AccessMode = accessMode;
            ModuleAreas = moduleAreaList;
            // The overloads pass double.NaN when no battery voltage bound applies; because NaN
            // compares false with every number, a consumer has to test with double.IsNaN rather
            // than a range comparison.
            BatteryVoltageMin = batteryVoltageMin;
            BatteryVoltageMax = batteryVoltageMax;
            // The optional parameter defaults to false, so this constructor can be called with six
            // arguments.
            RestrictToZalbeRa = restrictToZalbeRa;
        }

        /// <summary>
        /// Gets or sets the selected product type.
        /// </summary>
        public BravoMex.PV.Models.Enums.ProductType SelectedProductType
        {
            get
            {
                return _selectedProductType;
            }
            set
            {
                _selectedProductType = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected product.
        /// </summary>
        public BravoMex.PV.Models.ProductsBase SelectedProduct
        {
            get
            {
                return _selectedProduct;
            }
            set
            {
                _selectedProduct = value;
            }
        }

        /// <summary>
        /// Gets or sets the module area list.
        /// </summary>
        public BravoMex.PV.Models.ModuleAreaList ModuleAreas
        {
            get
            {
                return _moduleAreaList;
            }
            set
            {
                _moduleAreaList = value;
            }
        }

        /// <summary>
        /// Gets or sets the access mode.
        /// </summary>
        public DbProductListAccessMode AccessMode
        {
            get
            {
                return _accessMode;
            }
            set
            {
                _accessMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum battery voltage.
        /// </summary>
        public double BatteryVoltageMin
        {
            get
            {
                return _batteryVoltageMin;
            }
            set
            {
                _batteryVoltageMin = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum battery voltage.
        /// </summary>
        public double BatteryVoltageMax
        {
            get
            {
                return _batteryVoltageMax;
            }
            set
            {
                _batteryVoltageMax = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to restrict to ZalbeRa.
        /// </summary>
        public bool RestrictToZalbeRa
        {
            get
            {
                return _restrictToZalbeRa;
            }
            set
            {
                _restrictToZalbeRa = value;
            }
        }
    }
}
