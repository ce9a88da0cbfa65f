/*
 * Shows six date pickers in three pairs for one ConsumptionGeneratedViewModelItem and writes each
 * picker change straight back into that item. The constructor builds the layout, applies the
 * shared GuiConfig settings, sets texts from resources and gives every picker a custom format.
 * LoadValues must run before the user edits a picker, because each ValueChanged handler writes
 * through the stored item. Edits land in the item immediately, so nothing in this form undoes them
 * when Cancel closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Consumption;


namespace BravoMex.PV.GUI.Forms
{
    public class FormUrlaub : Form
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelButtons;
        private Button buttonCancel;
        private Button buttonOK;
        private TableLayoutPanel tableLayoutPanelDates;
        private Panel panelDates;
        private Label labelBis1;
        private Label labelVon1;
        private Label labelBis;
        private Label labelVon;
        private Label labelBis2;
        private Label labelVon2;
        private DateTimePicker dateTimePickerVon1;
        private DateTimePicker dateTimePickerVon;
        private DateTimePicker dateTimePickerBis2;
        private DateTimePicker dateTimePickerVon2;
        private DateTimePicker dateTimePickerBis1;
        private DateTimePicker dateTimePickerBis;

        public FormUrlaub()
            {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            this.BackColor = GuiConfig.Instance.BackGround;

            this.InitialiseValues();
 
            this.SetDTP(this.dateTimePickerVon1);
            this.SetDTP(this.dateTimePickerBis);
            this.SetDTP(this.dateTimePickerBis1);
            this.SetDTP(this.dateTimePickerVon2);
            this.SetDTP(this.dateTimePickerBis2);
            this.SetDTP(this.dateTimePickerVon);
        }

        private ConsumptionGeneratedViewModelItem consumptionItem;
        public void LoadValues(ConsumptionGeneratedViewModelItem data)
        {
            
           // The item is stored before the pickers are set because each Value assignment below can
           // raise ValueChanged, and that handler writes into consumptionItem. Each incoming value
           // must also lie within the picker's MinDate to MaxDate range from InitializeComponent,
           // or the setter throws ArgumentOutOfRangeException.
           this.consumptionItem = data;

            dateTimePickerVon.Value = data.Von;
            dateTimePickerBis.Value = data.Bis;

            this.dateTimePickerVon1.Value = data.Von1;
            dateTimePickerBis1.Value = data.Bis1;

            dateTimePickerVon2.Value = data.Von2;
            dateTimePickerBis2.Value = data.Bis2;

        }

        private void InitialiseValues()
            {
            Text = Resources.RS_Urlaubszeiten;
            // Chained assignment gives the three labels of each column the same resource text.
            labelVon.Text = labelVon1.Text = labelVon2.Text = Resources.RS_Von;
            labelBis.Text = labelBis1.Text = labelBis2.Text = Resources.RS_Bis;
            buttonOK.Text = Resources.RS_OK;
            buttonCancel.Text = Resources.RS_Abbrechen;
            }


        private void SetDTP(DateTimePicker c)
            {
            c.Format = DateTimePickerFormat.Custom;
            c.CustomFormat = Resources.RS_dd_MM;
            }

        /// <summary>
        /// Each handler copies one picker into the matching property of the item.
        /// InitializeComponent wires the handlers only after it sets the initial Value, so building
        /// the form does not call them.
        /// </summary>
        private void dateTimePickerVon_ValueChanged(object c, EventArgs e) 
        {
            consumptionItem.Von = dateTimePickerVon.Value;
        }

        private void dateTimePickerBis_ValueChanged(object c, EventArgs e)
        {
            consumptionItem.Bis = dateTimePickerBis.Value;
        }

        private void dateTimePickerVon1_ValueChanged(object c, EventArgs e)
        {
            consumptionItem.Von1 = dateTimePickerVon1.Value;
        }

        private void dateTimePickerBis1_ValueChanged(object c, EventArgs e)
        {
            consumptionItem.Bis1 = dateTimePickerBis1.Value;
        }

        private void dateTimePickerVon2_ValueChanged(object c, EventArgs e)
        {
            consumptionItem.Von2 = dateTimePickerVon2.Value;
        }

        private void dateTimePickerBis2_ValueChanged(object c, EventArgs e)
        {
            consumptionItem.Bis2 = dateTimePickerBis2.Value;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only
            // base.Dispose does work.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanelMain = new TableLayoutPanel();
            panelButtons = new Panel();
            buttonCancel = new Button();
            buttonOK = new Button();
            tableLayoutPanelDates = new TableLayoutPanel();
            panelDates = new Panel();
            dateTimePickerBis2 = new DateTimePicker();
            dateTimePickerVon2 = new DateTimePicker();
            dateTimePickerBis1 = new DateTimePicker();
            dateTimePickerBis = new DateTimePicker();
            dateTimePickerVon = new DateTimePicker();
            dateTimePickerVon1 = new DateTimePicker();
            labelBis2 = new Label();
            labelVon2 = new Label();
            labelBis1 = new Label();
            labelVon1 = new Label();
            labelBis = new Label();
            labelVon = new Label();
            tableLayoutPanelMain.SuspendLayout();
            panelButtons.SuspendLayout();
            tableLayoutPanelDates.SuspendLayout();
            panelDates.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.BackColor = Color.Transparent;
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.Controls.Add(panelButtons, 0, 1);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelDates, 0, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Margin = new Padding(2);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            tableLayoutPanelMain.Size = new Size(343, 202);
            tableLayoutPanelMain.TabIndex = 3;
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Dock = DockStyle.Fill;
            panelButtons.Location = new Point(3, 169);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(337, 30);
            panelButtons.TabIndex = 2;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatStyle = FlatStyle.System;
            buttonCancel.Location = new Point(254, 4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(80, 25);
            buttonCancel.TabIndex = 4;
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.FlatStyle = FlatStyle.System;
            buttonOK.Location = new Point(168, 4);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(80, 25);
            buttonOK.TabIndex = 3;
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelDates
            // 
            tableLayoutPanelDates.ColumnCount = 4;
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanelDates.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            tableLayoutPanelDates.Controls.Add(panelDates, 1, 1);
            tableLayoutPanelDates.Dock = DockStyle.Fill;
            tableLayoutPanelDates.Location = new Point(3, 3);
            tableLayoutPanelDates.Name = "tableLayoutPanelDates";
            tableLayoutPanelDates.RowCount = 6;
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            tableLayoutPanelDates.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanelDates.Size = new Size(337, 160);
            tableLayoutPanelDates.TabIndex = 1;
            tableLayoutPanelDates.SetColumnSpan(panelDates, 2);
            // 
            // panelDates
            // 
            panelDates.Controls.Add(dateTimePickerBis2);
            panelDates.Controls.Add(dateTimePickerVon2);
            panelDates.Controls.Add(dateTimePickerBis1);
            panelDates.Controls.Add(dateTimePickerBis);
            panelDates.Controls.Add(dateTimePickerVon);
            panelDates.Controls.Add(dateTimePickerVon1);
            panelDates.Controls.Add(labelBis2);
            panelDates.Controls.Add(labelVon2);
            panelDates.Controls.Add(labelBis1);
            panelDates.Controls.Add(labelVon1);
            panelDates.Controls.Add(labelBis);
            panelDates.Controls.Add(labelVon);
            panelDates.Dock = DockStyle.Fill;
            panelDates.Location = new Point(13, 13);
            panelDates.Name = "panelDates";
            tableLayoutPanelDates.SetRowSpan(panelDates, 4);
            panelDates.Size = new Size(310, 134);
            panelDates.TabIndex = 0;
            // 
            // dateTimePickerBis2
            // 
            dateTimePickerBis2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateTimePickerBis2.Location = new Point(143, 85);
            dateTimePickerBis2.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
            dateTimePickerBis2.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerBis2.Name = "dateTimePickerBis2";
            dateTimePickerBis2.Size = new Size(55, 20);
            dateTimePickerBis2.TabIndex = 15;
            dateTimePickerBis2.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerBis2.ValueChanged += new EventHandler(dateTimePickerBis2_ValueChanged);
            // 
            // dateTimePickerVon2
            // 
            dateTimePickerVon2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateTimePickerVon2.Location = new Point(56, 85);
            dateTimePickerVon2.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
            dateTimePickerVon2.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerVon2.Name = "dateTimePickerVon2";
            dateTimePickerVon2.Size = new Size(55, 20);
            dateTimePickerVon2.TabIndex = 14;
            dateTimePickerVon2.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerVon2.ValueChanged += new EventHandler(dateTimePickerVon2_ValueChanged);
            // 
            // dateTimePickerBis1
            // 
            dateTimePickerBis1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateTimePickerBis1.Location = new Point(143, 46);
            dateTimePickerBis1.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
            dateTimePickerBis1.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerBis1.Name = "dateTimePickerBis1";
            dateTimePickerBis1.Size = new Size(55, 20);
            dateTimePickerBis1.TabIndex = 13;
            dateTimePickerBis1.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerBis1.ValueChanged += new EventHandler(dateTimePickerBis1_ValueChanged);
            // 
            // dateTimePickerBis
            // 
            dateTimePickerBis.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateTimePickerBis.Location = new Point(143, 11);
            dateTimePickerBis.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
            dateTimePickerBis.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerBis.Name = "dateTimePickerBis";
            dateTimePickerBis.Size = new Size(55, 20);
            dateTimePickerBis.TabIndex = 12;
            dateTimePickerBis.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerBis.ValueChanged += new EventHandler(dateTimePickerBis_ValueChanged);
            // 
            // dateTimePickerVon
            // 
            dateTimePickerVon.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateTimePickerVon.Location = new Point(56, 11);
            dateTimePickerVon.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
            dateTimePickerVon.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerVon.Name = "dateTimePickerVon";
            dateTimePickerVon.Size = new Size(55, 20);
            dateTimePickerVon.TabIndex = 11;
            dateTimePickerVon.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerVon.ValueChanged += new EventHandler(dateTimePickerVon_ValueChanged);
            // 
            // dateTimePickerVon1
            // 
            dateTimePickerVon1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dateTimePickerVon1.Location = new Point(56, 46);
            dateTimePickerVon1.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
            dateTimePickerVon1.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerVon1.Name = "dateTimePickerVon1";
            dateTimePickerVon1.Size = new Size(55, 20);
            dateTimePickerVon1.TabIndex = 6;
            dateTimePickerVon1.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            dateTimePickerVon1.ValueChanged += new EventHandler(dateTimePickerVon1_ValueChanged);
            // 
            // labelBis2
            // 
            labelBis2.AutoSize = true;
            labelBis2.Location = new Point(117, 91);
            labelBis2.Name = "labelBis2";
            labelBis2.Size = new Size(20, 13);
            labelBis2.TabIndex = 5;
            // 
            // labelVon2
            // 
            labelVon2.AutoSize = true;
            labelVon2.Location = new Point(25, 91);
            labelVon2.Name = "labelVon2";
            labelVon2.Size = new Size(25, 13);
            labelVon2.TabIndex = 4;
            // 
            // labelBis1
            // 
            labelBis1.AutoSize = true;
            labelBis1.Location = new Point(117, 51);
            labelBis1.Name = "labelBis1";
            labelBis1.Size = new Size(20, 13);
            labelBis1.TabIndex = 3;
            // 
            // labelVon1
            // 
            labelVon1.AutoSize = true;
            labelVon1.Location = new Point(25, 51);
            labelVon1.Name = "labelVon1";
            labelVon1.Size = new Size(25, 13);
            labelVon1.TabIndex = 2;
            // 
            // labelBis
            // 
            labelBis.AutoSize = true;
            labelBis.Location = new Point(117, 16);
            labelBis.Name = "labelBis";
            labelBis.Size = new Size(20, 13);
            labelBis.TabIndex = 1;
            // 
            // labelVon
            // 
            labelVon.AutoSize = true;
            labelVon.Location = new Point(25, 16);
            labelVon.Name = "labelVon";
            labelVon.Size = new Size(25, 13);
            labelVon.TabIndex = 0;
            // 
            // FormUrlaub
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(343, 202);
            this.Controls.Add(tableLayoutPanelMain);
            this.Name = "FormUrlaub";
            tableLayoutPanelMain.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            tableLayoutPanelDates.ResumeLayout(false);
            panelDates.ResumeLayout(false);
            panelDates.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
