/*
 * Shows a view model's net-metering consumption as a grid of kWh values, with one column per
 * tariff period and either a single yearly row or one row per month, and writes edited values
 * back. The caller sets ViewModel and then calls Initialize, because the constructor only builds
 * the controls. Setdata fills the grid from the list chosen by IsYearlyValue. Getdata converts
 * every cell back into those same arrays. The radio buttons switch between the two modes, and the
 * OK button keeps the form open when any cell fails to convert. Cell editing, keyboard filtering
 * and clipboard paste all clamp input to non-negative numbers.
 */
#region usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Contracts;
using BravoMex.PV.Main.HelpController;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Common.Interfaces;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
#endregion

namespace BravoMex.PV.GUI.Model.Consumption
{
    public class FormConsumptionNetMetering : Form
    {
        /// <summary>
        /// Set while Setdata assigns the radio buttons, so their CheckedChanged handlers return at
        /// once instead of reading and rebuilding the grid in the middle of a refresh.
        /// </summary>
        private bool _refreshing;
        private ConsumptionNetMeteringViewModel _viewModel;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel_main;
        private RadioButton radioButton_Jahreswert;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column_Monat;
        private Label label_Zeit;
        private RadioButton radioButton_Monatswerte;
        private Panel panel_UnterenLeisteundAussenrand;
        private Button button_Hilfe;
        private Button button_Abbrechen;
        private Button button_OK;
        private Label label_Name;
        private TextBox textBox_Name;
        private Panel panel_Hinweis;
        private Label label_Hinweis;
        public PictureBox pictureBoxInfo;

        /// <summary>
        /// Must be set before Initialize, Getdata or the radio handlers run, since each of them
        /// reads it without a null check.
        /// </summary>
        public ConsumptionNetMeteringViewModel ViewModel { get => _viewModel; set => _viewModel = value; }


        public FormConsumptionNetMetering()
        {
            _refreshing = false;
            InitializeComponent();
            InitializeTexts();

            // The two panel colours below are set after ConfigureControls, so they replace
            // whatever it gave those panels.
            GuiConfig.Instance.ConfigureControls(this);

            tableLayoutPanel_main.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
            panel_UnterenLeisteundAussenrand.BackColor = GuiConfig.Instance.ProgrammColors.BottomPanelsBordersToolBars;

            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripMenuItem tsm1 = new ToolStripMenuItem(Resources.RS_Kopieren, Images.kopieren, Command_Kopieren_Click);
            cms.Items.Add(tsm1);
            ToolStripMenuItem tsm2 = new ToolStripMenuItem(Resources.rs_Einfügen, Images.einfuegen, Command_einfuegen_Click);
            cms.Items.Add(tsm2);
            dataGridView1.ContextMenuStrip = cms;

            label_Hinweis.ForeColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).RedFont;
        }

        private void InitializeTexts()
        {
            Text = Resources.RS_LastprofilMonatsJahresverbrauchNetMetering;
            button_OK.Text = Resources.RS_OK;
            button_Abbrechen.Text = Resources.RS_Abbrechen;
            Column_Monat.HeaderText = Resources.RS_Monat;
            label_Name.Text = Resources.RS_Name;
            label_Hinweis.Text = Resources.RS_NetMeeteringTarifzeitInfo;
            label_Zeit.Text = Resources.RS_AnzahlTarifzonen;
            radioButton_Jahreswert.Text = Resources.Rs_Jahreswert;
            radioButton_Monatswerte.Text = Resources.RS_Monatswerte;
        }

        public void Initialize()
        {
            Setdata();
        }

