/*
 * Orders UltraGridCell objects only by whether their ToolTipText is null or empty: cells without
 * tooltip text sort before cells with it, and two cells in the same group compare equal.
 */
using Infragistics.Win.UltraWinGrid;
using System.Collections;

namespace BravoMex.PV.Desktop.WinForms.Base
{
    public class MySortComparer : IComparer
    {
        #region IComparer Members

        int IComparer.Compare(object x, object y)
        {
            UltraGridCell xc = (UltraGridCell)x;
            UltraGridCell yc = (UltraGridCell)y;

            int inames = string.IsNullOrEmpty(xc.ToolTipText) ? 1 : 2;
            int inamesy = string.IsNullOrEmpty(yc.ToolTipText) ? 1 : 2;
            return inames - inamesy;
        }

        #endregion IComparer Members
    }
}
