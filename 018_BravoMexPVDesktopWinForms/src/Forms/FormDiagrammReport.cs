/*
 * Shows the diagrams saved for the project report as thumbnails and lets the user delete them or
 * change one's caption. LoadData rebuilds the image list and list view from the report data in
 * three passes: line diagrams, carpet plots, then characteristic-curve diagrams. Each item is
 * tagged with its diagram id and points into the image list through a shared running index.
 * Deleting and renaming change the stored report data through its Delete and Rename methods and
 * then call LoadData again, so the view is rebuilt from the model rather than edited in place.
 */
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using Images = BravoMex.PV.Desktop.WinForms.Images;

namespace BravoMex.PV.Desktop.WinForms.Forms {
    public class FormDiagrammReport : Form {
        private System.ComponentModel.IContainer components;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imageList1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button button3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menuItemDeleteDiagramm;
        private Label labelChange1;
        public Button button1;
        private Panel panel1;
        public Button button2;
        private Label label3;

        public FormDiagrammReport() {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            tableLayoutPanel1.BackColor = GuiConfig.Instance.BackGround;
            Lokalisieren();
            LoadData();
        }

        private void Lokalisieren() {
            button3.Text = Resources.RS_Schliessen;
            labelChange1.Text = Resources.RS_DiagrammLoeschen;
            Text = Resources.RS_DiagrammeInPraesentation;
            label3.Text = Resources.RS_SelektierteDiagrammbeschriftungBearbeiten;
        }

        private void LoadData() {
            // LoadData runs again after every delete or rename, and the item image indexes count
            // from zero. Clearing both collections first keeps each item pointing at its own
            // image.
            imageList1.Images.Clear();
            listView1.Items.Clear();
            listView1.ShowItemToolTips = true;

            // One controller is reused for every diagram. Each pass overwrites its inputs, and the
            // curve selection lists are cleared before each line or curve diagram is built.
            var diagrammeditorController = new BravoMex.PV.Main.Controller.DiagrammeditorController();
            var dataFromDiagrammeditor = QuareTix.PV.Main.ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport;

            // i is the next free image-list index and only grows when an image is added. If the
            // first time series is skipped, the next one that is drawn still gets index 0, and
            // carpet plots continue from wherever the line diagrams stopped.
            int i = 0;
            foreach (var zeitreihe in dataFromDiagrammeditor.ZeitreihenListe) {
                using (var reportChart = new BravoMex.PV.Desktop.WinForms.Chart.ChartPV()) {
                    diagrammeditorController.SelectedCurves_Liniendiagramm.Clear();
                    diagrammeditorController.Von_Liniendiagramm = zeitreihe.Von;
                    diagrammeditorController.Bis_Liniendiagramm = zeitreihe.Bis;
                    // Here each CurveIds entry maps a curve key to the colour used for that
                    // series.
                    foreach (var a in zeitreihe.CurveIds) {
                        var seriesinfo = new QuareTix.PV.Main.GUI.SeriesUnitInfo(a.Key);
                        seriesinfo.SeriesColor = a.Value;
                        var keyAndSeries = new BravoMex.PV.Main.Controller.KeyAndSeries();
                        keyAndSeries.Key = a.Key;
                        keyAndSeries.Series = seriesinfo;
                        diagrammeditorController.SelectedCurves_Liniendiagramm.Add(keyAndSeries);
                    }

                    // An image and an item are produced only when the controller reports
                    // ContainsKey_Liniendiagramm. Entries that fail this check are left out of the
                    // list.
                    if (diagrammeditorController.ContainsKey_Liniendiagramm) {
                        var series = diagrammeditorController.CreateLineDiagramm();
                        // The chart is rendered at 964 x 600 and then stored by the image list at
                        // its 256 x 200 ImageSize.
                        Image image = reportChart.CreateBitmapForExport(series, 3, 964, 600, false);
                        imageList1.Images.Add(image);
                        var lvitem = new ListViewItem();
                        lvitem.Tag = zeitreihe.Id;
                        lvitem.ImageIndex = i;
                        lvitem.ToolTipText = zeitreihe.Beschriftung;
                        listView1.Items.Add(lvitem);
                        i++;
                    }
                }
            }

            foreach (var b in dataFromDiagrammeditor.CarpetplotListe) {
                diagrammeditorController.Von_Carpetplot = b.Von;
                diagrammeditorController.Bis_Carpetplot = b.Bis;
                diagrammeditorController.SelectedCurve_Carpetplot = b.CurveId;
                if (diagrammeditorController.ContainsKey_Carpetplot) {
                    var series = diagrammeditorController.CreateCarpetplot(4500, 1800, false);
                    // The carpet plot is created at 4500 x 1800; the image list keeps a copy at
                    // its thumbnail size, so the large bitmap is released here.
                    Image image = new Bitmap(series, imageList1.ImageSize);
                    imageList1.Images.Add(image);
                    series.Dispose();
                    var lvitem = new ListViewItem();
                    lvitem.Tag = b.Id;
                    lvitem.ImageIndex = i;
                    lvitem.ToolTipText = b.Beschriftung;
                    listView1.Items.Add(lvitem);
                    i++;
                }
            }

            foreach (var c in dataFromDiagrammeditor.KennlinienListe) {
                using (var reportChart = new BravoMex.PV.Desktop.WinForms.Chart.ChartPV()) {
                    diagrammeditorController.SelectedIvCurves_Kennlinie.Clear();
                    diagrammeditorController.HasIV_Kennlinie = c.HasIV;
                    diagrammeditorController.HasPV_Kennlinie = c.HasPV;
                    diagrammeditorController.Timestamp_Kennlinie = c.Timestamp;
                    // In characteristic-curve entries the value is itself a pair. Its inner key
                    // goes to SeriesUnitInfo, while the outer key becomes the KeyAndSeries key.
                    foreach (var a in c.CurveIds) {
                        var seriesinfo = new QuareTix.PV.Main.GUI.SeriesUnitInfo(a.Value.Key);
                        seriesinfo.SeriesColor = a.Value.Value;
                        var keyAndSeries = new BravoMex.PV.Main.Controller.KeyAndSeries();
                        keyAndSeries.Key = a.Key;
                        keyAndSeries.Series = seriesinfo;
                        diagrammeditorController.SelectedIvCurves_Kennlinie.Add(keyAndSeries);
                    }
                    diagrammeditorController.Date_Kennlinie = c.Startdate;

                    if (diagrammeditorController.HasKennlinien) {
                        var series = diagrammeditorController.CreateKennlinienDiagramm();
                        Image image = reportChart.CreateBitmapForExport(series, 3, 964, 600, false);
                        imageList1.Images.Add(image);
                        var lvitem = new ListViewItem();
                        lvitem.Tag = c.Id;
                        lvitem.ImageIndex = i;
                        lvitem.ToolTipText = c.Beschriftung;
                        listView1.Items.Add(lvitem);
                        i++;
                    }
                }
            }
        }

