/*
 * Creates legend entries through one shared instance that is created on first use. An entry can be
 * built from a plan element type or from an existing SVG plan element. Each call returns a new
 * SvgLegendEntry as its ISvgLegendEntry interface.
 */
using System.Diagnostics.CodeAnalysis;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    [SuppressMessage("ReSharper", "UseObjectOrCollectionInitializer")]
    internal class SvgLegendEntryFactory
    {
        #region private fields

        private static SvgLegendEntryFactory m_instance;

        #endregion

        #region public properties

        public static SvgLegendEntryFactory Instance
        {
            get
            {
                // The first read creates the factory, and every later read returns that same
                // object.
                if (m_instance == null)
                {
                    m_instance = new SvgLegendEntryFactory();
                }

                return m_instance;
            }
        }

        #endregion

        #region ctor & dtor

        /// <summary>
        /// Private, so Instance is the only way to obtain the factory.
        /// </summary>
        private SvgLegendEntryFactory()
        {
        }

        #endregion

        #region public members

        public ISvgLegendEntry CreateEntry(PlanElementType planElementType)
        {
            return new SvgLegendEntry(planElementType);
        }

        public ISvgLegendEntry CreateEntry(ISvgPlanElement svgPlanElement)
        {
            return new SvgLegendEntry(svgPlanElement);
        }

        #endregion
    }
}
