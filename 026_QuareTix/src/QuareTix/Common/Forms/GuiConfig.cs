/*
 * Shared styling for Windows Forms and Infragistics controls, reached through the lazily created
 * Instance and tuned by the static BorderRadius and UseGradients settings. ConfigureControls gives
 * a Form its window settings, then passes every descendant found by GetAllControls to
 * ConfigureControl. OnPaintButton draws rounded, optionally gradient buttons. Their look depends
 * on the mouse-enter and mouse-leave handlers, which mark hover by setting the button's Tag to 0.
 * Other handlers widen combo drop-downs to fit their longest item, keep tree selection on root
 * nodes and size tree columns. ProgrammColors has to be set before any color is read or any
 * control is configured or painted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using BravoMex.Infrastructure.Common.Interfaces;
using Button = System.Windows.Forms.Button;
using ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode;
using ComboBox = System.Windows.Forms.ComboBox;
using DataGridView = System.Windows.Forms.DataGridView;
using Font = System.Drawing.Font;
using Form = System.Windows.Forms.Form;
using NodeEventArgs = Infragistics.Win.UltraWinTree.NodeEventArgs;

namespace QuareTix.Common.Forms
{
    public partial class GuiConfig
    {
        #region Public Static Properties

        /// <summary>
        /// Радиус кнопок и бордюров компонентов.
        /// </summary>
        public static int BorderRadius = 6;

        public static int DataGridViewRowHeight = 25;

        /// <summary>
        /// Использовать градиент в элементах.
        /// </summary>
        public static bool UseGradients = true;

        /// <summary>
        /// Created by Instance on its first read and kept in this static field from then on.
        /// </summary>
        private static GuiConfig _instance;

        #endregion

        #region Properties

        /// <summary>
        /// Assigned to every Form passed to ConfigureControls; it stays null until someone sets it.
        /// </summary>
        public Icon ApplicationIcon { get; set; }

        /// <summary>
        /// The color properties, ConfigureControls and OnPaintButton dereference this directly, so
        /// it must be assigned before any of them runs.
        /// </summary>
        public IAlsavexColors ProgrammColors { get; set; }

        #endregion

        public GuiConfig()
        {
            // AlsavexFont is built once per instance and reused; only this class can replace it.
            AlsavexFont = new Font("Tahoma", 8);
        }

        #region Public Static Methods

        /// <summary>
        /// Инстанс.
        /// </summary>
        public static GuiConfig Instance => _instance ?? (_instance = new GuiConfig());

        #endregion
        #region Properties

        /// <summary>
        /// These colors forward to ProgrammColors on every read, so swapping the palette changes
        /// them at once; ErrorColor maps to its RedFont entry.
        /// </summary>
        public Color BackGround => ProgrammColors.BackGround;

        /// <summary>
        /// BigFont, BoldFont and SmallFont each construct a new Font on every read, so repeated
        /// reads give separate objects.
        /// </summary>
        public Font BigFont => new Font("Tahoma", 12, FontStyle.Bold);

        public Font BoldFont => new Font("Tahoma", 8, FontStyle.Bold);

        public Color BottomPanelsBordersToolBars => ProgrammColors.BottomPanelsBordersToolBars;

        public Color ErrorColor => ProgrammColors.RedFont;

        public Color HeadersAndDiagram => ProgrammColors.HeadersAndDiagram;

        public Font SmallFont => new Font("Tahoma", 7);

        public Font AlsavexFont { get; private set; }

        #endregion
        #region Public Static Methods

        /// <summary>
        /// Получить все дочерние контролы всех уровней.
        /// </summary>
        /// <param name="source">Контейнер.</param>
        /// <returns>Дочерние контролы.</returns>
        public static IEnumerable<Control> GetAllControls(Control source)
        {
            // A control with no children yields an empty list, which ends the recursion.
            if (source.Controls.Count == 0)
            {
                return new List<Control>();
            }

            IEnumerable<Control> childs = source.Controls.Cast<Control>().Select(c => c);
            // foreach walks the sequence captured before the loop, so reassigning childs only
            // grows the returned query. Union appends each child's descendants after the direct
            // children. For example, a form holding panel P (with button B) and textbox T gives P,
            // T, B.
            foreach (Control control in childs)
            {
                childs = childs.Union(GetAllControls(control));
            }
            return childs;
        }

        /// <summary>
        /// Получить все дочерние контролы всех уровней определённого типа.
        /// </summary>
        /// <param name="source">Контейнер.</param>
        /// <param name="controlType">Тип.</param>
        /// <returns>Дочерние контролы.</returns>
        public static IEnumerable<Control> GetAllControlsFromType(Control source, Type controlType)
        {
            // The comparison is by exact runtime type, so subclasses of controlType are excluded;
            // ToList runs the deferred query at once.
            return GetAllControls(source).Where(c => c.GetType() == controlType).Select(c => c).ToList();
        }

        /// <summary>
        /// Растянуть древовидный список по ширине согласно требованиям десинка.
        /// </summary>
        /// <param name="tree"></param>
        public static void SizeUltraTree(UltraTree tree)
        {
            // Only root nodes are passed here; the two-argument SetTreeDesignConfig recurses into
            // their children.
            foreach (UltraTreeNode node in tree.Nodes)
            {
                SetTreeDesignConfig(node, tree);
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Paint handler whose sender must be a Button. It fills the client area with BackColor,
        /// then draws a rounded body with a border, a fading highlight over the top half, then the
        /// text and the image. State colors are picked in priority order: mouse captured, hovered
        /// (Tag holds int 0), enabled, disabled.
        /// </summary>
        protected void OnPaintButton(object sender, PaintEventArgs pevent)
        {
            Button button = sender as Button;

            Graphics graphics = pevent.Graphics;
            using (SolidBrush backBrush = new SolidBrush(button.BackColor))
            {
                graphics.FillRectangle(backBrush, button.ClientRectangle);
            }
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle topRect, bottomRect;

            // Width and height are reduced by 1 so the one-pixel border path stays inside the
            // client area. A button 1 pixel wide or high gives 0 here and gets only the background
            // fill.
            topRect = new Rectangle(button.ClientRectangle.X, button.ClientRectangle.Y,
                button.ClientRectangle.Width - 1, button.ClientRectangle.Height - 1);

            if (topRect.Height == 0 || topRect.Width == 0)
            {
                return;
            }

            // Border
            bool redirect = false;
            // OncButtonMouseEnter stores the 0 and OncButtonMouseLeave clears it, so this flag is
            // true only while the pointer is over the button.
            if (button.Tag != null && !button.Tag.ToString().Equals(string.Empty) &&
                button.Tag is int && ((int)button.Tag) == 0)
            {
                redirect = true;
            }

            bool isEnabled = button.Enabled;

            var penColor = (button.Capture) ?
                Color.FromArgb(100, 137, 198) :
                (redirect) ?
                    Color.FromArgb(115, 149, 203) :
                    (isEnabled) ? ProgrammColors.BorderColor : Color.FromArgb(200, 200, 200);

            // BackGround
            var backColor = (button.Capture) ?
                Color.FromArgb(152, 192, 216) :
                (redirect) ?
                    Color.FromArgb(171, 204, 223) :
                    (isEnabled) ? ProgrammColors.Selection : Color.FromArgb(230, 230, 230);
            // Shrink 0 traces the full outline, and the same path is filled and then stroked so
            // fill and border line up.
            using (GraphicsPath outlineRectTop = GetRoundedRect(topRect, BorderRadius, 0))
            {
                if (UseGradients)
                {
                    using (LinearGradientBrush linearGradientBrush =
                        new LinearGradientBrush(topRect, Color.White, backColor, LinearGradientMode.Vertical))
                    {
                        graphics.FillPath(linearGradientBrush, outlineRectTop);
                    }
                }
                else
                {
                    using (SolidBrush linearGradientBrush = new SolidBrush(backColor))
                    {
                        graphics.FillPath(linearGradientBrush, outlineRectTop);
                    }
                }

                using (Pen pen = new Pen(penColor))
                {
                    graphics.DrawPath(pen, outlineRectTop);
                }
            }


            // Glass
            bottomRect = new Rectangle(button.ClientRectangle.X, button.ClientRectangle.Y,
                button.ClientRectangle.Width - 1, (button.ClientRectangle.Height / 2) - 1);

            if (bottomRect.Width == 0 || bottomRect.Height == 0)
            {
                return;
            }

            if (UseGradients)
            {
                // Shrink 1 insets the highlight inside the border, and the gradient runs from
                // opaque to fully transparent white downwards.
                using (GraphicsPath outlineRect = GetRoundedRect(bottomRect, BorderRadius, 1))
                using (LinearGradientBrush linearGradientBrush =
                    new LinearGradientBrush(bottomRect, Color.FromArgb(255, Color.White),
                    Color.FromArgb(0, Color.White), LinearGradientMode.Vertical))
                {
                    graphics.FillPath(linearGradientBrush, outlineRect);
                }
            }

            bool containsImage = button.Image != null;


            bool containsText = !button.Text.IsEmpty();

            Color foreColor = (!button.Enabled) ? SystemColors.ControlDarkDark : button.ForeColor;


            if (containsText)
            {
                if (containsImage)
                {
                    // With an image, the text is centered in the area to the right of a 20-pixel
                    // strip kept for the icon.
                    topRect.X = topRect.X + 20;
                    topRect.Width = topRect.Width - 20;
                }

                TextRenderer.DrawText(graphics, button.Text, button.Font, topRect, foreColor, Color.Transparent,
                  TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            }


            if (containsImage)
            {
                // Beside text the image sits 4 pixels from the left; otherwise it is centered, so
                // an 80-pixel-wide button gives (80 - 16) / 2 = 32. The top is always 4.
                int left = (containsText ? 4 : (button.Width - 16) / 2);

                // Disabled images are drawn at their own size, while enabled ones are scaled to 16
                // by 16.
                if (!button.Enabled)
                    ControlPaint.DrawImageDisabled(graphics, button.Image, left, 4, ProgrammColors.BackGround);
                else
                {
                    graphics.DrawImage(button.Image, left, 4, 16, 16);
                }
            }

        }

        /// <summary>
        /// Builds a closed path of four 90-degree arcs, clockwise from the top-left corner, each in
        /// a radius-by-radius box inset by shrink. Radius therefore acts as the arc's diameter:
        /// BorderRadius 6 gives corners of radius 3. GraphicsPath joins consecutive arcs with
        /// straight lines, and CloseFigure adds the last edge. A radius of 0 or less yields the
        /// plain rectangle and ignores shrink.
        /// </summary>
        private GraphicsPath GetRoundedRect(Rectangle baseRect, int radius, int shrink)
        {
            GraphicsPath path = new GraphicsPath();

            if (radius > 0)
            {
                path.AddArc(baseRect.X + shrink, baseRect.Y + shrink, radius, radius, 180, 90);
                path.AddArc(baseRect.X + baseRect.Width - shrink - radius, baseRect.Y + shrink, radius, radius, 270, 90);
                path.AddArc(baseRect.X + baseRect.Width - shrink - radius, baseRect.Y + baseRect.Height - shrink - radius, radius, radius, 0, 90);
                path.AddArc(baseRect.X + shrink, baseRect.Y + baseRect.Height - shrink - radius, radius, radius, 90, 90);
            }
            else
            {
                path.AddRectangle(baseRect);
            }

            path.CloseFigure();

            return path;

        } // GetRoundedRect

        /// <summary>
        /// Sets the hover marker only when Tag is empty, so a Tag already holding other data is
        /// left alone.
        /// </summary>
        private void OncButtonMouseEnter(object sender, System.EventArgs e)
        {
            if ((sender as Button).Tag == null)
            {
                (sender as Button).Tag = 0;
            }
        }

        /// <summary>
        /// Clears Tag only if it holds an int, so non-int Tag data survives; any int is cleared,
        /// not just 0.
        /// </summary>
        private void OncButtonMouseLeave(object sender, System.EventArgs e)
        {
            if ((sender as Button).Tag is int)
            {
                (sender as Button).Tag = null;
            }
        }

        /// <summary>
        /// True while the Windows Forms designer hosts the code, which makes ConfigureControls
        /// return without changes.
        /// </summary>
        private bool IsInDesignMode => LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        /// <summary>
        /// Настройка внешнего вида для DataGridVier, чтобы проще было редактировать.
        /// </summary>
        /// <param name="dataGrid"></param>
        public void ConfigForEdit(DataGridView dataGrid)
        {
            // Only border styles change; colors and row sizes are left as they are.
            dataGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGrid.CellBorderStyle = DataGridViewCellBorderStyle.Single;
        }

        public void ConfigureControls(Control control)
        {
            if (IsInDesignMode)
            {
                return;
            }

            // Only a Form root gets window settings: it is centered on its parent, hidden from the
            // taskbar, sizable and maximizable but not minimizable. The icon is assigned even
            // though ShowIcon is off.
            if (control is Form form)
            {
                form.BackColor = ProgrammColors.BottomPanelsBordersToolBars;
                form.ShowIcon = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Icon = ApplicationIcon;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.MaximizeBox = true;
                form.MinimizeBox = false;
                form.EnsureFormRemainsVisibleOnAnyScreen();
            }


            // Descendants at every depth are configured, but the root control itself is not passed
            // to ConfigureControl.
            foreach (Control controlChildItem in GetAllControls(control))
            {
                ConfigureControl(controlChildItem);
            }

        }


        /// <summary>
        /// Subscribes the key handler each time the list opens. Combo_PreviewKeyDown unsubscribes
        /// itself on the first key, so the pair reacts to one key press per opening.
        /// </summary>
        private void combo_DropDown(object sender, System.EventArgs e)
        {
            var combo = (ComboBox)sender;
            combo.PreviewKeyDown += Combo_PreviewKeyDown;
        }
        private void Combo_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            var combo = (ComboBox)sender;
            combo.PreviewKeyDown -= Combo_PreviewKeyDown;

            // Focus is moved to the combo only if its list is still open when the key arrives.
            if (combo.DroppedDown)
            {
                combo.Focus();
            }

        }
        /// <summary>
        /// Sets DropDownWidth to the widest item text measured in the combo's font, never narrower
        /// than the combo itself. For example, Width 100 and a longest item of 140.6 pixels give
        /// Math.Round 141. When the items exceed MaxDropDownItems, the list shows a scrollbar, so
        /// its width is added to keep text uncovered.
        /// </summary>
        private static void combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            Graphics graphics = comboBox.CreateGraphics();
            int maxWidth = comboBox.Width;
            foreach (object item in comboBox.Items)
            {
                string itemText = comboBox.GetItemText(item);
                float textWidth = graphics.MeasureString(itemText, comboBox.Font).Width;

                if (textWidth > maxWidth)
                {
                    maxWidth = System.Math.Round((double)textWidth, 0).ToInt();
                }
            }

            if (comboBox.Items.Count > comboBox.MaxDropDownItems)
            {
                maxWidth = maxWidth + SystemInformation.VerticalScrollBarWidth;
            }


            comboBox.DropDownWidth = maxWidth;
        }



        /// <summary>
        /// Auto-sizes the last column of each node's column set to fit all nodes, recursing through
        /// the whole subtree; the column set must hold at least one column.
        /// </summary>
        private static void SetTreeDesignConfig(UltraTreeNode node)
        {
            if (node.Override.ColumnSet != null)
            {
                node.Override.ColumnSet.Columns[node.Override.ColumnSet.Columns.Count - 1].PerformAutoResize(ColumnAutoSizeMode.AllNodes);
            }

            foreach (UltraTreeNode child in node.Nodes)
            {
                SetTreeDesignConfig(child);
            }
        }

        private static void SetTreeDesignConfig(UltraTreeNode node, UltraTree tree)
        {
            if (node.Override.ColumnSet != null)
            {
                // Space left for the last column is the tree width minus a 5-pixel margin, one
                // indent per level including the node's own, and every other column's preferred
                // width. For example, Width 400, Indent 20, level 1 and other columns of 100 and
                // 80 give 400 - 5 - 40 - 180 = 175.
                int width = tree.Width - 5 - tree.Indent * (node.Level + 1);
                for (int i = 0; i < node.Override.ColumnSet.Columns.Count - 1; i++)
                {
                    width = width - node.Override.ColumnSet.Columns[i].LayoutInfo.PreferredCellSize.Width;
                }
                UltraTreeNodeColumn column = node.Override.ColumnSet.Columns[node.Override.ColumnSet.Columns.Count - 1];
                // If the other columns already fill the width, the last column keeps its current
                // preferred size.
                if (width > 0)
                {
                    column.LayoutInfo.PreferredCellSize = new Size(width, column.LayoutInfo.PreferredCellSize.Height);
                }
            }

            foreach (UltraTreeNode child in node.Nodes)
            {
                SetTreeDesignConfig(child, tree);
            }
        }

        /// <summary>
        /// Moves the selection of any nested node to its root-level ancestor, so level-0 nodes are
        /// the ones left selected. Only the first selected node is examined.
        /// </summary>
        private static void uTree_NodeSelectionChanged(object sender, NodeEventArgs e)
        {
            UltraTree tree = sender as UltraTree;

            if (tree == null)
            {
                return;
            }

            if (tree.SelectedNodes.Count == 0)
            {
                return;
            }

            if (tree.SelectedNodes[0].Level == 0)
            {
                return;
            }

            UltraTreeNode parentNode = tree.SelectedNodes[0].Parent;

            // Each node above level 0 has a parent, so this walk ends at the root-level ancestor.
            while (parentNode.Level != 0)
            {
                parentNode = parentNode.Parent;
            }

            tree.SelectedNodes.Clear();

            parentNode.Selected = true;

        }

        /// <summary>
        /// Auto-sizes the columns of the first column set only, fitting them to all nodes. The
        /// first column is resized once before the loop and again inside it.
        /// </summary>
        private static void uTree_expandedNode(object sender, System.EventArgs e)
        {
            UltraTree tree = sender as UltraTree;
            if (tree == null || tree.ColumnSettings.ColumnSets.Count == 0)
            {
                return;
            }

            tree.ColumnSettings.ColumnSets[0].Columns[0].PerformAutoResize(ColumnAutoSizeMode.AllNodes);
            foreach (UltraTreeNodeColumn column in tree.ColumnSettings.ColumnSets[0].Columns)
            {
                column.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
            }
        }

        #endregion
    }
}
