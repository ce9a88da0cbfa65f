/*
 * Shows and edits a table of tariff numbers for 12 months by 24 hours, one per cell, held in a
 * flat int array at index column + row * 24. The grid runs in virtual mode, so it reads each
 * cell's number from that array and tints the cell with the colour for that tariff. Digit keys and
 * a context menu built from the view model's energy tariff ranges write a tariff into every
 * selected cell. ViewModel must be set before aktTarriffZoneDef, whose setter picks the array from
 * the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucTOU : UserControl
    {
        private DataGridViewTextBoxColumn Column1;
        protected DataGridView dGVTimeOfUse;
        /// <summary>
        /// Flat 288-entry table (12 rows of 24 hours); cell (col, row) lives at col + row * 24, so
        /// June 13:00 is 13 + 5 * 24 = 133.
        /// </summary>
        public int[] TarriffZoneDef;
        private IContainer components;

#region Private Fields

        /// <summary>
        /// Time and digit of the last keystroke, used to join two quick digits into one two-digit
        /// tariff number.
        /// </summary>
        private System.DateTime lastKeypressTime;
        private int multipleKeyPressed;

#endregion

#region Private Properties

        /// <summary>
        /// Maps top-row and numeric-keypad digit keys to the same value, so both keyboards behave
        /// alike.
        /// </summary>
        private static readonly IDictionary<Keys, int> keyDict = new Dictionary<Keys, int>
        {
            {Keys.D0, 0},
            {Keys.D1, 1},
            {Keys.D2, 2},
            {Keys.D3, 3},
            {Keys.D4, 4},
            {Keys.D5, 5},
            {Keys.D6, 6},
            {Keys.D7, 7},
            {Keys.D8, 8},
            {Keys.D9, 9},
            {Keys.NumPad0, 0},
            {Keys.NumPad1, 1},
            {Keys.NumPad2, 2},
            {Keys.NumPad3, 3},
            {Keys.NumPad4, 4},
            {Keys.NumPad5, 5},
            {Keys.NumPad6, 6},
            {Keys.NumPad7, 7},
            {Keys.NumPad8, 8},
            {Keys.NumPad9, 9}
        };

        private readonly string[] TimeOfUseText;

        private readonly ToolTip tooltipJump;

        /// <summary>
        /// One brush per entry in Colors, built in the constructor in the same order.
        /// </summary>
        private readonly Brush[] TarifBrushes;

#endregion

#region Public Properties

        /// <summary>
        /// Where the range tooltip appears; a mouse-up stores the click location and a rejected
        /// keystroke replaces it with the current cell's top-left corner.
        /// </summary>
        private Point timeOfUseColMessagePoint = new Point(0, 0);

        private int aktTarriffZone;

        public Color[] Colors { get; set; }

#endregion

#region Constructor

        public ucTOU() : base()
        {
            GuiConfig.Instance.ConfigureControls(this);
            var colorCount = 0;
            TimeOfUseText = new string[24];
            tooltipJump = new ToolTip();
            TarifBrushes = new Brush[24];

            // Tariff numbers start at 1, so tariff n is painted with Colors[n - 1]; the 24 entries
            // cover tariffs 1 to 24.
            Colors = new[]
            {
                Color.LemonChiffon,
                Color.FromArgb(255, 200, 0),
                Color.FromArgb(165, 165, 165),
                Color.FromArgb(112, 173, 71),
                Color.FromArgb(237, 125, 49),
                Color.FromArgb(120, 120, 120),
                Color.MediumPurple,
                Color.LightSkyBlue,
                Color.FromArgb(237, 50, 50),
                Color.LimeGreen,
                Color.Maroon,
                Color.Teal,
                Color.AliceBlue,
                Color.Beige,
                Color.Aquamarine,
                Color.Brown,
                Color.CadetBlue,
                Color.DarkKhaki,
                Color.DarkOrange,
                Color.DarkSeaGreen,
                Color.DarkSalmon,
                Color.DeepPink,
                Color.Lavender,
                Color.Tomato
            };

            foreach (var coloritem in Colors)
            {
                TarifBrushes[colorCount] = new SolidBrush(coloritem);
                colorCount++;
            }


            this.InitializeComponent();


            // Virtual mode makes the grid ask CellValueNeeded for every displayed value instead of
            // storing values in its cells.
            dGVTimeOfUse.VirtualMode = true;
            dGVTimeOfUse.CellValueNeeded += dGVTimeOfUse_CellValueNeeded;


            initDaten();
            // initGrid sizes the grid to 24 columns and 12 rows, replacing the single column from
            // InitializeComponent.
            initGrid();

            dGVTimeOfUse.AllowUserToAddRows = false;

            var tt = new ToolTip();
            tt.SetToolTip(dGVTimeOfUse, Resources.RS_Zeile_hinzufuegen);
        }

#endregion

#region Public Methods and Operators

        /// <summary>
        /// Fills all 24 entries of TimeOfUseText with the same label.
        /// </summary>
        public void initDaten()
        {
            var count = 0;

            for (var i = 0; i < 24; i++)
            {
                TimeOfUseText[count] = "Time Demand Rates";
                count++;
            }
        }


        public void initGrid()
        {
            // Set the style of the DataGridView control
            dGVTimeOfUse.DefaultCellStyle.Font = new Font("Tahoma", 9);
            dGVTimeOfUse.RowHeadersDefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Bold);
            dGVTimeOfUse.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Bold);

            dGVTimeOfUse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVTimeOfUse.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dGVTimeOfUse.RowHeadersWidth = 40;
            dGVTimeOfUse.ColumnHeadersHeight = 30;

            // Set the row and column count.
            dGVTimeOfUse.ColumnCount = 24;

            // Name the column headers.
            for (var i = 0; i < 24; i++)
            {
                dGVTimeOfUse.Columns[i].Name = i.ToString();
                dGVTimeOfUse.Columns[i].HeaderText = i.ToString();
                dGVTimeOfUse.Columns[i].Width = 19;
            }

            // RowCount is set before the loop so that Rows[count] exists for each month header.
            dGVTimeOfUse.RowCount = 12;

            int count = 0;
            foreach (var month in QuareTix.Common.Helper.Date.Months)
            {
                dGVTimeOfUse.Rows[count].HeaderCell.Value = month;
                dGVTimeOfUse.Rows[count].Height = 18;
                count++;
            }

            dGVTimeOfUse.RowHeadersDefaultCellStyle.Padding = new Padding(1);
        }

#endregion

#region Methods

        private int? getTargetByKeyPressed(KeyEventArgs e)
        {
            if (keyDict.ContainsKey(e.KeyCode))
            {
                return keyDict[e.KeyCode];
            }
            return null;
        }

        private void customizeGridCell_MouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            timeOfUseColMessagePoint = e.Location;
        }

        /// <summary>
        /// Tints each data cell with its tariff's colour; header cells have index -1 and are left
        /// alone.
        /// </summary>
        private void customizeGridCell_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (TarriffZoneDef != null && e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                var tarife = TarriffZoneDef[e.ColumnIndex + e.RowIndex * 24];
                e.CellStyle.BackColor = Colors[tarife - 1];
            }
        }

        /// <summary>
        /// Rebuilds the menu each time it is needed, with one item per tariff range labelled as its
        /// name plus "(n)" and tagged with its 1-based number n.
        /// </summary>
        public void AddContextMenu()
        {
            var cm = new ContextMenuStrip {AutoSize = true, ShowImageMargin = false, ShowCheckMargin = false};
            for (int i = 1; i <= ViewModel.HtNt.EnergyTariffRanges.Count; i++)
            {
                string tar = i.ToString();
                var menuItemTarif =
                    new ToolStripMenuItem(ViewModel.HtNt.EnergyTariffRanges[i - 1].Tarifname + string.Format(" ({0})", tar))
                    {
                        Tag = i
                    };

                menuItemTarif.Click += TouMenuItemTarif_Click;
                cm.Items.Add(menuItemTarif);
            }
            ContextMenuStrip = cm;
        }

        private void TouMenuItemTarif_Click(object sender, EventArgs e)
        {
            string tarif = (sender as ToolStripMenuItem).Tag.ToString();
            setTarif(Convert.ToInt32(tarif));
            // Removing the menu after a choice means the next right-click over a cell triggers
            // CellContextMenuStripNeeded and builds a fresh one.
            ContextMenuStrip = null;
        }

        /// <summary>
        /// A digit within 1000 ms of the previous accepted digit is added to that digit times ten:
        /// pressing 1 sets tariff 1, then 2 within a second gives 2 + 1 * 10 = 12. Keys that are
        /// not digits only refresh the timestamp.
        /// </summary>
        private void customizeGrid_KeyDown(object sender, KeyEventArgs e)
        {
            int? target = getTargetByKeyPressed(e);
            if (target.HasValue)
            {
                int value = target.Value;

                TimeSpan difference = DateTime.Now - lastKeypressTime;

                if (multipleKeyPressed > 0 && difference.TotalMilliseconds < 1000d)
                {
                    value = value + (multipleKeyPressed * 10);
                    // Clearing the stored digit here stops the same earlier digit from being
                    // folded into a second combination.
                    multipleKeyPressed = 0;
                }

                // Zero and numbers above the count of tariff ranges are rejected with a tooltip
                // naming the valid range from 1 to that count; the early return leaves
                // lastKeypressTime unchanged.
                if (value == 0 || value > ViewModel.HtNt.EnergyTariffRanges.Count)
                {
                    Rectangle rectangle = dGVTimeOfUse.GetCellDisplayRectangle(dGVTimeOfUse.CurrentCell.ColumnIndex,
                        dGVTimeOfUse.CurrentCell.RowIndex, true);

                    tooltipJump.AutoPopDelay = 5000;
                    tooltipJump.InitialDelay = 1000;
                    tooltipJump.ReshowDelay = 500;
                    timeOfUseColMessagePoint.X = rectangle.Left;
                    timeOfUseColMessagePoint.Y = rectangle.Top;
                    tooltipJump.Show(
                        string.Format(Resources.RS_DerWertMussZwischenXUndYLiegen, 1,
                            ViewModel.HtNt.EnergyTariffRanges.Count), dGVTimeOfUse, timeOfUseColMessagePoint, 2000);
                    return;
                }
                setTarif(value);
                // The raw key digit is stored, not the combined value, so after 12 the next quick
                // key combines with 2.
                multipleKeyPressed = target.Value;
            }
            lastKeypressTime = DateTime.Now;
        }

        /// <summary>
        /// Writes the tariff into the table for every selected cell and invalidates each one so it
        /// is repainted with its new colour and number; with no selection nothing changes.
        /// </summary>
        private void setTarif(int value)
        {
            int cellCount = this.dGVTimeOfUse.GetCellCount(DataGridViewElementStates.Selected);
            if (cellCount > 0)
            {
                for (int i = 0; i < cellCount; i++)
                {
                    TarriffZoneDef[dGVTimeOfUse.SelectedCells[i].ColumnIndex + (dGVTimeOfUse.SelectedCells[i].RowIndex * 24)] = value;
                    dGVTimeOfUse.InvalidateCell(dGVTimeOfUse.SelectedCells[i].ColumnIndex, this.dGVTimeOfUse.SelectedCells[i].RowIndex);
                }
            }
        }

        /// <summary>
        /// Supplies each cell's number from the table; while no table is assigned, cells stay
        /// empty.
        /// </summary>
        private void dGVTimeOfUse_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (TarriffZoneDef != null)
            {
                e.Value = TarriffZoneDef[e.ColumnIndex + (e.RowIndex * 24)];
            }
        }

        /// <summary>
        /// Moving the selection cancels any pending two-digit entry, so a digit typed for a new
        /// cell starts fresh.
        /// </summary>
        private void dGVTimeOfUse_SelectionChanged(object sender, EventArgs e)
        {
            multipleKeyPressed = 0;
        }

        private void dGVTimeOfUse_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            AddContextMenu();
        }
#endregion
        public BravoMex.PV.Models.OldModels.DbDemandTarifEditViewModel ViewModel { get; set; }

        /// <summary>
        /// Setting this selects the table at that position in ViewModel.HtNt.TarriffZoneDefList;
        /// arrays are reference types, so setTarif writes straight into the view model's array.
        /// </summary>
        public int aktTarriffZoneDef
        {
            get { return aktTarriffZone; }
            set
            {
                aktTarriffZone = value;
                TarriffZoneDef = ViewModel.HtNt.TarriffZoneDefList[aktTarriffZone];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, so cell values change only through the key handler and the
        /// context menu, not by typing into cells.
        /// </summary>
        private void InitializeComponent()
        {
            dGVTimeOfUse = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dGVTimeOfUse).BeginInit();
            SuspendLayout();
            // 
            // dGVTimeOfUse
            // 
            dGVTimeOfUse.AllowUserToAddRows = false;
            dGVTimeOfUse.AllowUserToDeleteRows = false;
            dGVTimeOfUse.AllowUserToResizeColumns = false;
            dGVTimeOfUse.AllowUserToResizeRows = false;
            dGVTimeOfUse.BackgroundColor = SystemColors.ControlLightLight;
            dGVTimeOfUse.BorderStyle = BorderStyle.None;
            dGVTimeOfUse.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dGVTimeOfUse.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dGVTimeOfUse.Columns.AddRange(new DataGridViewColumn[] { Column1 });
            dGVTimeOfUse.Cursor = Cursors.IBeam;
            dGVTimeOfUse.EnableHeadersVisualStyles = false;
            dGVTimeOfUse.Location = new Point(2, 0);
            dGVTimeOfUse.Margin = new Padding(2, 3, 2, 3);
            dGVTimeOfUse.MinimumSize = new Size(400, 300);
            dGVTimeOfUse.Name = "dGVTimeOfUse";
            dGVTimeOfUse.ReadOnly = true;
            dGVTimeOfUse.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dGVTimeOfUse.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dGVTimeOfUse.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dGVTimeOfUse.ShowCellErrors = false;
            dGVTimeOfUse.ShowRowErrors = false;
            dGVTimeOfUse.Size = new Size(553, 330);
            dGVTimeOfUse.TabIndex = 2;
            dGVTimeOfUse.TabStop = false;
            dGVTimeOfUse.CellContextMenuStripNeeded += dGVTimeOfUse_CellContextMenuStripNeeded;
            dGVTimeOfUse.CellMouseUp += customizeGridCell_MouseUp;
            dGVTimeOfUse.CellPainting += customizeGridCell_CellPainting;
            dGVTimeOfUse.CellValueNeeded += dGVTimeOfUse_CellValueNeeded;
            dGVTimeOfUse.SelectionChanged += dGVTimeOfUse_SelectionChanged;
            dGVTimeOfUse.KeyDown += customizeGrid_KeyDown;
            // 
            // Column1
            // 
            Column1.HeaderText = "";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 549;
            // 
            // ucTOU
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dGVTimeOfUse);
            Name = "ucTOU";
            Size = new Size(553, 330);
            ((ISupportInitialize)dGVTimeOfUse).EndInit();
            ResumeLayout(false);
        }
    }
}