        /// <summary>
        /// Reads the grid back into the arrays of the current mode, overwriting them in place, and
        /// scales each kWh cell by 1000 (a cell "2.5" becomes 2500). The grid must have been laid
        /// out by Setdata for the same mode. On the first cell that does not convert, it shows the
        /// error, selects that cell and returns false. Cells read before it have already been
        /// written.
        /// </summary>
        public bool Getdata()
        {
            List<double[]> dataList;
            if (ViewModel.IsYearlyValue)
            {
                dataList = ViewModel.YearlyValues;
            }
            else
            {
                dataList = ViewModel.MonatsListe;
            }

            for (int i = 0; i < dataList.Count; i++)
            {
                double[] data = dataList[i];
                // The row count comes from the first array, so every array in the list is expected
                // to have that length.
                for (int i2 = 0; i2 < dataList[0].GetLength(0); i2++)
                {
                    try
                    {
                        data[i2] = Convert.ToDouble(dataGridView1.Rows[i2].Cells[i].Value) * 1000;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        dataGridView1.CurrentCell = dataGridView1.Rows[i2].Cells[i];
                        return false;
                    }
                }
            }            

            ViewModel.IsYearlyValue = radioButton_Jahreswert.Checked;
            ViewModel.Name = textBox_Name.Text;
            return true;
        }

        /// <summary>
        /// Builds the grid from the view model: one column per array, with rows sized by the first
        /// array. The list must hold at least one array. Each stored value is divided by 1000 for
        /// display, so 2500 appears as "2.5".
        /// </summary>
        public void Setdata()
        {
            _refreshing = true;

            textBox_Name.Text = ViewModel.Name;
            radioButton_Jahreswert.Checked = ViewModel.IsYearlyValue;
            radioButton_Monatswerte.Checked = !radioButton_Jahreswert.Checked;

            List<double[]> dataList;
            if (ViewModel.IsYearlyValue)
            {
                dataList = ViewModel.YearlyValues;
                dataGridView1.TopLeftHeaderCell.Value = "";
            }
            else
            {
                dataList = ViewModel.MonatsListe;
            }

            // A count of exactly 1 selects the singular label text, and any other count, including
            // 0, selects the plural one.
            label_Zeit.Text = dataList.Count == 1 ? string.Format(Resources.RS_1_Tarifzeit, dataList.Count) : string.Format(Resources.X_Tarifzeiten, dataList.Count);

            dataGridView1.ColumnCount = dataList.Count;
            dataGridView1.RowCount = dataList[0].GetLength(0);

            if (ViewModel.IsYearlyValue)
            {
                dataGridView1.Rows[0].HeaderCell.Value = Resources.Rs_Jahreswert;
                dataGridView1.TopLeftHeaderCell.Value = "";
            }
            else
            {
                dataGridView1.TopLeftHeaderCell.Value = Resources.RS_Monat;
                int i = 0;
                // Rows are labelled one per entry of Date.Months in order, so the monthly arrays
                // need at least as many entries as there are month names.
                foreach (string Monatsbezeichnung in Date.Months)
                {
                    dataGridView1.Rows[i].HeaderCell.Value = Monatsbezeichnung;
                    i++;
                }
            }

            int c = 0;
            foreach (double[] data in dataList)
            {
                int i = dataList.IndexOf(data);
                // c advances with the loop, so the n-th array gets the n-th tariff name, and
                // Tarifzeitennames needs at least one entry per array.
                dataGridView1.Columns[i].HeaderText = $"{ViewModel.Tarifzeitennames[c]}\r\n{Resources.RS_kWh}";
                dataGridView1.Columns[i].Width = 100;
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                for (int i2 = 0; i2 < dataList[0].GetLength(0); i2++)
                {
                    dataGridView1.Rows[i2].Cells[i].Value = (data[i2] / 1000).ToString();
                }
                c++;
            }
            _refreshing = false;
        }

        private void Command_Hilfe_Click(object sender, EventArgs e)
        {
            var helpController = new HelpController();
            helpController.ShowHelp(HelpIDs.ConsumptionNetMetering);
        }

