/*
 * Drives a dialog for picking a consumption profile from three groups: profiles from measured
 * values, profiles generated from daily courses, and single consumers. FillVerbraucherTreeView
 * builds a three-root tree from the view model's lists, and SelectVerbraucher maps the chosen node
 * to one of three detail panels, stores its id in the view model and draws its charts. The toolbar
 * and context-menu actions run view-model commands, then rebuild the tree and reselect the stored
 * id through ErstelleJahresverlaufschart. The caller sets ViewModel and then calls Initialize with
 * a presenter; most methods dereference both. Generated profiles can also be read from a binary
 * .dat file whose 6-byte values BinaryToDouble turns into doubles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.ProgramConfiguration;
using Infragistics.Win.UltraWinTree;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormConsumptionSelection : Form
	{
	    /// <summary>
	    /// Backing field for ViewModel. It must be set before Initialize or any event handler runs,
	    /// because they read it without a null check.
	    /// </summary>
	    private ConsumptionSelectViewModel _viewModel;
	    public ConsumptionSelectViewModel ViewModel
	    {
	        get { return _viewModel; }
	        set { _viewModel = value; }
	    }
        /// <summary>
        /// Presenter passed to Initialize. It supplies the imported values and builds the chart
        /// tables for ZeichneTagesgang and GenerateTagesgang.
        /// </summary>
        VerbrauchPresenter _verbrauchP;
        /// <summary>
        /// Tracks which root group the current selection belongs to. The values start at 1, so they
        /// are not the root indexes 0 to 2; SelectVerbraucher maps them explicitly.
        /// </summary>
        enum tab { Lastprofile = 1, GelernteTagesverlaeufe, Einzelverbraucher};
        tab _tab;
        

		public FormConsumptionSelection()
		{
			// The designer leaves all captions empty, so SetText must run after
			// InitializeComponent has created the controls.
			InitializeComponent();
            SetText();
            GuiConfig.Instance.ConfigureControls(this);
            BackColor = ProgramManagement.Gui.Colors.BackGround;

			// Saves the window properties on close; Initialize restores them through the matching
			// ApplyPropertiesToForm call.
			Closed += formVerbrauchsauswahl_Closed;
		}

	    private void SetText()
	    {
	        // The toolbar buttons and their context-menu twins (bNew/bNeu, bEdit/bEdit1,
	        // bCopy/miKopieren, bLoesche/bLoeschen) get the same captions, so both entry points
	        // read alike.
	        Text = Resources.RS_Lastprofile_Einzelverbraucher;
	        bOk.Text = Resources.RS_OK;
	        bCancel.Text = Resources.RS_Abbrechen;
	        labelBezeichnung.Text = Resources.rs_Bezeichnung;
	        labelKommentar.Text = Resources.RS_Kommentar;
	        labelAnzahlWerte.Text = Resources.RS_AnzahlWerte;
	        labelAnzahlTage.Text = Resources.RS_AnzahlTage;
	        labelEnergieverbrauchProJahr.Text = Resources.RS_EnergieverbrauchProJahr;
	        lbJahresstrombedarf.Text = Resources.rs_Jahresstrombedarf;
	        labelLetzteAktualisierung.Text = Resources.RS_LetzteAktualisierung;

            bLoesche.Text = Resources.RS_Loeschen;
            bLoesche.ToolTipText = Resources.RS_Loeschen;
            bLoeschen.Text = Resources.RS_Loeschen;
            bNeu.Text = Resources.RS_Neu;
            bNew.Text = Resources.RS_Neu;
            bNew.ToolTipText = Resources.RS_Neu;

            import.Text = Resources.RS_Lastprofil_ausMesswerten;
            bImport.Text = Resources.RS_Lastprofil_ausMesswerten;
            bImport.ToolTipText = Resources.RS_LastprofilLadenUndImportieren;
            generate.Text = Resources.RS_Lastprofil_ausTagesverlaufen;
            bGenerate.Text = Resources.RS_Lastprofil_ausTagesverlaufen;
            bGenerate.ToolTipText = Resources.RS_LastprofilDefinieren;
            einzel.Text = Resources.RS_Einzelverbraucher;
            bEinzelWerte.Text = Resources.RS_Einzelverbraucher;
            bEinzelWerte.ToolTipText = Resources.RS_EinzelverbraucherDefinieren;

            bEdit.Text = Resources.RS_Bearbeiten;
            bEdit.ToolTipText = Resources.RS_Bearbeiten;
            bEdit1.Text = Resources.RS_Bearbeiten;
            miKopieren.Text = Resources.RS_Kopieren;
            bCopy.Text = Resources.RS_Kopieren;
            bCopy.ToolTipText = Resources.RS_Kopieren;
            lblJahresstrombedarf.Text = Resources.rs_Jahresstrombedarf;

            bImportLastprofil.Text = Resources.RS_ImportLastprofil;
            cbLastprofilumHalbesJahrVerschieben.Text = Resources.RS_LastprofilUMHalbesJahrVerschieben;
            bSuche.Text = Resources.RS_Suche;

	    }

        public void Initialize(VerbrauchPresenter verbrauch)
        {
            // Order matters here: the tree must exist before ErstelleJahresverlaufschart, which
            // indexes root nodes 0 to 2 and the first child of root 1.
            ProgramManagement.Ini.GuiProperties.ConsumptionSelectionForm.ApplyPropertiesToForm(this);
            _verbrauchP = verbrauch;
            FillVerbraucherTreeView();
            ErstelleJahresverlaufschart();
            // The imported-profile chart is drawn only when a measured profile is already
            // selected; Guid.Empty means no such selection.
            if (ViewModel.SelectedId != Guid.Empty)
            {
                ZeichneTagesgang(verbrauch);
            }
            
            if (ViewModel.IsTageslastprofil)
            {
                // In daily-profile mode rows 1 and 2 of panelServerHeight collapse to zero height.
                // These rows hold the demand editor and the annual chart.
                panelServerHeight.RowStyles[1].Height = 0;
                panelServerHeight.RowStyles[2].Height = 0;
                panel_Jahresverlauf.Visible = false;
                // Hides drop-down items 0 and 2 (import from measurements and single consumers),
                // so only generating from daily courses remains under New.
                bNew.DropDownItems[0].Visible = false;
                bNew.DropDownItems[2].Visible = false;
            }
        }

        void formVerbrauchsauswahl_Closed(object sender, EventArgs e)
        {
            ProgramManagement.Ini.GuiProperties.ConsumptionSelectionForm.AdoptPropertiesFromForm(this);
        }


        void ZeichneTagesgang(VerbrauchPresenter verbrauch)
        {
            // Builds one single-element row per monthly value, e.g. 12 monthly kWh totals give 12
            // arrays of length 1, which SetDataTable turns into the stacked-column data.
            List<double[]> dataTem = new List<double[]>();

            var monate = verbrauch.ValuesFromImportSelection().Values.MonateInkWh;
            for (int i = 0; i < monate.Count; i++)
            {
                dataTem.Add(new double[1]);
                dataTem[i][0] = monate[i];
            }

            var dto = new ChartDTO
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = "kWh",
                Data = verbrauch.SetDataTable(dataTem),
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Colors = ProgramManagement.Gui.Colors.StackedBarChartPalette
            };

            
            ChartPV chart = new ChartPV();
            // Clearing the panel first keeps only one chart in it, since a new chart is created on
            // every redraw.
            panel_Chart_in.Controls.Clear();
            panel_Chart_in.Controls.Add(chart);
            chart.Dock = DockStyle.Fill;

            chart.ConfigureChart(dto);
        }

        void FillVerbraucherTreeView()
        {
            tvVerbraucher.BeginUpdate();
            // The tree is rebuilt from scratch on every call, so callers that want the old
            // selection back must run ErstelleJahresverlaufschart afterwards.
            tvVerbraucher.Nodes.Clear();

            var systemNode = tvVerbraucher.Nodes;
            var id = Guid.Empty;
            // Root 0 uses Guid.Empty as its key. Its children are keyed by item id, which
            // ErstelleJahresverlaufschart parses back with new Guid(node.Key).
            var u1 = systemNode.Add(id.ToString(), Resources.RS_Lastprofile_ausMesswerten);

            foreach (var item in ViewModel.Items)
            {
                var newNode = new UltraTreeNode(item.Id.ToString(), item.Name);
                if (item.IsUserDefined)
                {
                    ColorizeUserDefinedNode(newNode);
                }
                // The Tag holds the view-model item itself; SelectVerbraucher casts it back to the
                // type that matches the root index. Root and group nodes have no Tag, so the cast
                // there yields null.
                newNode.Tag = item;
                newNode.LeftImages.Add(Images.chart_line);
                u1.Nodes.Add(newNode);
                u1.Visible = !ViewModel.IsTageslastprofil;
            }

            // The second root and its group child get random Guid keys so the key parsing in
            // ErstelleJahresverlaufschart succeeds on every node it visits.
            var u2 = tvVerbraucher.Nodes.Add(Guid.NewGuid().ToString(), Resources.RS_Lastprofile_ausTagesverlaufen);
            // This group node is added before any item, so it is always child 0 of root 1, which
            // ErstelleJahresverlaufschart relies on.
            var u3 = u2.Nodes.Add(Guid.NewGuid().ToString(), BravoMex.Infrastructure.Resources.CountryNames.CountryNames.RS_Brasilien);
            foreach (var item in ViewModel.ItemsGenerated)
            {
                
                var newNode = new UltraTreeNode(item.Id.ToString(), item.Name);
                if (item.IsUserDefined)
                {
                    ColorizeUserDefinedNode(newNode);
                }
                newNode.Tag = item;
                newNode.LeftImages.Add(Images.chart_line);
                // Items with an empty Gruppe sit directly under root 1 as leaves; any other Gruppe
                // value puts the item under the single country group node.
                if (item.Gruppe == "")
                {
                    u2.Nodes.Add(newNode);
                }
                else
                {
                    u3.Nodes.Add(newNode);
                }
            }

            
            var u4 = tvVerbraucher.Nodes.Add(Guid.NewGuid().ToString(), Resources.RS_Einzelverbraucher);
            foreach (var item in ViewModel.ItemsEinzelverbraucher)
            {
                var newNode = new UltraTreeNode(item.Id.ToString(), item.Name);
                if (item.IsUserDefined)
                {
                    ColorizeUserDefinedNode(newNode);
                }
                newNode.Tag = item;
                newNode.LeftImages.Add( Images.chart_line);
                u4.Nodes.Add(newNode);
                u4.Visible = !ViewModel.IsTageslastprofil;
            }

            tvVerbraucher.EndUpdate();
        }


        void ColorizeUserDefinedNode(UltraTreeNode node)
        {
            // User-defined items keep the green font when selected too, so they stay apart from
            // built-in profiles.
            node.Override.NodeAppearance.ForeColor = GuiConfig.Instance.ProgrammColors.GreenFont;
            node.Override.SelectedNodeAppearance.ForeColor = GuiConfig.Instance.ProgrammColors.GreenFont;
        }

        void ZeigeEinzelverbraucher(EinzelverbraucherViewModelItem item)
        {
            // Clears the panel even when item is null, so selecting the root of this group leaves
            // the panel empty.
            panel_Profil.BackColor = ProgramManagement.Gui.Colors.BackGround;
            panel_Profil.Controls.Clear();

            if (item != null)
            {
                var ucEinzelerbraucher = new ucEinzelverbraucher();
                // The control is loaded read-only; editing happens through the OnEdit command, not
                // in this panel.
                ucEinzelerbraucher.SetDisabled(true);
                ucEinzelerbraucher.LoadEinzelverbraucher(item);

                panel_Profil.Controls.Add(ucEinzelerbraucher);
                ucEinzelerbraucher.Dock = DockStyle.Fill;

                // Edit and delete follow IsUserDefined, which means built-in consumers can only be
                // copied.
                DisableButtonsForDefaultLastprofile(item.IsUserDefined);
                bOk.Enabled = true;
            }            
        }

        void DisableButtonsForDefaultLastprofile(bool value)
        {
            // The parameter is IsUserDefined: delete and edit are offered only for user-defined
            // items, while copy is always shown.
            SetDeleteButtons(value);
            ToggleEditButtons(value);
            SetCopyButtons(true);
            separator_Lp_add.Visible = value;
        }

        void ToggleEditButtons(bool value)
        {
            bEdit.Visible = value;
            bEdit1.Visible = value;
        }

        void SetCopyButtons(bool value)
        {
            bCopy.Visible = value;
            miKopieren.Visible = value;
        }

        void change_generate_values(object sender, EventArgs e)
        {
            // Raised whenever tb_day_consum.Value changes, including when ZeigeTagesgang loads a
            // value. SelectVerbraucher therefore assigns SelectedGeneratedId before calling
            // ZeigeTagesgang.
            ViewModel.SelectedGeneratedItem.Strombedarf = ((double)tb_day_consum.Value).ToDouble();
            GenerateTagesgang(ViewModel.SelectedGeneratedItem);
        }

        void GenerateTagesgang(ConsumptionGeneratedViewModelItem item)
        {
            // The annual demand from the editor is written into the item before
            // MakeProfile.Calculate, so the chart always reflects the value currently in the
            // editor.
            item.Strombedarf = ((double)tb_day_consum.Value).ToDouble();

            var mLP = new MakeProfile();
            var verbrauch = mLP.Calculate(item);

            List<double[]> dataTem = new List<double[]>();
            
            // Same monthly layout as in ZeichneTagesgang, but the result goes into
            // panel_Jahresverlauf, replacing the previous chart there.
            var monate = verbrauch.MonateInkWh;
            for (int i = 0; i < monate.Count; i++)
            {
                dataTem.Add(new double[1]);
                dataTem[i][0] = monate[i];
            }

            var dto = new ChartDTO
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = "kWh",
                Data = _verbrauchP.SetDataTable(dataTem),
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Colors = ProgramManagement.Gui.Colors.StackedBarChartPalette
            };

            
            ChartPV chart = new ChartPV();
            panel_Jahresverlauf.Controls.Clear();
            panel_Jahresverlauf.Controls.Add(chart);
            chart.Dock = DockStyle.Fill;

            chart.ConfigureChart(dto);
        }

        public void CollapseAll()
        {
            tvVerbraucher.CollapseAll();
        }

        void FillVerbraucherValues(ConsumptionViewModelItem item)
        {
            // A null item (a root node) hides the detail table, disables OK and resets SelectedId,
            // so the dialog cannot confirm with no profile chosen.
            if (item == null)
            {
                panelBeschreibung.Visible = false;
                bOk.Enabled = false;
                this.ViewModel.SelectedId = Guid.Empty;
            }
            else
            {
                panelBeschreibung.Visible = true;
                bOk.Enabled = true;
                this.ViewModel.SelectedId = item.Id;
            }

            tbBezeichnung.Text = item == null ? string.Empty : item.Name;
            tbKommentar.Text = item == null ? string.Empty : item.Description;
            labelAnzahlWertenValue.Text = item == null ? string.Empty : item.NoOfValues.ToString();
            labelAnzahlTageValue.Text = item == null ? string.Empty : item.NoOfDays.ToString();
            labelEnergieverbrauchProJahrValue.Text = item == null ? string.Empty : $"{item.TotalConsumptionCalculated:N2} kWh";
            labelLetzteAktualisierungValue.Text = item == null ? string.Empty : item.UpdatedAt.ToString();
            // Assigning Checked raises CheckedChanged when the state changes, and that handler
            // writes IsVerschieben back and redraws the chart.
            cbLastprofilumHalbesJahrVerschieben.Checked = item != null ? item.IsVerschieben : false;

            // A null item maps to 1, the editor's designer Minimum. Any exception from the
            // assignment is swallowed, and the editor keeps its previous value.
            try
            {
                tbEnergieverbrauchProJahr.Value = (decimal)(item == null ? 1 : item.TotalConsumption);
            }
            catch (Exception){}

            // Delete is enabled only for a user-defined item; a null item disables it.
            SetDeleteButtons(item !=null && item.IsUserDefined);            
        }

        void ToggleBasicButtons(bool enabled)
        {
            // The argument is true when a root or group node is selected. Edit and copy appear
            // only outside the measured-profile group and only for a leaf, e.g. a generated
            // profile leaf shows them while the group node hides them.
            ToggleEditButtons(_tab != tab.Lastprofile && !enabled);
            separator_Verb_erstellen.Visible = _tab != tab.Lastprofile && !enabled;
            SetCopyButtons(_tab != tab.Lastprofile && !enabled);
            separator_Lp_add.Visible = _tab != tab.Lastprofile && !enabled;

            // Importing a .dat profile is offered only in the generated-profile group.
            separator_GL_add.Visible = _tab == tab.GelernteTagesverlaeufe && !enabled;
            bImportLastprofil.Visible = _tab == tab.GelernteTagesverlaeufe && !enabled;

            // Delete always starts disabled; the per-group code that runs after this in
            // SelectVerbraucher turns it on again for user-defined items.
            SetDeleteButtons(false);
        }

        void SetDeleteButtons(bool value)
        {
            bLoeschen.Enabled = value;
            bLoesche.Enabled = value;
        }

        void FillVerbraucherTreeView_Suche()
        {
            // Matching is a case-insensitive substring test via ToLower; an empty search text
            // matches every node and shows everything again.
            string keyWord = tbSearch.Text.ToLower();

            foreach (var rootNode in tvVerbraucher.Nodes)
            {
                
                foreach (var n in rootNode.Nodes)
                {
                    // Only leaves are filtered. A node with children, such as the country group,
                    // stays visible and its children are tested instead, and the roots are never
                    // hidden.
                    if (n.HasNodes)
                    {
                        foreach (var nn in n.Nodes)
                        {
                            ExpandFilteredInField(nn, keyWord);
                        }
                    }
                    else
                    {
                        ExpandFilteredInField(n, keyWord);
                    }
                }

            }


            // Expands everything so matching leaves inside collapsed groups become visible.
            tvVerbraucher.ExpandAll();
        }

        void ExpandFilteredInField(UltraTreeNode node, string keyWord)
        {
            string t = node.Text;
            // Example: the keyword "haus" keeps "Einfamilienhaus" visible and hides "Gewerbe".
            node.Visible = t.ToLower().Contains(keyWord);
            // A hidden node must not stay selected, so the selection moves up to its parent.
            if (node.Selected && !node.Visible)
            {
                node.Parent.Selected = true;
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void bHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        void ShowHelp()
        {
            // Both F1 (HelpRequested) and the help button open the same consumption topic.
            new HelpController().ShowHelp(HelpIDs.Consumption);
        }

        //****************************Buttons
        private void bEdit_Click_1(object sender, EventArgs e)
        {
            // Each command handler below follows the same pattern: run the view-model command,
            // rebuild the tree, then reselect the node for the stored id.
            ViewModel.OnEdit.Execute(null);

            FillVerbraucherTreeView();
            ErstelleJahresverlaufschart();
        }

        private void bCopy_Click(object sender, EventArgs e)
        {
            ViewModel.OnCopy.Execute(null);

            FillVerbraucherTreeView();
            ErstelleJahresverlaufschart();
        }

        void ImportLastprofil_Click(object sender, EventArgs e)
        {
            // Unlike bImportLastprofil_Click, this path does not rebuild the tree after the
            // import.
            ImportLastprofiltagesverlauf();
        }

        void ImportLastprofiltagesverlauf()
        {
            // FileName is reset so the dialog does not preselect the previously chosen file.
            openGenerateFileDialogue.Filter = "*.dat|*.dat";
            openGenerateFileDialogue.FileName = "";
            string name = "";
            // Holds 10 day courses of 24 hourly values and 12 monthly values, filled from the file
            // in that order.
            double[,] lastprofilTagesverlauf = new double[10, 24];
            double[] lastprofilJahresverlauf = new double[12];
            if (openGenerateFileDialogue.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Expected layout: 17 bytes skipped, a 255-byte name block, 240 day values and
                    // 12 month values, each 6 bytes long; 17 + 255 + 1440 + 72 = 1784 bytes in
                    // all.
                    var blockoffset1 = new byte[17];
                    var blockoffset2 = new byte[255];
                    using (var reader = new BinaryReader(File.Open(openGenerateFileDialogue.FileName, FileMode.Open, FileAccess.Read)))
                    {
                        blockoffset1 = reader.ReadBytes(blockoffset1.Length);
                        blockoffset2 = reader.ReadBytes(blockoffset2.Length);
                        string s = new string(System.Text.Encoding.Default.GetChars(blockoffset2));
                        // The name ends at the first NUL character, and then at the first
                        // character with code 3 if one comes earlier.
                        name = s.Split('\0')[0].Split((char)3)[0];

                        // ReadBytes returns fewer bytes at the end of the stream, and
                        // BinaryToDouble then fails on reg[5]. Because that call is inside the
                        // try, a short file ends in the corrupt-file message.
                        for (int i = 0; i < 10; i++)
                        {
                            for (int j = 0; j < 24; j++)
                            {
                                var zielTemp = reader.ReadBytes(6);

                                lastprofilTagesverlauf[i, j] = BinaryToDouble(zielTemp);
                            }
                        }

                        for (int i = 0; i < 12; i++)
                        {
                            var zielTemp = reader.ReadBytes(6);
                            lastprofilJahresverlauf[i] = BinaryToDouble(zielTemp);
                        }
                    }
                }
                catch (Exception)
                {
                    // On any read or decode failure the method returns before anything is added to
                    // the view model.
                    MessageBox.Show(string.Format(Resources.RS_DateiKorrupt, openGenerateFileDialogue.FileName));
                    return;
                }


                // The new item is appended and then filled through its index, so it is always the
                // last entry of ItemsGenerated.
                ViewModel.ItemsGenerated.Add(new QuareTix.PV.Main.Consumption.ConsumptionGeneratedViewModelItem());
                int index = ViewModel.ItemsGenerated.Count - 1;
                var item = ViewModel.ItemsGenerated[index];

                item.CreatedAt = DateTime.Now;
                item.HasDifferentJahresverlauf = true;
                item.HasDifferentTagesverlauf = true;
                item.HasDifferentWochenverlauf = false;
                item.Gruppe = "";
                // Imported profiles get fixed defaults: holidays enabled with all three holiday
                // demands set to 100, and no distinct weekly course.
                item.HasUrlaubszeiten = true;
                item.StrombedarfUrlaub = 100;
                item.StrombedarfUrlaub1 = 100;
                item.StrombedarfUrlaub2 = 100;
                item.Id = Guid.NewGuid();
                item.IsUserDefined = true;
                item.Name = name;
                item.UpdatedAt = DateTime.Now;

                // The buffer is reused for every row; ToList creates a new list each time, so the
                // ten assigned lists do not share storage.
                double[] verlaufTemp = new double[24];
                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[0, i];
                }
                // File rows map in order: 0 to 2 are winter weekday, Saturday and Sunday, 3 to 5
                // the transition season, 6 to 8 summer, and 9 the holiday day.
                item.WinterWerktag = verlaufTemp.ToList();

                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[1, i];
                }
                item.WinterSamstag = verlaufTemp.ToList();

                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[2, i];
                }
                item.WinterSonntag = verlaufTemp.ToList();

                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[3, i];
                }
                item.UebergangWerktag = verlaufTemp.ToList();

                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[4, i];
                }
                item.UebergangSamstag = verlaufTemp.ToList();

                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[5, i];
                }
                item.UebergangSonntag = verlaufTemp.ToList();

                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[6, i];
                }
                item.SommerWerktag = verlaufTemp.ToList();

                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[7, i];
                }
                item.SommerSamstag = verlaufTemp.ToList();
                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[8, i];
                }
                item.SommerSonntag = verlaufTemp.ToList();
                for (int i = 0; i < 24; i++)
                {
                    verlaufTemp[i] = lastprofilTagesverlauf[9, i];
                }
                item.Urlaubstag = verlaufTemp.ToList();

                item.Jahresverlauf = lastprofilJahresverlauf.ToList();

                // The item is already in ItemsGenerated when the command runs, so the command
                // works on that last entry.
                ViewModel.OnImportLastprofil.Execute(null);
            }
        }

        static double BinaryToDouble(byte[] reg)
        {
            // The six bytes are reversed, so bytes[0] is the file's last byte (sign and top
            // mantissa bits) and bytes[5] the first (exponent).
            long[] bytes = new long[6];
            bytes[0] = reg[5];
            bytes[1] = reg[4];
            bytes[2] = reg[3];
            bytes[3] = reg[2];
            bytes[4] = reg[1];
            bytes[5] = reg[0];
            long vorzeichen = (bytes[0] & 0x80) >> 7;
            // The mantissa gets the low 7 bits of bytes[0] (% 0x80 drops the sign bit) plus four
            // full bytes, 39 bits in all.
            long mantissa = ((bytes[0] % 0x80) << 32) + (bytes[1] << 24) + (bytes[2] << 16) + (bytes[3] << 8) + (bytes[4] << 0);
            long exponent = bytes[5];
            // A zero exponent byte gives 0 whatever the other bits are.
            if (exponent == 0) return 0;
            exponent = exponent + 894;
            // Shifting the 39 mantissa bits left by 13 fills the 52-bit double fraction. Example:
            // reg[0] = 129 and all other bytes zero gives exponent 129 + 894 = 1023, mantissa 0
            // and sign 0, which is the double 1.0.
            return BitConverter.Int64BitsToDouble((vorzeichen << 63) + (exponent << 52) + (mantissa << 13));
        }

        private void bImport_Click(object sender, EventArgs e)
        {
            // Clearing the other two ids leaves only SelectedId to drive the reselection after the
            // tree is rebuilt.
            ViewModel.SelectedEinzelverbraucherId = Guid.Empty;
            ViewModel.SelectedGeneratedId = Guid.Empty;
            ViewModel.OnImport.Execute(null);

            FillVerbraucherTreeView();
            ErstelleJahresverlaufschart();
        }

        private void bGenerate_Click(object sender, EventArgs e)
        {
            ViewModel.SelectedEinzelverbraucherId = Guid.Empty;
            ViewModel.OnGenerate.Execute(null);
            // The generated-profile panel and annual chart are refreshed only if the command left
            // a selected generated item.
            if (ViewModel.SelectedGeneratedItem != null)
            {
                ZeigeTagesgang(ViewModel.SelectedGeneratedItem);
                GenerateTagesgang(ViewModel.SelectedGeneratedItem);
            }
            FillVerbraucherTreeView();
            ErstelleJahresverlaufschart();
        }

        private void bEinzelWerte_Click(object sender, EventArgs e)
        {
            ViewModel.OnEinzelverbraucher.Execute(null);

            FillVerbraucherTreeView();
            ErstelleJahresverlaufschart();
        }


        private void bImportLastprofil_Click(object sender, EventArgs e)
        {
            ImportLastprofiltagesverlauf();

            FillVerbraucherTreeView();
            ErstelleJahresverlaufschart();
        }
        private void bLoesche_Click(object sender, EventArgs e)
        {
            // Deletion runs only after a Yes answer; on No the tree and the selection stay as they
            // are.
            if (MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.WollenSieDieAuswahlLoeschen,
                BravoMex.Infrastructure.Resources.Properties.Resources.RS_AuswahlLoeschen, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.ViewModel.OnDelete.Execute(null);
                FillVerbraucherTreeView();
                ErstelleJahresverlaufschart();
            }
        }

        private void cbLastprofilumHalbesJahrVerschieben_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the shift flag into the selected imported profile and redraws its chart;
            // nothing happens when no profile is selected.
            if (this.ViewModel.SelecedItem == null) return;
            this.ViewModel.SelecedItem.IsVerschieben = this.cbLastprofilumHalbesJahrVerschieben.Checked;
            ZeichneTagesgang(_verbrauchP);
        }

        private void tbEnergieverbrauchProJahr_Leave(object sender, EventArgs e)
        {
            // The total is committed on leaving the editor rather than on each keystroke, and then
            // the chart is redrawn with the new total.
            if(this.ViewModel.SelecedItem == null) return;
            this.ViewModel.SelecedItem.TotalConsumption = (double)this.tbEnergieverbrauchProJahr.Value;
            ZeichneTagesgang(_verbrauchP);
        }

        private void tbSuche_TextChanged(object sender, EventArgs e)
        {
            FillVerbraucherTreeView_Suche();
        }

        private void bTestReset_Click(object sender, EventArgs e)
        {
            // Shows the id of every measured profile whose name contains "Test", with
            // case-sensitive matching.
            foreach (var m in ViewModel.Items)
            {
                if (m.Name.Contains("Test"))
                {
                    MessageBox.Show(m.Id.ToString());
                }
            }
        }


        //************************Selector
        void SelectVerbraucher(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Handles tree selection. An empty selection is ignored; otherwise the root index
            // picks the group, panel and detail view, and the item id goes into the view model.
            if(e.NewSelections.Count < 1)
            {
                return;
            }

            // Toolbar drawing is suspended while many button visibilities change and is resumed at
            // the end of the method.
            toolStrip.SuspendDrawing();

            // Resolves the root index for any depth: level 0 uses its own index, level 1 its
            // parent's and level 2 its grandparent's. Example: a generated profile inside the
            // country group (level 2) gives 1.
            int test = e.NewSelections[0].Level == 1 ? e.NewSelections[0].Parent.Index : e.NewSelections[0].Level == 2 ? e.NewSelections[0].Parent.Parent.Index : e.NewSelections[0].Index;

            if(test == 0)
            {
                _tab = tab.Lastprofile;
            }

            if (test == 1)
            {
                _tab = tab.GelernteTagesverlaeufe;
            }

            if (test == 2)
            {
                _tab = tab.Einzelverbraucher;
            }

            // Exactly one of the three panels is visible, chosen by the root index.
            panel_VWT.Visible = test == 0 ? true : false;
            panel_EV.Visible = test == 1 ? true : false;
            panel_Profil.Visible = test == 2 ? true : false;

            ToggleBasicButtons(e.NewSelections[0].Level == 0 ? true : false);

            // For level-1 nodes the second call overrides the first. A level-1 node with children,
            // the country group, is treated like a root, so the item buttons are hidden for it.
            if(e.NewSelections[0].Level == 1)
            {
                ToggleBasicButtons(e.NewSelections[0].Level == 1 && e.NewSelections[0].HasNodes ? true : false);
            }

            if (test == 0)
            {
                // Root and group nodes have a null Tag, so item is null here and
                // FillVerbraucherValues clears the details.
                var item = (ConsumptionViewModelItem)e.NewSelections[0].Tag;
                FillVerbraucherValues(item);
                if (item != null)
                {
                    this.ViewModel.SelectedId = item.Id;
                    this.ViewModel.SelectedGeneratedId = Guid.Empty;
                    this.ViewModel.SelectedEinzelverbraucherId = Guid.Empty;
                    ZeichneTagesgang(_verbrauchP);
                }
            }

            if (test == 1)
            {
                var item = (ConsumptionGeneratedViewModelItem)e.NewSelections[0].Tag;
                if (item != null)
                {
                    this.ViewModel.SelectedId = Guid.Empty;
                    this.ViewModel.SelectedGeneratedId = item.Id;
                    this.ViewModel.SelectedEinzelverbraucherId = Guid.Empty;
                }
                // Runs even for a null item so that the generated-profile panel is cleared when
                // the root or group node is chosen.
                ZeigeTagesgang(item);
                if (item != null)
                {
                    GenerateTagesgang(item);
                }
            }

            if (test == 2)
            {
                // A null item (root node) leaves the stored ids unchanged but empties the
                // single-consumer panel.
                var item = (EinzelverbraucherViewModelItem)e.NewSelections[0].Tag;
                if (item != null)
                {
                    this.ViewModel.SelectedId = Guid.Empty;
                    this.ViewModel.SelectedGeneratedId = Guid.Empty;
                    this.ViewModel.SelectedEinzelverbraucherId = item.Id;
                }
                ZeigeEinzelverbraucher(item);
            }

            toolStrip.ResumeDrawing();
        }

        void ZeigeTagesgang(ConsumptionGeneratedViewModelItem item)
        {

            lblJahresstrombedarf.Visible = item != null;
            label7.Visible = item != null;
            // The demand editor is hidden in daily-profile mode, while its labels still follow
            // only whether an item exists.
            tb_day_consum.Visible = item != null && !this.ViewModel.IsTageslastprofil;

            panel_Jahresverlauf.Controls.Clear();
            panel_Tagesverlauf.Controls.Clear();

            if (item != null)
            {
                // Setting Value raises ValueChanged, which recomputes and draws the annual chart
                // for the selected generated item.
                tb_day_consum.Value = System.Convert.ToDecimal(item.Strombedarf);

                GeneriertesProfil ucGenerierteLastprofile = new GeneriertesProfil();
                panel_Tagesverlauf.Controls.Clear();
                panel_Tagesverlauf.Controls.Add(ucGenerierteLastprofile);
                ucGenerierteLastprofile.Dock = DockStyle.Fill;
                // The profile control receives the dialog's OK button, so it can work with that
                // button directly.
                ucGenerierteLastprofile.SetOkButton(bOk);
                ucGenerierteLastprofile.SetDisabled(true);
                ucGenerierteLastprofile.LoadProfil(item);

                DisableButtonsForDefaultLastprofile(item.IsUserDefined);
                bOk.Enabled = true;
            }
        }

        void ErstelleJahresverlaufschart()
        {
            // Restores the tree selection from the stored ids after a rebuild; drawing is left to
            // the selection handling.
            var selectedId = ViewModel.SelectedId;
            var selectedGeneratedId = ViewModel.SelectedGeneratedId;
            var selectedEinzelverbraucherId = ViewModel.SelectedEinzelverbraucherId;
            UltraTreeNode selectedNode = null;

            // With no stored id the first root is selected, or the second one when the first is
            // hidden in daily-profile mode.
            if (selectedId.Equals(Guid.Empty) && selectedGeneratedId.Equals(Guid.Empty) && selectedEinzelverbraucherId.Equals(Guid.Empty))
            {
                selectedNode = tvVerbraucher.Nodes[0];
                if (!selectedNode.Visible)
                {
                    selectedNode = tvVerbraucher.Nodes[1];
                }
            }

            // Each group is searched in turn and a later match overwrites an earlier one, so the
            // order is: measured, then generated, then single consumers.
            foreach (var node in tvVerbraucher.Nodes[0].Nodes)
            {
                if (selectedId.Equals(new Guid(node.Key)))
                {
                    selectedNode = node;
                    break;
                }
            }

            foreach (var node in tvVerbraucher.Nodes[1].Nodes)
            {
                if (selectedGeneratedId.Equals(new Guid(node.Key)))
                {
                    selectedNode = node;
                    break;
                }
            }

            // Searches inside the country group, which FillVerbraucherTreeView always adds as
            // child 0 of root 1.
            foreach (var node in tvVerbraucher.Nodes[1].Nodes[0].Nodes)
            {
                if (selectedGeneratedId.Equals(new Guid(node.Key)))
                {
                    selectedNode = node;
                    break;
                }
            }

            foreach (var node in tvVerbraucher.Nodes[2].Nodes)
            {
                if (selectedEinzelverbraucherId.Equals(new Guid(node.Key)))
                {
                    selectedNode = node;
                    break;
                }
            }

            if (selectedNode != null)
            {
                selectedNode.Selected = true;
                // The tree is expanded only for child nodes, so a root selection leaves the tree
                // collapsed.
                if (!selectedNode.IsRootLevelNode)
                {
                    tvVerbraucher.ExpandAll();
                }
                tvVerbraucher.ActiveNode = selectedNode;
                // TopNode scrolls the tree so that the reselected node is the first one shown.
                tvVerbraucher.TopNode = selectedNode;
            }
        }

        public struct Lasttyp
        {
            public char[] headertype;
            public string Kennung;
            public double[] Tagesgang;
            public double[] Jahresgang;
        }
    }
}
