/*
 * Holds the data for one pie chart: a header name and a dictionary that maps each label to its
 * double value. The constructor creates an empty dictionary, so Items is not null until a caller
 * replaces it.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    internal class ListItemsForPieChart
    {
        private string m_headerName;

        private Dictionary<string, double> m_items;

        public ListItemsForPieChart()
        {
            Items = new Dictionary<string, double>();
        }

        public string HeaderName
        {
            get { return m_headerName; }
            set { m_headerName = value; }
        }

        public Dictionary<string, double> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }
    }
}