        /// <summary>
        /// Attached to each cell editor. A '.' or ',' is replaced by the first character of the
        /// current culture's decimal separator and is refused if the text already contains one. Any
        /// other key passes only if it is a digit or a control key such as Backspace. Because it is
        /// a single static instance, the -= in EditingControlShowing removes exactly the copy that
        /// was added before.
        /// </summary>
        private static readonly KeyPressEventHandler dataGridView1_EditingControlShowing_KeyPress = ((sender, e) =>
        {
            DataGridViewTextBoxEditingControl editingControl = sender as DataGridViewTextBoxEditingControl;
            if (editingControl != null)
            {
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    e.KeyChar = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                    e.Handled = editingControl.Text.Contains(e.KeyChar.ToString());
                    return;
                }
            }
            e.Handled = !(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar));
        });

        /// <summary>
        /// Splits clipboard text into rows on '\n', dropping empty lines, and splits each row into
        /// cells on tabs, keyed by position. "1\t2\n3\t4" gives {0:{0:"1",1:"2"},1:{0:"3",1:"4"}}.
        /// A trailing '\r' from CRLF text stays on the last cell, and double.TryParse accepts it as
        /// trailing white space.
        /// </summary>
        private Dictionary<int, Dictionary<int, string>> ParseClipoardcontent(string text)
        {
            var returnValue = new Dictionary<int, Dictionary<int, string>>();
            string[] copiedRows = text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i <= copiedRows.Length - 1; i++)
            {
                returnValue[i] = new Dictionary<int, string>();
                string[] rowValues = copiedRows[i].Split(new char[] { '\t' });
                if (rowValues.Length == 0)
                {
                    returnValue[i][0] = string.Empty;
                }
                else
                {
                    for (int j = 0; j <= rowValues.Length - 1; j++)
                    {
                        returnValue[i][j] = rowValues[j];
                    }

                }
            }
            return returnValue;
        }

        private void Command_Kopieren_Click(object sender, EventArgs e)
        {
            // With EnableWithoutHeaderText the copied text holds only the cell values, so it can
            // be pasted back into the grid.
            var clipboardContent = dataGridView1.GetClipboardContent();
            if (clipboardContent != null)
            {
                try
                {
                    Clipboard.SetDataObject(clipboardContent);
                }
                catch (Exception ex) { AlsavexLoggingConfiguration.GetLogger<FormConsumptionNetMetering>().Error("This copiing has been failed!", ex); }
            }
        }

        private void DataGridView_dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Shift && e.KeyCode == Keys.Insert) || (e.Control && e.KeyCode == Keys.V))
            {
                Command_einfuegen_Click(sender, e);
            }
        }

        /// <summary>
        /// Takes the smallest row index and the smallest column index separately over all selected
        /// cells. For an irregular selection the returned cell may not itself be selected. Returns
        /// null when nothing is selected.
        /// </summary>
        private DataGridViewCell GetLeftTopMostCell(DataGridView dataGridView)
        {
            if (dataGridView.SelectedCells.Count == 0)
            {
                return null;
            }

            int rowindex = dataGridView.Rows.Count - 1;
            int columnindex = dataGridView.Columns.Count - 1;
            foreach (DataGridViewCell cell in dataGridView.SelectedCells)
            {
                if (cell.RowIndex < rowindex) rowindex = cell.RowIndex;
                if (cell.ColumnIndex < columnindex) columnindex = cell.ColumnIndex;
            }

            return dataGridView[columnindex, rowindex];
        }

        /// <summary>
        /// Pastes the clipboard grid starting at the top-left of the selection. Cells that fall
        /// past the last row or column are skipped. Text that is not a number, or that is negative,
        /// is stored as "0". Pasting two rows of three values at column 1 of a two-column grid
        /// fills only column 1 of those two rows.
        /// </summary>
        private void Command_einfuegen_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count == 0)
            {
                MessageBox.Show("Please select a cell to paste into.", Resources.rs_Einfügen, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DataGridViewCell pasteCell = GetLeftTopMostCell(dataGridView1);
            Dictionary<int, Dictionary<int, string>> parsedData;
            string parsedText = "";
            try
            {
                parsedText = Clipboard.GetText();
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<FormConsumptionNetMetering>().Error(ex.Message, ex);
                return;
            }

            parsedData = ParseClipoardcontent(parsedText);

            int rowindex = pasteCell.RowIndex;

            foreach (int key in parsedData.Keys)
            {
                int columnIndexCurrentCell = pasteCell.ColumnIndex;
                foreach (int key2 in parsedData[key].Keys)
                {
                    if (columnIndexCurrentCell <= dataGridView1.Columns.Count - 1 && rowindex <= dataGridView1.Rows.Count - 1)
                    {
                        DataGridViewCell cell = dataGridView1[columnIndexCurrentCell, rowindex];

                        if (double.TryParse(parsedData[key][key2], out double value) && value >= 0)
                        {
                            cell.Value = parsedData[key][key2];
                        }
                        else
                        {
                            cell.Value = "0";
                        }
                    }
                    // The column index still advances for skipped cells, so later values keep
                    // their relative positions.
                    columnIndexCurrentCell += 1;
                }
                rowindex += 1;
            }
        }

        private void RadioButton_Jahreswert_CheckedChanged(object sender, EventArgs e)
        {
            if (_refreshing) return;
            // Getdata runs before IsYearlyValue is switched, so the grid, still laid out for the
            // old mode, is read into the list of the old mode. The grid is rebuilt only if every
            // cell converts.
            if (!Getdata()) return;
            ViewModel.IsYearlyValue = radioButton_Jahreswert.Checked;
            Initialize();
        }

        /// <summary>
        /// Reads the grid in the old mode, then rebuilds it. Both radio handlers compute the same
        /// IsYearlyValue from opposite buttons, so either one firing leads to the same mode.
        /// </summary>
        private void RadioButton_Monatswerte_CheckedChanged(object sender, EventArgs e)
        {
            if (_refreshing) return;
            if (!Getdata()) return;
            ViewModel.IsYearlyValue = !radioButton_Monatswerte.Checked;
            Initialize();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // The Button sets OK before Click is raised, so assigning None here cancels the close
            // when a cell fails to convert.
            DialogResult = Getdata() ? DialogResult.OK : DialogResult.None;
        }

        /// <summary>
        /// The grid reuses its editing control, so the handler is removed before it is added again.
        /// This keeps one subscription, not one per edit.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= dataGridView1_EditingControlShowing_KeyPress;
            e.Control.KeyPress += dataGridView1_EditingControlShowing_KeyPress;
        }

        /// <summary>
        /// Replaces a value that does not parse, or that is negative, with "0". The !(value &gt;=
        /// 0) test also rejects NaN, which a plain value &lt; 0 check would let through.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double value;
            if (!double.TryParse(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), out value) || !(value >= 0))
            {
                dataGridView1[e.ColumnIndex, e.RowIndex].Value = "0";
                dataGridView1.UpdateCellValue(e.ColumnIndex, e.RowIndex);
            }
        }

        /// <summary>
        /// Wired to the help button, so it opens help rather than computing anything.
        /// </summary>
        private void Verbrauchsprofil_Button_compute_Click(object sender, EventArgs e)
        {
            Command_Hilfe_Click(sender, e);
        }

        /// <summary>
        /// F1 on the form opens the same help page as the help button.
        /// </summary>
        private void Form_profilgenerator_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Command_Hilfe_Click(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a six-row, four-column table holding the name field, the tariff note,
        /// the two mode buttons, the grid and the bottom button bar. The grid's edit, key and
        /// editing-control events, the OK click and the radio CheckedChanged handlers are all wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.tableLayoutPanel_main = new TableLayoutPanel();
            this.panel_UnterenLeisteundAussenrand = new Panel();
            this.button_Hilfe = new Button();
            this.button_Abbrechen = new Button();
            this.button_OK = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column_Monat = new DataGridViewTextBoxColumn();
            this.radioButton_Jahreswert = new RadioButton();
            this.label_Name = new Label();
            this.textBox_Name = new TextBox();
            this.panel_Hinweis = new Panel();
            this.pictureBoxInfo = new PictureBox();
            this.label_Hinweis = new Label();
            this.label_Zeit = new Label();
            this.radioButton_Monatswerte = new RadioButton();
            this.tableLayoutPanel_main.SuspendLayout();
            this.panel_UnterenLeisteundAussenrand.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel_Hinweis.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxInfo).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_main
            // 
            this.tableLayoutPanel_main.ColumnCount = 4;
            this.tableLayoutPanel_main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 141F));
            this.tableLayoutPanel_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            this.tableLayoutPanel_main.Controls.Add(this.panel_UnterenLeisteundAussenrand, 0, 5);
            this.tableLayoutPanel_main.Controls.Add(this.dataGridView1, 2, 3);
            this.tableLayoutPanel_main.Controls.Add(this.radioButton_Jahreswert, 1, 3);
            this.tableLayoutPanel_main.Controls.Add(this.label_Name, 1, 1);
            this.tableLayoutPanel_main.Controls.Add(this.textBox_Name, 2, 1);
            this.tableLayoutPanel_main.Controls.Add(this.panel_Hinweis, 2, 2);
            this.tableLayoutPanel_main.Controls.Add(this.label_Zeit, 1, 2);
            this.tableLayoutPanel_main.Controls.Add(this.radioButton_Monatswerte, 1, 4);
            this.tableLayoutPanel_main.Dock = DockStyle.Fill;
            this.tableLayoutPanel_main.Location = new Point(0, 0);
            this.tableLayoutPanel_main.Name = "tableLayoutPanel_main";
            this.tableLayoutPanel_main.RowCount = 6;
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Percent, 10.75697F));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Percent, 89.24303F));
            this.tableLayoutPanel_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLayoutPanel_main.Size = new Size(586, 458);
            this.tableLayoutPanel_main.TabIndex = 0;
            // 
            // panel_UnterenLeisteundAussenrand
            // 
            this.tableLayoutPanel_main.SetColumnSpan(this.panel_UnterenLeisteundAussenrand, 4);
            this.panel_UnterenLeisteundAussenrand.Controls.Add(this.button_Hilfe);
            this.panel_UnterenLeisteundAussenrand.Controls.Add(this.button_Abbrechen);
            this.panel_UnterenLeisteundAussenrand.Controls.Add(this.button_OK);
            this.panel_UnterenLeisteundAussenrand.Dock = DockStyle.Bottom;
            this.panel_UnterenLeisteundAussenrand.Location = new Point(3, 417);
            this.panel_UnterenLeisteundAussenrand.Name = "panel_UnterenLeisteundAussenrand";
            this.panel_UnterenLeisteundAussenrand.Size = new Size(580, 38);
            this.panel_UnterenLeisteundAussenrand.TabIndex = 12;
            // 
            // button_Hilfe
            // 
            this.button_Hilfe.Anchor = AnchorStyles.Right;
            this.button_Hilfe.FlatStyle = FlatStyle.System;
            this.button_Hilfe.Image = Images.help;
            this.button_Hilfe.ImeMode = ImeMode.NoControl;
            this.button_Hilfe.Location = new Point(364, 7);
            this.button_Hilfe.Margin = new Padding(4);
            this.button_Hilfe.Name = "button_Hilfe";
            this.button_Hilfe.Size = new Size(30, 25);
            this.button_Hilfe.TabIndex = 5;
            this.button_Hilfe.TabStop = false;
            this.button_Hilfe.TextImageRelation = TextImageRelation.ImageAboveText;
            this.button_Hilfe.UseVisualStyleBackColor = true;
            this.button_Hilfe.Click += new EventHandler(this.Verbrauchsprofil_Button_compute_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Anchor = AnchorStyles.Right;
            this.button_Abbrechen.DialogResult = DialogResult.Cancel;
            this.button_Abbrechen.FlatStyle = FlatStyle.System;
            this.button_Abbrechen.ImeMode = ImeMode.NoControl;
            this.button_Abbrechen.Location = new Point(487, 7);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new Size(80, 25);
            this.button_Abbrechen.TabIndex = 7;
            this.button_Abbrechen.Text = "Cancel";
            this.button_Abbrechen.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = AnchorStyles.Right;
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.FlatStyle = FlatStyle.System;
            this.button_OK.ImeMode = ImeMode.NoControl;
            this.button_OK.Location = new Point(401, 7);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(80, 25);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.OK_Button_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = SystemColors.Control;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column_Monat });
            this.tableLayoutPanel_main.SetColumnSpan(this.dataGridView1, 2);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(164, 161);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 100;
            this.tableLayoutPanel_main.SetRowSpan(this.dataGridView1, 2);
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new Size(419, 245);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.DataGridView_dataGridView1_KeyDown);
            // 
            // Column_Monat
            // 
            this.Column_Monat.HeaderText = "Month";
            this.Column_Monat.Name = "Column_Monat";
            this.Column_Monat.Width = 62;
            // 
            // radioButton_Jahreswert
            // 
            this.radioButton_Jahreswert.AutoSize = true;
            this.radioButton_Jahreswert.Location = new Point(23, 161);
            this.radioButton_Jahreswert.Name = "radioButton_Jahreswert";
            this.radioButton_Jahreswert.Size = new Size(76, 17);
            this.radioButton_Jahreswert.TabIndex = 0;
            this.radioButton_Jahreswert.TabStop = true;
            this.radioButton_Jahreswert.Text = "Yearly value";
            this.radioButton_Jahreswert.UseVisualStyleBackColor = true;
            this.radioButton_Jahreswert.CheckedChanged += new EventHandler(this.RadioButton_Jahreswert_CheckedChanged);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new Point(23, 20);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new Size(35, 13);
            this.label_Name.TabIndex = 13;
            this.label_Name.Text = "Name";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new Point(164, 23);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(397, 20);
            this.textBox_Name.TabIndex = 14;
            // 
            // panel_Hinweis
            // 
            this.panel_Hinweis.Controls.Add(this.pictureBoxInfo);
            this.panel_Hinweis.Controls.Add(this.label_Hinweis);
            this.panel_Hinweis.Dock = DockStyle.Fill;
            this.panel_Hinweis.Location = new Point(164, 63);
            this.panel_Hinweis.Name = "panel_Hinweis";
            this.panel_Hinweis.Size = new Size(397, 92);
            this.panel_Hinweis.TabIndex = 15;
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.Cursor = Cursors.Hand;
            this.pictureBoxInfo.Image = Images.meldungen_info;
            this.pictureBoxInfo.ImeMode = ImeMode.NoControl;
            this.pictureBoxInfo.Location = new Point(0, 30);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new Size(20, 22);
            this.pictureBoxInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxInfo.TabIndex = 12;
            this.pictureBoxInfo.TabStop = false;
            // 
            // label_Hinweis
            // 
            this.label_Hinweis.ForeColor = Color.Red;
            this.label_Hinweis.ImeMode = ImeMode.NoControl;
            this.label_Hinweis.Location = new Point(26, 0);
            this.label_Hinweis.Name = "label_Hinweis";
            this.label_Hinweis.Size = new Size(368, 92);
            this.label_Hinweis.TabIndex = 11;
            this.label_Hinweis.Text = "Note on tariff periods";
            this.label_Hinweis.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Zeit
            // 
            this.label_Zeit.Anchor = AnchorStyles.Left;
            this.label_Zeit.AutoSize = true;
            this.label_Zeit.Location = new Point(23, 102);
            this.label_Zeit.Name = "label_Zeit";
            this.label_Zeit.Size = new Size(92, 13);
            this.label_Zeit.TabIndex = 7;
            this.label_Zeit.Text = "Number of tariff zones";
            // 
            // radioButton_Monatswerte
            // 
            this.radioButton_Monatswerte.AutoSize = true;
            this.radioButton_Monatswerte.Location = new Point(23, 188);
            this.radioButton_Monatswerte.Name = "radioButton_Monatswerte";
            this.radioButton_Monatswerte.Size = new Size(86, 17);
            this.radioButton_Monatswerte.TabIndex = 9;
            this.radioButton_Monatswerte.TabStop = true;
            this.radioButton_Monatswerte.Text = "Monthly values";
            this.radioButton_Monatswerte.UseVisualStyleBackColor = true;
            this.radioButton_Monatswerte.CheckedChanged += new EventHandler(this.RadioButton_Monatswerte_CheckedChanged);
            // 
            // FormConsumptionNetMetering
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(586, 458);
            this.Controls.Add(this.tableLayoutPanel_main);
            this.Name = "FormConsumptionNetMetering";
            this.Text = "Net metering consumption";
            this.HelpRequested += new HelpEventHandler(this.Form_profilgenerator_HelpRequested);
            this.tableLayoutPanel_main.ResumeLayout(false);
            this.tableLayoutPanel_main.PerformLayout();
            this.panel_UnterenLeisteundAussenrand.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel_Hinweis.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBoxInfo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
