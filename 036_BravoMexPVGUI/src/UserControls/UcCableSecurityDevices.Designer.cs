namespace BravoMex.PV.GUI.UserControls
{
    partial class ucCableSecurityDevices
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.labelCorrespondingCable1 = new System.Windows.Forms.Label();
            this.buttonSaveAsDefault = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(213, 23);
            this.dataGrid.MaximumSize = new System.Drawing.Size(400, 0);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.Size = new System.Drawing.Size(397, 44);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentClick);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellMouseEnter);
            this.dataGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellMouseLeave);
            this.dataGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGrid_CellPainting);
            this.dataGrid.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGrid_CellValuePushed);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 403F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGrid, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCorrespondingCable1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSaveAsDefault, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(783, 70);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = Images.zeile_hinzufuegen;
            this.buttonAdd.Location = new System.Drawing.Point(618, 25);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(123, 32);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // labelCorrespondingCable1
            // 
            this.labelCorrespondingCable1.AutoSize = true;
            this.labelCorrespondingCable1.Location = new System.Drawing.Point(5, 25);
            this.labelCorrespondingCable1.Margin = new System.Windows.Forms.Padding(5);
            this.labelCorrespondingCable1.MaximumSize = new System.Drawing.Size(200, 0);
            this.labelCorrespondingCable1.Name = "labelCorrespondingCable1";
            this.labelCorrespondingCable1.Size = new System.Drawing.Size(123, 13);
            this.labelCorrespondingCable1.TabIndex = 2;
            this.labelCorrespondingCable1.Text = "Corresponding cable";
            this.labelCorrespondingCable1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSaveAsDefault
            // 
            this.buttonSaveAsDefault.Image = Images.speichern;
            this.buttonSaveAsDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSaveAsDefault.Location = new System.Drawing.Point(753, 25);
            this.buttonSaveAsDefault.Margin = new System.Windows.Forms.Padding(5);
            this.buttonSaveAsDefault.Name = "buttonSaveAsDefault";
            this.buttonSaveAsDefault.Size = new System.Drawing.Size(24, 24);
            this.buttonSaveAsDefault.TabIndex = 18;
            this.buttonSaveAsDefault.UseVisualStyleBackColor = true;
            this.buttonSaveAsDefault.Click += new System.EventHandler(this.buttonSaveAsDefault_Click);
            // 
            // ucCableSecurityDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(600, 70);
            this.Name = "ucCableSecurityDevices";
            this.Size = new System.Drawing.Size(783, 70);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Label labelCorrespondingCable1;
        public System.Windows.Forms.Button buttonSaveAsDefault;
    }
}
