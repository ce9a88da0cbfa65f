namespace QuareTix.GlobalResources
{
    partial class FormResourceStringUsageFinder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_SelectSlnFile = new System.Windows.Forms.Button();
            this.gb_SlnFile = new System.Windows.Forms.GroupBox();
            this.tb_projectList = new System.Windows.Forms.TextBox();
            this.tb_slnPath = new System.Windows.Forms.TextBox();
            this.gb_MainAssembly = new System.Windows.Forms.GroupBox();
            this.label_selectMethod = new System.Windows.Forms.Label();
            this.cb_mainAssemblyMethods = new System.Windows.Forms.ComboBox();
            this.label_selectType = new System.Windows.Forms.Label();
            this.cb_mainAssemblyTypes = new System.Windows.Forms.ComboBox();
            this.tb_assemblyPath = new System.Windows.Forms.TextBox();
            this.bt_selectMainAssembly = new System.Windows.Forms.Button();
            this.tb_tag = new System.Windows.Forms.TextBox();
            this.bt_TagResxFile = new System.Windows.Forms.Button();
            this.label_tag = new System.Windows.Forms.Label();
            this.gb_Resx = new System.Windows.Forms.GroupBox();
            this.label_info = new System.Windows.Forms.Label();
            this.tb_resxFilePath = new System.Windows.Forms.TextBox();
            this.bt_SelectResxFile = new System.Windows.Forms.Button();
            this.gb_ResourceAssembly = new System.Windows.Forms.GroupBox();
            this.label_selectResourcesType = new System.Windows.Forms.Label();
            this.cb_resourceTypes = new System.Windows.Forms.ComboBox();
            this.tb_ResourceAssembly = new System.Windows.Forms.TextBox();
            this.bt_selectResourceAssembly = new System.Windows.Forms.Button();
            this.gb_SlnFile.SuspendLayout();
            this.gb_MainAssembly.SuspendLayout();
            this.gb_Resx.SuspendLayout();
            this.gb_ResourceAssembly.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_SelectSlnFile
            // 
            this.btn_SelectSlnFile.Location = new System.Drawing.Point(6, 19);
            this.btn_SelectSlnFile.Name = "btn_SelectSlnFile";
            this.btn_SelectSlnFile.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectSlnFile.TabIndex = 0;
            this.btn_SelectSlnFile.Text = "Select";
            this.btn_SelectSlnFile.UseVisualStyleBackColor = true;
            this.btn_SelectSlnFile.Click += new System.EventHandler(this.btn_SelectSlnFile_Click);
            // 
            // gb_SlnFile
            // 
            this.gb_SlnFile.Controls.Add(this.tb_projectList);
            this.gb_SlnFile.Controls.Add(this.tb_slnPath);
            this.gb_SlnFile.Controls.Add(this.btn_SelectSlnFile);
            this.gb_SlnFile.Location = new System.Drawing.Point(12, 12);
            this.gb_SlnFile.Name = "gb_SlnFile";
            this.gb_SlnFile.Size = new System.Drawing.Size(333, 525);
            this.gb_SlnFile.TabIndex = 1;
            this.gb_SlnFile.TabStop = false;
            this.gb_SlnFile.Text = "Solution File";
            // 
            // tb_projectList
            // 
            this.tb_projectList.Location = new System.Drawing.Point(6, 48);
            this.tb_projectList.Multiline = true;
            this.tb_projectList.Name = "tb_projectList";
            this.tb_projectList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_projectList.Size = new System.Drawing.Size(317, 471);
            this.tb_projectList.TabIndex = 2;
            // 
            // tb_slnPath
            // 
            this.tb_slnPath.Location = new System.Drawing.Point(87, 22);
            this.tb_slnPath.Name = "tb_slnPath";
            this.tb_slnPath.Size = new System.Drawing.Size(236, 20);
            this.tb_slnPath.TabIndex = 1;
            // 
            // gb_MainAssembly
            // 
            this.gb_MainAssembly.Controls.Add(this.label_selectMethod);
            this.gb_MainAssembly.Controls.Add(this.cb_mainAssemblyMethods);
            this.gb_MainAssembly.Controls.Add(this.label_selectType);
            this.gb_MainAssembly.Controls.Add(this.cb_mainAssemblyTypes);
            this.gb_MainAssembly.Controls.Add(this.tb_assemblyPath);
            this.gb_MainAssembly.Controls.Add(this.bt_selectMainAssembly);
            this.gb_MainAssembly.Location = new System.Drawing.Point(351, 12);
            this.gb_MainAssembly.Name = "gb_MainAssembly";
            this.gb_MainAssembly.Size = new System.Drawing.Size(486, 171);
            this.gb_MainAssembly.TabIndex = 3;
            this.gb_MainAssembly.TabStop = false;
            this.gb_MainAssembly.Text = "Main-Assembly";
            // 
            // label_selectMethod
            // 
            this.label_selectMethod.AutoSize = true;
            this.label_selectMethod.Location = new System.Drawing.Point(7, 127);
            this.label_selectMethod.Name = "label_selectMethod";
            this.label_selectMethod.Size = new System.Drawing.Size(221, 13);
            this.label_selectMethod.TabIndex = 5;
            this.label_selectMethod.Text = "Select the method that defines the entry-point";
            // 
            // cb_mainAssemblyMethods
            // 
            this.cb_mainAssemblyMethods.FormattingEnabled = true;
            this.cb_mainAssemblyMethods.Location = new System.Drawing.Point(6, 143);
            this.cb_mainAssemblyMethods.Name = "cb_mainAssemblyMethods";
            this.cb_mainAssemblyMethods.Size = new System.Drawing.Size(474, 21);
            this.cb_mainAssemblyMethods.TabIndex = 4;
            this.cb_mainAssemblyMethods.SelectedIndexChanged += new System.EventHandler(this.cb_mainAssemblyMethods_SelectedIndexChanged);
            // 
            // label_selectType
            // 
            this.label_selectType.AutoSize = true;
            this.label_selectType.Location = new System.Drawing.Point(7, 74);
            this.label_selectType.Name = "label_selectType";
            this.label_selectType.Size = new System.Drawing.Size(248, 13);
            this.label_selectType.TabIndex = 3;
            this.label_selectType.Text = "Select the Type that defines the entry-point-method";
            // 
            // cb_mainAssemblyTypes
            // 
            this.cb_mainAssemblyTypes.FormattingEnabled = true;
            this.cb_mainAssemblyTypes.Location = new System.Drawing.Point(6, 90);
            this.cb_mainAssemblyTypes.Name = "cb_mainAssemblyTypes";
            this.cb_mainAssemblyTypes.Size = new System.Drawing.Size(474, 21);
            this.cb_mainAssemblyTypes.TabIndex = 2;
            this.cb_mainAssemblyTypes.SelectedIndexChanged += new System.EventHandler(this.cb_mainAssemblyTypes_SelectedIndexChanged);
            // 
            // tb_assemblyPath
            // 
            this.tb_assemblyPath.Location = new System.Drawing.Point(87, 22);
            this.tb_assemblyPath.Name = "tb_assemblyPath";
            this.tb_assemblyPath.Size = new System.Drawing.Size(393, 20);
            this.tb_assemblyPath.TabIndex = 1;
            // 
            // bt_selectMainAssembly
            // 
            this.bt_selectMainAssembly.Location = new System.Drawing.Point(6, 19);
            this.bt_selectMainAssembly.Name = "bt_selectMainAssembly";
            this.bt_selectMainAssembly.Size = new System.Drawing.Size(75, 23);
            this.bt_selectMainAssembly.TabIndex = 0;
            this.bt_selectMainAssembly.Text = "Select";
            this.bt_selectMainAssembly.UseVisualStyleBackColor = true;
            this.bt_selectMainAssembly.Click += new System.EventHandler(this.bt_selectMainAssembly_Click);
            // 
            // tb_tag
            // 
            this.tb_tag.Location = new System.Drawing.Point(191, 79);
            this.tb_tag.Name = "tb_tag";
            this.tb_tag.Size = new System.Drawing.Size(100, 20);
            this.tb_tag.TabIndex = 6;
            this.tb_tag.Text = "Presentation";
            // 
            // bt_TagResxFile
            // 
            this.bt_TagResxFile.Location = new System.Drawing.Point(6, 62);
            this.bt_TagResxFile.Name = "bt_TagResxFile";
            this.bt_TagResxFile.Size = new System.Drawing.Size(179, 37);
            this.bt_TagResxFile.TabIndex = 7;
            this.bt_TagResxFile.Text = "Tag used resources";
            this.bt_TagResxFile.UseVisualStyleBackColor = true;
            this.bt_TagResxFile.Click += new System.EventHandler(this.bt_tag_Click);
            // 
            // label_tag
            // 
            this.label_tag.AutoSize = true;
            this.label_tag.Location = new System.Drawing.Point(191, 63);
            this.label_tag.Name = "label_tag";
            this.label_tag.Size = new System.Drawing.Size(26, 13);
            this.label_tag.TabIndex = 8;
            this.label_tag.Text = "Tag";
            // 
            // gb_Resx
            // 
            this.gb_Resx.Controls.Add(this.label_info);
            this.gb_Resx.Controls.Add(this.tb_resxFilePath);
            this.gb_Resx.Controls.Add(this.label_tag);
            this.gb_Resx.Controls.Add(this.bt_SelectResxFile);
            this.gb_Resx.Controls.Add(this.bt_TagResxFile);
            this.gb_Resx.Controls.Add(this.tb_tag);
            this.gb_Resx.Location = new System.Drawing.Point(351, 392);
            this.gb_Resx.Name = "gb_Resx";
            this.gb_Resx.Size = new System.Drawing.Size(630, 111);
            this.gb_Resx.TabIndex = 6;
            this.gb_Resx.TabStop = false;
            this.gb_Resx.Text = "Resource-File to tag";
            // 
            // label_info
            // 
            this.label_info.AutoSize = true;
            this.label_info.Location = new System.Drawing.Point(402, 79);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(25, 13);
            this.label_info.TabIndex = 9;
            this.label_info.Text = "Info";
            // 
            // tb_resxFilePath
            // 
            this.tb_resxFilePath.Location = new System.Drawing.Point(87, 22);
            this.tb_resxFilePath.Name = "tb_resxFilePath";
            this.tb_resxFilePath.Size = new System.Drawing.Size(537, 20);
            this.tb_resxFilePath.TabIndex = 1;
            // 
            // bt_SelectResxFile
            // 
            this.bt_SelectResxFile.Location = new System.Drawing.Point(6, 19);
            this.bt_SelectResxFile.Name = "bt_SelectResxFile";
            this.bt_SelectResxFile.Size = new System.Drawing.Size(75, 23);
            this.bt_SelectResxFile.TabIndex = 0;
            this.bt_SelectResxFile.Text = "Select";
            this.bt_SelectResxFile.UseVisualStyleBackColor = true;
            this.bt_SelectResxFile.Click += new System.EventHandler(this.bt_SelectResource_Click);
            // 
            // gb_ResourceAssembly
            // 
            this.gb_ResourceAssembly.Controls.Add(this.label_selectResourcesType);
            this.gb_ResourceAssembly.Controls.Add(this.cb_resourceTypes);
            this.gb_ResourceAssembly.Controls.Add(this.tb_ResourceAssembly);
            this.gb_ResourceAssembly.Controls.Add(this.bt_selectResourceAssembly);
            this.gb_ResourceAssembly.Location = new System.Drawing.Point(351, 233);
            this.gb_ResourceAssembly.Name = "gb_ResourceAssembly";
            this.gb_ResourceAssembly.Size = new System.Drawing.Size(486, 116);
            this.gb_ResourceAssembly.TabIndex = 6;
            this.gb_ResourceAssembly.TabStop = false;
            this.gb_ResourceAssembly.Text = "Resource-Assembly";
            // 
            // label_selectResourcesType
            // 
            this.label_selectResourcesType.AutoSize = true;
            this.label_selectResourcesType.Location = new System.Drawing.Point(6, 61);
            this.label_selectResourcesType.Name = "label_selectResourcesType";
            this.label_selectResourcesType.Size = new System.Drawing.Size(122, 13);
            this.label_selectResourcesType.TabIndex = 7;
            this.label_selectResourcesType.Text = "Select the resource type";
            // 
            // cb_resourceTypes
            // 
            this.cb_resourceTypes.FormattingEnabled = true;
            this.cb_resourceTypes.Location = new System.Drawing.Point(5, 77);
            this.cb_resourceTypes.Name = "cb_resourceTypes";
            this.cb_resourceTypes.Size = new System.Drawing.Size(474, 21);
            this.cb_resourceTypes.TabIndex = 6;
            this.cb_resourceTypes.SelectedIndexChanged += new System.EventHandler(this.cb_resourceTypes_SelectedIndexChanged);
            // 
            // tb_ResourceAssembly
            // 
            this.tb_ResourceAssembly.Location = new System.Drawing.Point(87, 22);
            this.tb_ResourceAssembly.Name = "tb_ResourceAssembly";
            this.tb_ResourceAssembly.Size = new System.Drawing.Size(393, 20);
            this.tb_ResourceAssembly.TabIndex = 1;
            // 
            // bt_selectResourceAssembly
            // 
            this.bt_selectResourceAssembly.Location = new System.Drawing.Point(6, 19);
            this.bt_selectResourceAssembly.Name = "bt_selectResourceAssembly";
            this.bt_selectResourceAssembly.Size = new System.Drawing.Size(75, 23);
            this.bt_selectResourceAssembly.TabIndex = 0;
            this.bt_selectResourceAssembly.Text = "Select";
            this.bt_selectResourceAssembly.UseVisualStyleBackColor = true;
            this.bt_selectResourceAssembly.Click += new System.EventHandler(this.bt_selectResourceAssembly_Click);
            // 
            // FormResourceStringUsageFinder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 549);
            this.Controls.Add(this.gb_ResourceAssembly);
            this.Controls.Add(this.gb_Resx);
            this.Controls.Add(this.gb_MainAssembly);
            this.Controls.Add(this.gb_SlnFile);
            this.Name = "FormResourceStringUsageFinder";
            this.Text = "ResourceStringUsageFinder";
            this.gb_SlnFile.ResumeLayout(false);
            this.gb_SlnFile.PerformLayout();
            this.gb_MainAssembly.ResumeLayout(false);
            this.gb_MainAssembly.PerformLayout();
            this.gb_Resx.ResumeLayout(false);
            this.gb_Resx.PerformLayout();
            this.gb_ResourceAssembly.ResumeLayout(false);
            this.gb_ResourceAssembly.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_SelectSlnFile;
        private System.Windows.Forms.GroupBox gb_SlnFile;
        private System.Windows.Forms.TextBox tb_slnPath;
        private System.Windows.Forms.TextBox tb_projectList;
        private System.Windows.Forms.GroupBox gb_MainAssembly;
        private System.Windows.Forms.TextBox tb_assemblyPath;
        private System.Windows.Forms.Button bt_selectMainAssembly;
        private System.Windows.Forms.Label label_selectType;
        private System.Windows.Forms.ComboBox cb_mainAssemblyTypes;
        private System.Windows.Forms.Label label_selectMethod;
        private System.Windows.Forms.ComboBox cb_mainAssemblyMethods;
        private System.Windows.Forms.Label label_tag;
        private System.Windows.Forms.Button bt_TagResxFile;
        private System.Windows.Forms.TextBox tb_tag;
        private System.Windows.Forms.GroupBox gb_Resx;
        private System.Windows.Forms.TextBox tb_resxFilePath;
        private System.Windows.Forms.Button bt_SelectResxFile;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.GroupBox gb_ResourceAssembly;
        private System.Windows.Forms.TextBox tb_ResourceAssembly;
        private System.Windows.Forms.Button bt_selectResourceAssembly;
        private System.Windows.Forms.Label label_selectResourcesType;
        private System.Windows.Forms.ComboBox cb_resourceTypes;
    }
}
