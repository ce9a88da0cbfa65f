/*
 * Lays out a window for choosing projects to simulate, choosing two result folders and showing
 * their comparison in a six-column grid. The public controls are exposed so that outside code can
 * attach handlers and read the user's choices. Helper methods fill the project list and the folder
 * boxes and report progress in the status bar.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BravoMex.PV.Internal.ResultLogger
{
    /// <summary>
    /// The result logger's window: the projects to simulate, the two result folders to compare
    /// and the comparison grid. The ResultLogger attaches the handlers.
    /// </summary>
    public class FormResultLogger : Form
    {
        /// <summary>
        /// Public so the ResultLogger can read the options and attach handlers directly.
        /// </summary>
        public CheckBox checkBoxNo3D;
        public CheckBox checkBox3D;
        public CheckBox checkBoxMinutenSim;
        public CheckBox checkBoxSimUndSpeichern;
        public CheckedListBox checkedListBoxProj;
        public Button buttonCheckAll;
        public Button buttonUncheckAll;
        public Button buttonSimulieren;
        public TextBox textBoxVersion;
        public Button buttonSpeichern;
        public ComboBox comboBoxWert1;
        public ComboBox comboBoxWert2;
        public Button buttonVergleichen;
        public TextBox textBoxFilterText;
        public Button buttonFilter;
        public ListView listView1;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;

        public FormResultLogger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the projects, unchecked.
        /// </summary>
        public void FillProjTable(List<string> projects)
        {
            // Clearing first lets repeated calls replace the list rather than append to it.
            checkedListBoxProj.Items.Clear();
            foreach (string project in projects)
            {
                checkedListBoxProj.Items.Add(project);
            }
        }

        /// <summary>
        /// The six columns of the comparison: value, unit, folder one, folder two, absolute and
        /// relative deviation.
        /// </summary>
        public void InitGrid()
        {
            listView1.Columns.Clear();
            listView1.Columns.Add("Wert", 300);
            listView1.Columns.Add("Einheit", 80);
            listView1.Columns.Add("Ergebnis 1", 120);
            listView1.Columns.Add("Ergebnis 2", 120);
            listView1.Columns.Add("Abweichung absolut", 120);
            listView1.Columns.Add("Abweichung relativ [%]", 140);
        }

        /// <summary>
        /// Offers the result folders under dirResults in both boxes and selects the given ones.
        /// </summary>
        public void FillComboboxes(string dirResults, string resultFolderOne, string resultFolderTwo)
        {
            // A missing results directory yields empty boxes rather than an exception. Only folder
            // names are listed, sorted with the default string comparison.
            string[] folders = Directory.Exists(dirResults)
                ? Directory.GetDirectories(dirResults).Select(Path.GetFileName).OrderBy(name => name).ToArray()
                : new string[0];

            comboBoxWert1.Items.Clear();
            comboBoxWert2.Items.Clear();
            comboBoxWert1.Items.AddRange(folders);
            comboBoxWert2.Items.AddRange(folders);
            // The boxes were just cleared, so a name not among the folders leaves that box with no
            // selection.
            comboBoxWert1.SelectedItem = resultFolderOne;
            comboBoxWert2.SelectedItem = resultFolderTwo;
        }

        /// <summary>
        /// Shows the state; while not finished the wait cursor is shown.
        /// </summary>
        public void SetStatusLabel(bool fertig, string text)
        {
            statusLabel.Text = text;
            Cursor = fertig ? Cursors.Default : Cursors.WaitCursor;
            // Refresh repaints the strip immediately, so the text appears even before the message
            // loop runs again.
            statusStrip.Refresh();
        }

        /// <summary>
        /// Builds the controls in code. The project list grows in height, the lower buttons stay at
        /// the bottom left and the grid stretches with the window on all sides.
        /// </summary>
        private void InitializeComponent()
        {
            checkBoxNo3D = new CheckBox { Text = "2D-Projekte", Checked = true, Location = new Point(12, 12), AutoSize = true };
            checkBox3D = new CheckBox { Text = "3D-Projekte", Checked = true, Location = new Point(120, 12), AutoSize = true };
            checkBoxMinutenSim = new CheckBox { Text = "Minutensimulation", Location = new Point(228, 12), AutoSize = true };
            checkBoxSimUndSpeichern = new CheckBox { Text = "Simulieren und Projekt speichern", Location = new Point(370, 12), AutoSize = true };
            checkedListBoxProj = new CheckedListBox { Location = new Point(12, 40), Size = new Size(360, 300), CheckOnClick = true, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom };
            buttonCheckAll = new Button { Text = "Alle", Location = new Point(12, 350), Size = new Size(80, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonUncheckAll = new Button { Text = "Keine", Location = new Point(98, 350), Size = new Size(80, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonSimulieren = new Button { Text = "Simulieren", Location = new Point(184, 350), Size = new Size(100, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            textBoxVersion = new TextBox { Location = new Point(12, 385), Size = new Size(266, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonSpeichern = new Button { Text = "Speichern", Location = new Point(284, 384), Size = new Size(88, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            comboBoxWert1 = new ComboBox { Location = new Point(384, 40), Size = new Size(200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            comboBoxWert2 = new ComboBox { Location = new Point(590, 40), Size = new Size(200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            buttonVergleichen = new Button { Text = "Vergleichen", Location = new Point(796, 39), Size = new Size(100, 25) };
            textBoxFilterText = new TextBox { Location = new Point(384, 70), Size = new Size(406, 23) };
            buttonFilter = new Button { Text = "Filtern", Location = new Point(796, 69), Size = new Size(100, 25) };
            listView1 = new ListView { Location = new Point(384, 100), Size = new Size(600, 309), View = View.Details, FullRowSelect = true, GridLines = true, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right };
            statusLabel = new ToolStripStatusLabel();
            statusStrip = new StatusStrip();
            statusStrip.Items.Add(statusLabel);

            SuspendLayout();
            ClientSize = new Size(996, 440);
            Controls.AddRange(new Control[]
            {
                checkBoxNo3D, checkBox3D, checkBoxMinutenSim, checkBoxSimUndSpeichern, checkedListBoxProj,
                buttonCheckAll, buttonUncheckAll, buttonSimulieren, textBoxVersion, buttonSpeichern,
                comboBoxWert1, comboBoxWert2, buttonVergleichen, textBoxFilterText, buttonFilter, listView1, statusStrip
            });
            Text = "ResultLogger";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
