using System.Globalization;
using System.Linq;

namespace QuareTix.PV.Main.Cable
{
    /// <summary>
    /// The standard cable cross-sections offered for selection (mm², rising), and their text as
    /// the GUI shows it.
    /// </summary>
    public class CableUnitController
    {
        private static readonly double[] Querschnitte =
        {
            1.5, 2.5, 4, 6, 10, 16, 25, 35, 50, 70, 95, 120, 150, 185, 240, 300, 400, 500, 630
        };

        /// <summary>
        /// One entry per standard cross-section, in the order of GetMillimeterValueFromList.
        /// </summary>
        public object[] QuerschnitteGui()
        {
            return Querschnitte.Select(q => (object)GetGuiCrossSection(q)).ToArray();
        }

        public double GetMillimeterValueFromList(int index)
        {
            return Querschnitte[index];
        }

        public string GetGuiCrossSection(double crossSectionInMillimeter)
        {
            return crossSectionInMillimeter.ToString("0.##", CultureInfo.CurrentCulture) + " mm²";
        }
    }
}
