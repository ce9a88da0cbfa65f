/*
 * Holds a balance as an array of numbers together with its unit. A new instance starts in kWh with
 * an empty array, so Value is non-null until someone assigns null.
 */
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Objekt welches ein Bilanz in Jahres-, Monats-, Tagesform enthält.
    /// </summary>
    public class BilanzItem
    {
        public BilanzItem()
        {
            Unit = BilanzUnit.kWh;
            Value = new double[0];
        }

        private double[] m_arValue;
        public double[] Value
        {
            get { return m_arValue; }
            set { m_arValue = value;  }
        }

        private BilanzUnit m_unit;
        public BilanzUnit Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }
    }
}
