/*
 * Restores a panel's scroll position after its scroll ranges change. A caller stores target
 * offsets with SetPositionUpdate, then calls UpdatePositionIfApplicable, which rereads the current
 * values and maximums, limits the stored offsets to those maximums and writes them to both
 * scrollbars.
 */
using System.Windows.Forms;
using QuareTix.Common;

namespace BravoMex.PV.Desktop.WinForms
{
    class ZoomScrollPositionHandler
    {
        private readonly Panel panel;

        private int hValue;
        private int hMax;
        private int vValue;
        private int vMax;

        private int savedHValue;
        private int savedVValue;

        public ZoomScrollPositionHandler(Panel panel)
        {
            this.panel = panel;

            // -1 means no position is pending, so UpdatePositionIfApplicable does nothing until
            // SetPositionUpdate is called.
            this.savedHValue = -1;
            this.savedVValue = -1;

            this.RefreshPositions();
        }

        public int HValue
        {
            get { return hValue; }
        }

        public int VValue
        {
            get { return vValue; }
        }

        public void SetPositionUpdate(int hValue, int vValue)
        {
            this.savedHValue = hValue.LimitToRange(0, int.MaxValue);
            this.savedVValue = vValue.LimitToRange(0, int.MaxValue);
        }

        public void UpdatePositionIfApplicable()
        {
            // The pending pair is not cleared after it is applied, so each later call writes it
            // again.
            if (this.savedHValue == -1 || this.savedVValue == -1)
                return;

            RefreshPositions();

            this.panel.HorizontalScroll.Value = this.savedHValue;
            this.panel.VerticalScroll.Value = this.savedVValue;
        }

        private void RefreshPositions()
        {
            this.hValue = this.panel.HorizontalScroll.Value;
            this.hMax = this.panel.HorizontalScroll.Maximum;

            this.vValue = this.panel.VerticalScroll.Value;
            this.vMax = this.panel.VerticalScroll.Maximum;

            if (this.savedHValue == -1 || this.savedVValue == -1)
            {
                this.savedHValue = -1;
                this.savedVValue = -1;
                return;
            }

            // The offsets are limited against the current maximums before being assigned, so an
            // offset saved under larger ranges is fitted to the new ones.
            this.savedHValue = this.savedHValue.LimitToRange(0, hMax);
            this.savedVValue = this.savedVValue.LimitToRange(0, vMax);
        }
    }
}
