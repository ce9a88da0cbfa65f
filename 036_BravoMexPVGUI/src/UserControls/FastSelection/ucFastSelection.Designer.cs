namespace BravoMex.PV.GUI.UserControls.FastSelection
{
    partial class ucFastSelection<T>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Label grpFastProductsSelection;
        private System.Windows.Forms.ComboBox cbxCompany;
        private System.Windows.Forms.ComboBox cbxProduct;
        private System.Windows.Forms.Button btnOpenProductWindow;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.CheckBox chkOnlyFavorites;
        private System.Windows.Forms.Button btnReplaceProduct;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblProductNotFoundWarning;
        private System.Windows.Forms.TableLayoutPanel pnlProductNotFoundWarning;
        private System.Windows.Forms.PictureBox picProductNotFoundWarning;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOldProduct;
        private System.Windows.Forms.Label lblOldProductWarning;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWarnings;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cbxCompany = new System.Windows.Forms.ComboBox();
            this.cbxProduct = new System.Windows.Forms.ComboBox();
            this.grpFastProductsSelection = new System.Windows.Forms.Label();
            this.btnOpenProductWindow = new System.Windows.Forms.Button();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.chkOnlyFavorites = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelWarnings = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelOldProduct = new System.Windows.Forms.TableLayoutPanel();
            this.lblOldProductWarning = new System.Windows.Forms.Label();
            this.btnReplaceProduct = new System.Windows.Forms.Button();
            this.pnlProductNotFoundWarning = new System.Windows.Forms.TableLayoutPanel();
            this.lblProductNotFoundWarning = new System.Windows.Forms.Label();
            this.picProductNotFoundWarning = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelWarnings.SuspendLayout();
            this.tableLayoutPanelOldProduct.SuspendLayout();
            this.pnlProductNotFoundWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProductNotFoundWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.lblCompany, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.cbxCompany, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.cbxProduct, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.grpFastProductsSelection, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.btnOpenProductWindow, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.btnShowAll, 3, 1);
            this.tableLayoutPanelMain.Controls.Add(this.chkOnlyFavorites, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelWarnings, 1, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(642, 130);
            this.tableLayoutPanelMain.TabIndex = 6;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(5, 5);
            this.lblCompany.Margin = new System.Windows.Forms.Padding(5);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(66, 13);
            this.lblCompany.TabIndex = 6;
            // 
            // cbxCompany
            // 
            this.cbxCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCompany.Location = new System.Drawing.Point(5, 30);
            this.cbxCompany.Margin = new System.Windows.Forms.Padding(5);
            this.cbxCompany.Name = "cbxCompany";
            this.cbxCompany.Size = new System.Drawing.Size(278, 21);
            this.cbxCompany.TabIndex = 2;
            this.cbxCompany.SelectedIndexChanged += new System.EventHandler(this.cbxCompany_SelectedIndexChanged);
            // 
            // cbxProduct
            // 
            this.cbxProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxProduct.Location = new System.Drawing.Point(293, 30);
            this.cbxProduct.Margin = new System.Windows.Forms.Padding(5);
            this.cbxProduct.Name = "cbxProduct";
            this.cbxProduct.Size = new System.Drawing.Size(278, 21);
            this.cbxProduct.TabIndex = 3;
            this.cbxProduct.SelectedIndexChanged += new System.EventHandler(this.cbxProduct_SelectedIndexChanged);
            // 
            // grpFastProductsSelection
            // 
            this.grpFastProductsSelection.AutoSize = true;
            this.grpFastProductsSelection.Location = new System.Drawing.Point(293, 5);
            this.grpFastProductsSelection.Margin = new System.Windows.Forms.Padding(5);
            this.grpFastProductsSelection.Name = "grpFastProductsSelection";
            this.grpFastProductsSelection.Size = new System.Drawing.Size(60, 13);
            this.grpFastProductsSelection.TabIndex = 1;
            // 
            // btnOpenProductWindow
            // 
            this.btnOpenProductWindow.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpenProductWindow.Image = Images.meldungen_info;
            this.btnOpenProductWindow.Location = new System.Drawing.Point(581, 30);
            this.btnOpenProductWindow.Margin = new System.Windows.Forms.Padding(5);
            this.btnOpenProductWindow.Name = "btnOpenProductWindow";
            this.btnOpenProductWindow.Size = new System.Drawing.Size(23, 23);
            this.btnOpenProductWindow.TabIndex = 4;
            this.btnOpenProductWindow.UseVisualStyleBackColor = true;
            this.btnOpenProductWindow.Click += new System.EventHandler(this.btnOpenProductWindow_Click_OpenProductWindow);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Image = Images.tabelle;
            this.btnShowAll.Location = new System.Drawing.Point(614, 30);
            this.btnShowAll.Margin = new System.Windows.Forms.Padding(5);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(23, 23);
            this.btnShowAll.TabIndex = 5;
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // chkOnlyFavorites
            // 
            this.chkOnlyFavorites.AutoSize = true;
            this.chkOnlyFavorites.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkOnlyFavorites.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkOnlyFavorites.Location = new System.Drawing.Point(5, 63);
            this.chkOnlyFavorites.Margin = new System.Windows.Forms.Padding(5);
            this.chkOnlyFavorites.Name = "chkOnlyFavorites";
            this.chkOnlyFavorites.Size = new System.Drawing.Size(278, 62);
            this.chkOnlyFavorites.TabIndex = 2;
            this.chkOnlyFavorites.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkOnlyFavorites.UseVisualStyleBackColor = true;
            this.chkOnlyFavorites.CheckedChanged += new System.EventHandler(this.chkOnlyFavorites_CheckedChanged);
            // 
            // tableLayoutPanelWarnings
            // 
            this.tableLayoutPanelWarnings.ColumnCount = 1;
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelWarnings, 3);
            this.tableLayoutPanelWarnings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelWarnings.Controls.Add(this.tableLayoutPanelOldProduct, 0, 1);
            this.tableLayoutPanelWarnings.Controls.Add(this.pnlProductNotFoundWarning, 0, 0);
            this.tableLayoutPanelWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelWarnings.Location = new System.Drawing.Point(291, 61);
            this.tableLayoutPanelWarnings.Name = "tableLayoutPanelWarnings";
            this.tableLayoutPanelWarnings.RowCount = 2;
            this.tableLayoutPanelWarnings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWarnings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelWarnings.Size = new System.Drawing.Size(348, 66);
            this.tableLayoutPanelWarnings.TabIndex = 10;
            // 
            // tableLayoutPanelOldProduct
            // 
            this.tableLayoutPanelOldProduct.AutoSize = true;
            this.tableLayoutPanelOldProduct.ColumnCount = 2;
            this.tableLayoutPanelOldProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOldProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelOldProduct.Controls.Add(this.lblOldProductWarning, 0, 0);
            this.tableLayoutPanelOldProduct.Controls.Add(this.btnReplaceProduct, 1, 0);
            this.tableLayoutPanelOldProduct.Location = new System.Drawing.Point(3, 35);
            this.tableLayoutPanelOldProduct.Name = "tableLayoutPanelOldProduct";
            this.tableLayoutPanelOldProduct.RowCount = 1;
            this.tableLayoutPanelOldProduct.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelOldProduct.Size = new System.Drawing.Size(223, 23);
            this.tableLayoutPanelOldProduct.TabIndex = 9;
            // 
            // lblOldProductWarning
            // 
            this.lblOldProductWarning.AutoSize = true;
            this.lblOldProductWarning.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblOldProductWarning.Location = new System.Drawing.Point(2, 5);
            this.lblOldProductWarning.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.lblOldProductWarning.Name = "lblOldProductWarning";
            this.lblOldProductWarning.Size = new System.Drawing.Size(132, 13);
            this.lblOldProductWarning.TabIndex = 7;
            // 
            // btnReplaceProduct
            // 
            this.btnReplaceProduct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReplaceProduct.AutoSize = true;
            this.btnReplaceProduct.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReplaceProduct.Location = new System.Drawing.Point(136, 0);
            this.btnReplaceProduct.Margin = new System.Windows.Forms.Padding(0);
            this.btnReplaceProduct.Name = "btnReplaceProduct";
            this.btnReplaceProduct.Size = new System.Drawing.Size(87, 23);
            this.btnReplaceProduct.TabIndex = 5;
            this.btnReplaceProduct.UseVisualStyleBackColor = true;
            this.btnReplaceProduct.Click += new System.EventHandler(this.btnReplaceProduct_Click);
            // 
            // pnlProductNotFoundWarning
            // 
            this.pnlProductNotFoundWarning.AutoSize = true;
            this.pnlProductNotFoundWarning.ColumnCount = 2;
            this.pnlProductNotFoundWarning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlProductNotFoundWarning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlProductNotFoundWarning.Controls.Add(this.lblProductNotFoundWarning, 1, 0);
            this.pnlProductNotFoundWarning.Controls.Add(this.picProductNotFoundWarning, 0, 0);
            this.pnlProductNotFoundWarning.Location = new System.Drawing.Point(3, 3);
            this.pnlProductNotFoundWarning.Name = "pnlProductNotFoundWarning";
            this.pnlProductNotFoundWarning.RowCount = 1;
            this.pnlProductNotFoundWarning.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlProductNotFoundWarning.Size = new System.Drawing.Size(342, 26);
            this.pnlProductNotFoundWarning.TabIndex = 8;
            // 
            // lblProductNotFoundWarning
            // 
            this.lblProductNotFoundWarning.AutoSize = true;
            this.lblProductNotFoundWarning.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblProductNotFoundWarning.Location = new System.Drawing.Point(27, 0);
            this.lblProductNotFoundWarning.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblProductNotFoundWarning.Name = "lblProductNotFoundWarning";
            this.lblProductNotFoundWarning.Size = new System.Drawing.Size(310, 26);
            this.lblProductNotFoundWarning.TabIndex = 7;
            // 
            // picProductNotFoundWarning
            // 
            this.picProductNotFoundWarning.Image = Images.meldungen_warnung;
            this.picProductNotFoundWarning.Location = new System.Drawing.Point(3, 3);
            this.picProductNotFoundWarning.Name = "picProductNotFoundWarning";
            this.picProductNotFoundWarning.Size = new System.Drawing.Size(16, 16);
            this.picProductNotFoundWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picProductNotFoundWarning.TabIndex = 8;
            this.picProductNotFoundWarning.TabStop = false;
            // 
            // ucFastSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ucFastSelection";
            this.Size = new System.Drawing.Size(642, 130);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelWarnings.ResumeLayout(false);
            this.tableLayoutPanelWarnings.PerformLayout();
            this.tableLayoutPanelOldProduct.ResumeLayout(false);
            this.tableLayoutPanelOldProduct.PerformLayout();
            this.pnlProductNotFoundWarning.ResumeLayout(false);
            this.pnlProductNotFoundWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProductNotFoundWarning)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