        private void menuItemDeleteDiagramm_Click(object sender, System.EventArgs args) {
            // Every item left after LoadData has a Guid tag, because LoadData clears the untagged
            // placeholder items created by the designer. The cast therefore holds.
            if (listView1.SelectedItems.Count > 0) {
                foreach (var o in listView1.SelectedItems) {
                    var id = (System.Guid)((ListViewItem)o).Tag;
                    QuareTix.PV.Main.ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport.Delete(id);
                }
                // The list is reloaded once, after all selected diagrams have been deleted, rather
                // than after each one.
                LoadData();
            }
        }

        private void FormDiagrammReport_Resize(object sender, System.EventArgs e) {
            // Centres the Close button on the form width. For example, Width 800 and a button
            // width of 75 give Left = 400 - 37 = 363.
            button3.Left = (Width / 2) - (button3.Width / 2);
        }

        private void button2_Click(object sender, System.EventArgs e) {
            // A caption can only be edited for exactly one diagram. With no selection nothing
            // happens, and with several selected a message is shown.
            if (listView1.SelectedItems.Count == 0) {
                return;
            }
            if (listView1.SelectedItems.Count > 1) {
                MessageBox.Show(Resources.RS_BitteNurEinDiagrammSelektieren);
                return;
            }

            var fBeschriftung = new FormBeschriftung();
            // The caption is kept in the item's tooltip, so the dialog opens with the current
            // text.
            fBeschriftung.Beschriftung = listView1.SelectedItems[0].ToolTipText;

            if (fBeschriftung.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // The id is read before LoadData rebuilds the list and the selection is lost.
                var id = (System.Guid)listView1.SelectedItems[0].Tag;
                var newBeschriftung = fBeschriftung.Beschriftung;
                QuareTix.PV.Main.ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport.Rename(id, newBeschriftung);
                LoadData();
            }
            // The dialog is disposed whether or not it was confirmed.
            fBeschriftung.Dispose();
        }

