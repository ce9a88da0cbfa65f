/*
 * Shows a grid of 12 month rows by 24 hour columns in virtual mode and edits a flat array of
 * tariff zone numbers, one per month-hour cell, found at index column + row * 24. Setting
 * aktTarriffZoneDef picks one array from the view model's list and repaints, and both cell values
 * and background colours are then read from that array on demand. Digit keys, including two-digit
 * numbers typed within one second, and a context menu built from the energy tariff ranges write
 * one zone number into every selected cell. These paths read ViewModel.HtNt, so ViewModel has to
 * be assigned before they are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.GUI.Forms
{
    public partial class ucTOU : UserControl
    {
        #region members

        /// <summary>
        /// Needs at least 288 entries (12 rows × 24 columns), because the last cell reads index 23
        /// + 11 * 24 = 287. Entries are 1-based zone numbers from 1 to 12, since painting uses the
        /// value minus one as an index into Colors.
        /// </summary>
        public int[] TarriffZoneDef;
        /// <summary>
        /// Time of the last key press that did not end in an out-of-range tooltip; it decides
        /// whether a second digit joins the first.
        /// </summary>
        private DateTime lastKeyDown;
        /// <summary>
        /// First digit of a possible two-digit entry; 0 means nothing is pending.
        /// </summary>
        private int lastNumKeyDown;
        /// <summary>
        /// Covers both the top-row digits and the numpad digits; any other key is missing here, so
        /// GetNum returns null for it.
        /// </summary>
        private static readonly IDictionary<Keys, int> nums = new Dictionary<Keys, int>()
                {
                    { Keys.D0, 0 }, { Keys.D1, 1 }, { Keys.D2, 2 }, { Keys.D3, 3 }, { Keys.D4, 4 }, { Keys.D5, 5 }, { Keys.D6, 6 }, { Keys.D7, 7 }, { Keys.D8, 8 }, { Keys.D9, 9 },
                    { Keys.NumPad0, 0 }, { Keys.NumPad1, 1 }, { Keys.NumPad2, 2 }, { Keys.NumPad3, 3 }, { Keys.NumPad4, 4 }, { Keys.NumPad5, 5 }, { Keys.NumPad6, 6 }, { Keys.NumPad7, 7 }, { Keys.NumPad8, 8 }, { Keys.NumPad9, 9 },
                };
        private readonly string[] headers;
        private readonly ToolTip myToolTip;
        /// <summary>
        /// Holds one brush per entry of Colors, at the same index; the constructor fills it.
        /// </summary>
        private Brush[] myBrushes = new Brush[12];
        /// <summary>
        /// Where the tooltip appears: the last mouse-up position, or the top-left corner of the
        /// current cell after an out-of-range key.
        /// </summary>
        private Point cellLocation = new Point(0, 0);
        private int actTariffZoneDef;
        private DbDemandTarifEditViewModel dbEnergyTarifObj;
        /// <summary>
        /// The setter must invalidate the grid, because in virtual mode cells ask again for their
        /// value and colour only when they are repainted.
        /// </summary>
        public int aktTarriffZoneDef { get => actTariffZoneDef;
           set { 
                    actTariffZoneDef = value;
                    TarriffZoneDef = ViewModel.HtNt.TarriffZoneDefList[actTariffZoneDef];
                    dGVTimeOfUse.Invalidate();
                }
        }
        protected System.Windows.Forms.DataGridView dGVTimeOfUse;
        public Color[] Colors { get; set; }
        #endregion

        public DbDemandTarifEditViewModel ViewModel
        {
            get => dbEnergyTarifObj;
            set => dbEnergyTarifObj = value;
        }
        #region constructors
        public ucTOU()
        {
            // initDaten fills these with "0" to "23".
            headers = new string[24];
            myToolTip = new ToolTip();
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
            int i = 0;
            Colors = new Color[] {
         Color.LemonChiffon,
        Color.FromArgb(255,200,0),
         Color.FromArgb(165,165,165),
        Color.FromArgb(112,173,71),
         Color.FromArgb(237,125,49),
        Color.FromArgb(120,120,120),
         Color.MediumPurple,
         Color.LightSkyBlue,
        Color.FromArgb(237,50,50),
        Color.LimeGreen,
        Color.Maroon,
        Color.Teal };

            // Colors has exactly 12 entries to match myBrushes; a thirteenth colour would run past
            // the end of the brush array.
            foreach (var item in Colors)
            {
                myBrushes[i] = new SolidBrush(item);
                i++;
            };

            InitializeComponent();
            // VirtualMode has to be on before the rows and columns are created, so that every cell
            // takes its value from cellValueNeeded instead of storing one.
            dGVTimeOfUse.VirtualMode = true;
            dGVTimeOfUse.CellValueNeeded += cellValueNeeded;
            initDaten();
            initGrid();

            dGVTimeOfUse.AllowUserToAddRows = false;
            var myToolTip2 = new ToolTip();
            myToolTip2.SetToolTip(dGVTimeOfUse, BravoMex.Infrastructure.Resources.Properties.Resources.RS_Zeile_hinzufuegen);
        }
        #endregion

        #region private methods

        public void initDaten()
        {
            int i = 0;
            for (int wt = 0; wt < 24; wt++)
            {
               
                this.headers[i] = Convert.ToString(wt);
                i++;                    
            }
        }

        public void initGrid()
        {
            //Setting some styles.
            
            this.dGVTimeOfUse.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f);
            this.dGVTimeOfUse.RowHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
            this.dGVTimeOfUse.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold);
            this.dGVTimeOfUse.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGVTimeOfUse.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dGVTimeOfUse.RowHeadersWidth = 40;
            this.dGVTimeOfUse.ColumnHeadersHeight = 30;

            // The designer column Spalte1 stays as column 0 and is renamed "0"; the remaining 23
            // columns are added here.
            this.dGVTimeOfUse.ColumnCount = 24;
            for (int i = 0; i < 24; i++)
            {
                dGVTimeOfUse.Columns[i].Name = i.ToString();
                dGVTimeOfUse.Columns[i].HeaderText = i.ToString();
                dGVTimeOfUse.Columns[i].Width = 19;
            }
            this.dGVTimeOfUse.RowCount = 12;
            int count = 0;
            // Each name from Months labels the next row, so the list must hold no more than the 12
            // rows created above.
            foreach (string headerItem in QuareTix.Common.Helper.Date.Months)
            {
                this.dGVTimeOfUse.Rows[count].HeaderCell.Value = headerItem;
                this.dGVTimeOfUse.Rows[count].Height = 18;
                count++;
            }
            this.dGVTimeOfUse.RowHeadersDefaultCellStyle.Padding = new Padding(1);
        }

        private int? GetNum(KeyEventArgs e)
        {
            if (nums.ContainsKey(e.KeyCode))
                return nums[e.KeyCode];

            return null;
        }

        private void dGVTimeOfUse_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            cellLocation = e.Location;
        }

        private void dGVTimeOfUse_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells arrive with index -1 and are skipped. Example: row 2, column 5 reads
            // index 5 + 48 = 53; a value of 3 there gives Colors[2], a grey.
            if (e.ColumnIndex > -1 && e.RowIndex > -1 && TarriffZoneDef != null)
            {
                int idx = TarriffZoneDef[e.ColumnIndex + (e.RowIndex * 24)];
                e.CellStyle.BackColor = Colors[idx-1];
            }
        }

        public void AddContextMenu()
        {
            var cms = new ContextMenuStrip();
            cms.AutoSize = true;
            cms.ShowImageMargin = false;
            cms.ShowCheckMargin = false;

            // Menu items are numbered from 1 so that they match the zone numbers stored in the
            // array; each item's Tag carries that number for MenuItem_Click.
            for (int i = 1; i <= ViewModel.HtNt.EnergyTariffRanges.Count; i++)
            {
                var val = i.ToString();
                ToolStripMenuItem menuItem = new ToolStripMenuItem(ViewModel.HtNt.EnergyTariffRanges[i-1].Tarifname + string.Format(" ({0})", val));
                menuItem.Tag = i;
                menuItem.Click += new EventHandler(MenuItem_Click);
                cms.Items.Add(menuItem);
            }

            // The menu is rebuilt every time a cell asks for one, so the tariff names shown are
            // current.
            ContextMenuStrip = cms;
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            var touEntry = (sender as ToolStripMenuItem).Tag.ToString();
            SetSelectedCells(Convert.ToInt32(touEntry));
            // Clearing the strip means the next right-click builds a new menu through
            // CellContextMenuStripNeeded.
            ContextMenuStrip = null;
        }

        /// <summary>
        /// Example: typing 1 then 2 within 1000 ms first sets the selected cells to 1, then
        /// combines to 12 and sets 12 if at least 12 ranges exist. The second digit then becomes
        /// the pending digit. A 0 or a number above the range count only shows a tooltip and
        /// returns before lastKeyDown is updated.
        /// </summary>
        private void dGVTimeOfUse_KeyDown(object sender, KeyEventArgs e)
        {
            var number = GetNum(e);

            if (number != null)
            {
                int num = number.Value;

                var diff = (DateTime.Now - lastKeyDown);
                if (lastNumKeyDown > 0)
                {
                    if (diff.TotalMilliseconds < 1000)
                    {
                        num = num + (lastNumKeyDown * 10);
                        lastNumKeyDown = 0;
                    }
                }

                //Zellen mit Zahlen, die nicht benutzt werden, sind blockiert.
                if (num == 0 || num > ViewModel.HtNt.EnergyTariffRanges.Count)
                {
                    // The tooltip is placed at the current cell's top-left corner, not at the
                    // mouse position.
                    Rectangle rect = this.dGVTimeOfUse.GetCellDisplayRectangle(this.dGVTimeOfUse.CurrentCell.ColumnIndex, this.dGVTimeOfUse.CurrentCell.RowIndex, true);
                    myToolTip.AutoPopDelay = 5000;
                    myToolTip.InitialDelay = 1000;
                    myToolTip.ReshowDelay = 500;
                    cellLocation.X = rect.Left;
                    cellLocation.Y = rect.Top;
                    this.myToolTip.Show(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_DerWertMussZwischenXUndYLiegen, 1, ViewModel.HtNt.EnergyTariffRanges.Count), dGVTimeOfUse, cellLocation, 2000);
                    return;
                }
                else
                {
                    SetSelectedCells(num);
                    // Stores the digit as typed, not the combined value, so a third quick digit
                    // pairs with the second one.
                    lastNumKeyDown = number.Value;
                }
            }

            lastKeyDown = DateTime.Now;
        }

        /// <summary>
        /// Writes straight into the shared zone array and repaints only the cells it changed. With
        /// no selection it does nothing.
        /// </summary>
        private void SetSelectedCells(int number)
        {
            int numberOfSelectedCells = dGVTimeOfUse.GetCellCount(DataGridViewElementStates.Selected);
            if (numberOfSelectedCells > 0)
            {
                for (int i = 0; i < numberOfSelectedCells; i++)
                {
                    TarriffZoneDef[dGVTimeOfUse.SelectedCells[i].ColumnIndex +
                        (dGVTimeOfUse.SelectedCells[i].RowIndex * 24)] = number;
                    dGVTimeOfUse.InvalidateCell(dGVTimeOfUse.SelectedCells[i].ColumnIndex, dGVTimeOfUse.SelectedCells[i].RowIndex);
                }
            }
        }
        /// <summary>
        /// While no zone array is set, the cells stay empty.
        /// </summary>
        private void cellValueNeeded(object sender,
            DataGridViewCellValueEventArgs e)
        {
            if (TarriffZoneDef != null)
                e.Value = TarriffZoneDef[e.ColumnIndex + (e.RowIndex * 24)];
        }

        /// <summary>
        /// Moving the selection drops a pending first digit, so a digit typed on new cells is not
        /// joined to one typed on the old ones.
        /// </summary>
        private void dGVTimeOfUse_SelectionChanged(object sender, EventArgs e)
        {
            lastNumKeyDown = 0;
        }

        private void dGVTimeOfUse_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            AddContextMenu();
        }

        #endregion
    }
}
