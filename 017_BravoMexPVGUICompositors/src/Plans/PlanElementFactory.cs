/*
 * Creates the plan's model objects (module areas, cables, battery systems, inverters, the circuit
 * diagram and the legend) and hands each one back as its interface. All access goes through one
 * shared instance that is created on first use. Each Create method only forwards its arguments to
 * the matching constructor. Apart from that instance, nothing is kept between calls, and every
 * call returns a new object.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    [SuppressMessage("ReSharper", "UseObjectOrCollectionInitializer")]
    internal class PlanElementFactory
    {
        #region private fields

        /// <summary>
        /// Backing field for Instance. It stays null until Instance is first read.
        /// </summary>
        private static PlanElementFactory m_instance;

        #endregion

        #region public properties

        public static PlanElementFactory Instance
        {
            // The null-coalescing assignment creates the factory on the first read and returns
            // that same object on every later read.
            get { return m_instance ?? (m_instance = new PlanElementFactory()); }
        }

        #endregion

        #region ctor & dtor

        /// <summary>
        /// Private, so Instance is the only way to obtain the factory.
        /// </summary>
        private PlanElementFactory()
        {
        }

        #endregion

        #region public members

        public IModuleArea CreateModuleArea(string name, int amountStrings, int amountModules, System.Guid connectedPvModuleGuid, int connectedPvModuleVersion)
        {
            return new ModuleArea(name, amountStrings, amountModules, connectedPvModuleGuid, connectedPvModuleVersion);
        }

        /// <summary>
        /// Overload for areas with power optimizers. The two extra counts go to the constructor
        /// along with the optimizer's product id and version.
        /// </summary>
        public IModuleArea CreateModuleArea(string name, int amountStrings, int amountModules, int powerOptimizerModulesParallel, int powerOptimizerModulesRow, System.Guid connectedPowerOptimizerGuid, int connectedPowerOptimizerVersion, System.Guid connectedPvModuleGuid, int connectedPvModuleVersion)
        {
            // The argument order differs from this method's parameters: the PV module id and
            // version are passed before the power optimizer id and version. Keep this order in
            // step with the ModuleArea constructor when changing either one.
            return new ModuleArea(name, amountStrings, amountModules, powerOptimizerModulesParallel, powerOptimizerModulesRow, connectedPvModuleGuid, connectedPvModuleVersion, connectedPowerOptimizerGuid, connectedPowerOptimizerVersion);
        }

        public IModuleAreas CreateModuleAreas()
        {
            return new ModuleAreas();
        }

        public IStringCable CreateStringCable()
        {
            return new StringCable();
        }

        /// <summary>
        /// Takes the cable's product id, whereas CreateStringCable and CreateAcCable take no
        /// arguments.
        /// </summary>
        public IDcCable CreateDcCable(System.Guid dcCableGuid)
        {
            return new DcCable(dcCableGuid);
        }

        public IBatterySystem CreateBatterySystem(BatterySystemsType batterySystemsType, int amountSystems, System.Guid batterySystemGuid, int batterSystemVersion)
        {
            return new BatterySystem(batterySystemsType, amountSystems, batterySystemGuid, batterSystemVersion);
        }

        public IBatterySystems CreateBatterySystems()
        {
            return new BatterySystems();
        }

        public IInverter CreateInverter(int amountInverter, int amountMppTracker, bool mppTrackerLeft, bool leftIsDc, bool rightIsDc, int amountAcPhasesInverter, System.Guid inverterProductGuid, int inverterProductVersion, System.Guid inverterConfigurationGuid)
        {
            return new Inverter(amountInverter, amountMppTracker, mppTrackerLeft, leftIsDc, rightIsDc, amountAcPhasesInverter, inverterProductGuid, inverterProductVersion, inverterConfigurationGuid);
        }

        public ICircuitDiagram CreateCircuitDiagram(SizeF pageSize)
        {
            return new CircuitDiagram(pageSize);
        }

        public IAcCable CreateAcCable()
        {
            return new AcCable();
        }

        /// <summary>
        /// The drawing area, position, header and rescale flag are passed unchanged to PlanLegend.
        /// </summary>
        public IPlanLegend CreatePlanLegend(RectangleF possibleDrawingArea, PlanLegendPosition legendPosition, string legendHeader, bool rescaleLegend)
        {
            return new PlanLegend(possibleDrawingArea, legendPosition, legendHeader, rescaleLegend);
        }

        #endregion
    }
}
