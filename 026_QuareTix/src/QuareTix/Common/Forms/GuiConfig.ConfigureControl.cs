using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;

namespace QuareTix.Common.Forms
{
    public partial class GuiConfig
    {
        /// <summary>
        /// Gives one control the program's look and behaviour: buttons are painted rounded and
        /// mark the hover, combo boxes widen their drop-down to the longest item, trees size their
        /// columns when a node is expanded.
        /// </summary>
        public void ConfigureControl(Control control)
        {
            switch (control)
            {
                case Button button:
                    button.Paint += OnPaintButton;
                    button.MouseEnter += OncButtonMouseEnter;
                    button.MouseLeave += OncButtonMouseLeave;
                    break;
                case ComboBox combo:
                    combo.DropDown += combo_DropDown;
                    combo.SelectedIndexChanged += combo_SelectedIndexChanged;
                    break;
                case UltraTree tree:
                    tree.AfterExpand += uTree_expandedNode;
                    break;
            }
        }
    }
}
