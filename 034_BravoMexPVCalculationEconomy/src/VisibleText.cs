/*
 * Holds a displayable value with a caption, a unit and a Visible flag that follows whether the
 * value is non-empty.
 */
using QuareTix.Common;

namespace BravoMex.PV.Calculation.Economy
{
    public class VisibleText
    {
        private string wert;

        private string caption;

        private bool visible;

        private string unit;

        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
            }
        }

        public VisibleText()
        {
            Wert = string.Empty;
            Caption = string.Empty;
            Unit = string.Empty;
            Visible = false;
        }

        /// <summary>
        /// Visible is forced true after the Wert setter has set it, so even an empty val is shown.
        /// Unit is left null here, which string concatenation in WertAndUnit treats as empty.
        /// </summary>
        public VisibleText(string val)
        {
            Wert = val;
            Caption = string.Empty;
            Visible = true;
        }

        public string Wert
        {
            get
            {
                return wert;
            }
            set
            {
                wert = value;
                // Every assignment recomputes visibility and overwrites any earlier Visible, so
                // Visible must be set after Wert to override it.
                Visible = !wert.IsEmpty();
            }
        }

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                caption = value;
            }
        }

        public string Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

        public string WertAndUnit => Wert + StringLookup.StringDecoder.Get(-1022675913 ^ -1022673229) + Unit;
    }
}