        protected override void Dispose(bool disposing) {
            // components owns the context menu and the image list created in InitializeComponent.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Both the context-menu item and button1 use the delete handler, and
        /// button3 closes the dialog with DialogResult.OK.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var listViewItem1 = new ListViewItem("");
            var listViewItem2 = new ListViewItem("");
            var listViewItem3 = new ListViewItem("");
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            contextMenuStrip1 = new ContextMenuStrip(components);
            menuItemDeleteDiagramm = new ToolStripMenuItem();
            imageList1 = new System.Windows.Forms.ImageList(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            labelChange1 = new Label();
            button1 = new Button();
            panel1 = new Panel();
            button3 = new Button();
            label3 = new Label();
            button2 = new Button();
            contextMenuStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // listView1
            listView1.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            tableLayoutPanel1.SetColumnSpan(listView1, 4);
            listView1.ContextMenuStrip = contextMenuStrip1;
            listView1.Dock = DockStyle.Fill;
            listView1.HideSelection = false;
            listView1.Items.AddRange(new ListViewItem[] { listViewItem1, listViewItem2, listViewItem3 });
            listView1.LargeImageList = imageList1;
            listView1.Location = new Point(3, 33);
            listView1.Name = "listView1";
            listView1.Size = new Size(794, 384);
            listView1.TabIndex = 10;
            listView1.UseCompatibleStateImageBehavior = false;
            // columnHeader1
            columnHeader1.Text = "";
            // contextMenuStrip1
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { menuItemDeleteDiagramm });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(238, 26);
            // menuItemDeleteDiagramm
            menuItemDeleteDiagramm.Name = "menuItemDeleteDiagramm";
            menuItemDeleteDiagramm.Size = new Size(237, 22);
            menuItemDeleteDiagramm.Text = "Delete diagram";
            menuItemDeleteDiagramm.Click += new System.EventHandler(menuItemDeleteDiagramm_Click);
            // imageList1
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new Size(256, 200);
            imageList1.TransparentColor = Color.Transparent;
            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(button2, 4, 0);
            tableLayoutPanel1.Controls.Add(label3, 2, 0);
            tableLayoutPanel1.Controls.Add(listView1, 0, 1);
            tableLayoutPanel1.Controls.Add(labelChange1, 0, 0);
            tableLayoutPanel1.Controls.Add(button1, 1, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(800, 450);
            tableLayoutPanel1.TabIndex = 11;
            // labelChange1
            labelChange1.Anchor = AnchorStyles.Left;
            labelChange1.AutoSize = true;
            labelChange1.Location = new Point(3, 8);
            labelChange1.Name = "labelChange1";
            labelChange1.Size = new Size(152, 13);
            labelChange1.TabIndex = 12;
            labelChange1.Text = "Delete diagram";
            // button1
            button1.Anchor = AnchorStyles.Left;
            button1.Image = Images.loeschen;
            button1.ImeMode = ImeMode.NoControl;
            button1.Location = new Point(200, 4);
            button1.Margin = new Padding(0);
            button1.Name = "button1";
            button1.Size = new Size(24, 22);
            button1.TabIndex = 24;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(menuItemDeleteDiagramm_Click);
            // panel1
            tableLayoutPanel1.SetColumnSpan(panel1, 4);
            panel1.Controls.Add(button3);
            panel1.Location = new Point(3, 423);
            panel1.Name = "panel1";
            panel1.Size = new Size(794, 24);
            panel1.TabIndex = 25;
            // button3
            button3.Anchor = AnchorStyles.Top;
            button3.DialogResult = System.Windows.Forms.DialogResult.OK;
            button3.Location = new Point(355, 0);
            button3.Name = "button3";
            button3.Size = new Size(75, 23);
            button3.TabIndex = 11;
            button3.Text = "Close";
            button3.UseVisualStyleBackColor = true;
            // label3
            label3.Anchor = AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(259, 8);
            label3.Name = "label3";
            label3.Size = new Size(218, 13);
            label3.TabIndex = 26;
            label3.Text = "Edit caption of selected diagram";
            // button2
            button2.Anchor = AnchorStyles.Left;
            button2.Image = Images.bearbeiten;
            button2.ImeMode = ImeMode.NoControl;
            button2.Location = new Point(480, 3);
            button2.Margin = new Padding(0);
            button2.Name = "button2";
            button2.Size = new Size(24, 24);
            button2.TabIndex = 27;
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // FormDiagrammReport
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(tableLayoutPanel1);
            Name = "FormDiagrammReport";
            Text = "Diagrams in presentation";
            Resize += new System.EventHandler(FormDiagrammReport_Resize);
            contextMenuStrip1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
