/*
 * A single shared factory, created on first access to Instance, that builds element lines: plain
 * lines with or without separation, and an inverter line whose flag is always false.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class SvgElementLineFactory
    {
        public static SvgElementLineFactory Instance
        {
            get
            {
                // Creates the instance on first use and returns that same one afterwards; the
                // private constructor stops other code from making more.
                if (_Instance == null)
                    _Instance = new SvgElementLineFactory();

                return _Instance;
            }
        }
        private static SvgElementLineFactory _Instance;

        private SvgElementLineFactory() { }

        public ISvgElementLine CreateLineInverter(ISvgPlanElement inverter)
        {
            return new SvgElementLineInverter(false, inverter);
        }

        public ISvgElementLine CreateLineSeparated()
        {
            return new SvgElementLine(true);
        }

        public ISvgElementLine CreateLineNotSeparated()
        {
            return new SvgElementLine(false);
        }
    }
}
