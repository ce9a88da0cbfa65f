/*
 * Builds the 3D-visualization page, which shows results imported from the 3D planning tool and
 * lets the user inspect each module area and its degradation. LoadPage runs InitializePage and
 * then ControlsInitialisieren: these style the page, draw a placeholder image, set up the
 * degradation panel and rebuild the tree. The tree has three levels: the 3D root, one node per
 * module area, and a degradation child under each area. Selecting a node picks one of three
 * panels, and SetPanelContent fills it from the Visual3D data and the chosen ModuleAreaModel. The
 * edit button starts the 3D tool, re-imports its XML data under the autosave lock and then
 * rebuilds the page.
 */
namespace BravoMex.PV.Desktop.WinForms
{
	using Properties = BravoMex.Infrastructure.Resources.Properties;
	using System;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	using QuareTix.Common;
	using QuareTix.PV.Main;
	using QuareTix.PV.Main.WorkflowManager;
	using QuareTix.PV.Main.Visual3D;
	using QuareTix.PV.Main.Model.Visual3D;
	using QuareTix.PV.Main.ErrorHandling;
	using QuareTix.PV.Main.Infrastructure;
	using QuareTix.PV.Plantbuilder;
	using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Main._oldStructure;
    using BravoMex.PV.Main.ProjectManagement.Services;
    using BravoMex.PV.Main.MVVM.Models;
    using BravoMex.PV.Models;

    /// <summary>
    /// 3D-Visualization-GUI
    /// </summary>
    public partial class uc3DVisualization : Page
	{
		#region [  PRIVATE-PROPERTIES  ]

		/// <summary>
		/// The visual3D xml reader
		/// </summary>
		private Visual3DXmlReader Visual3DXmlReader;


        /// <summary>
        /// Shows if the controls of the page have been initialized.
        /// </summary>
		private bool IsInitializing { get; set; }

        /// <summary>
        /// The copied degradation of a module area
        /// </summary>
        private ModuleAreaModel degradationClickEventModuleArea;

        /// <summary>
        /// Gets the visual3d.
        /// </summary>
        /// <value>
        /// The visual3d.
        /// </value>
        private Visual3DModel Visual3D
		{
			get
			{
				// Read through ProjectController on every access, so it always returns the 3D
				// model of whichever project model is current at that moment.
				return ProjectController.ProjectModel.Visual3DModel;
			}
		}
		#endregion


		#region [  PUBLIC-METHODS  ]


        /// <summary>Initializes a new instance of the <see cref="uc3DVisualization" /> class.</summary>
        /// <param name="caption">The caption.</param>
        public uc3DVisualization(string caption)  : base (caption)
		{
            // Designer controls must exist before SetLabelText assigns their captions.
            InitializeComponent();
			// Texte setzen
			SetLabelText();
			
		}

		#endregion
		#region [  PRIVATE-METHODS  ]

		/// <summary>
		/// Set the text in the controls
		/// </summary>
		private void SetLabelText()
		{
			// Fills captions from the resource strings. Some of these are later overwritten: the
			// four module-area captions are replaced in InitializeControls, and txtEinbausituation
			// is replaced when a module area is shown.
			caption_Diffusabschattung.Text = Infrastructure.Resources.Properties.Resources.RS_Diffusabschattung;
            label_Anlagenpruefung.Text = Infrastructure.Resources.Properties.Resources.RS_Anlagenpruefung;

            caption_Modulfeldauswahl.Text = Infrastructure.Resources.Properties.Resources.RS_Moduldaten;
			txtEinbausituation.Text = Infrastructure.Resources.Properties.Resources.RS_DachintegriertNichtHinterlueftet;
			caption_Modulausrichtung.Text = Infrastructure.Resources.Properties.Resources.RS_AusrichtungDerPVModule;
			caption_Einbausituation.Text = Infrastructure.Resources.Properties.Resources.RS_Einbausituation;
			caption_Modulanzahl.Text = Infrastructure.Resources.Properties.Resources.RS_Modulanzahl;
			caption_Neigungswinkel.Text = Infrastructure.Resources.Properties.Resources.RS_NeigungDerModule;
			linkLbl_Modulfeldparameter.Text = Infrastructure.Resources.Properties.Resources.RS_WeitereParameter;
			btn3Ddaten.Text = Infrastructure.Resources.Properties.Resources.RS_Bearbeiten;

			lbl_Anlagenplanung.Text = Infrastructure.Resources.Properties.Resources.RS_AnlagenplanungMit3DVisualisierung;
			lbl_AnzahlWR.Text = Infrastructure.Resources.Properties.Resources.RS_AnzahlWechselrichter;
			lbl_Kabelverluste.Text = Infrastructure.Resources.Properties.Resources.RS_Kabelverluste;
			lbl_BelegtesFL.Text = Infrastructure.Resources.Properties.Resources.RS_AnzBelegterFL;
			lbl_Modulanzahl.Text = Infrastructure.Resources.Properties.Resources.RS_Modulanzahl;
			lbl_PVGenLeistung.Text = Infrastructure.Resources.Properties.Resources.RS_PVGeneratorleistung;
            linkAufstaenderung.Text = Infrastructure.Resources.Properties.Resources.RS_AufständerungFürBifazialeModule;
            toolStripButtonDegradationCopy.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_ModuldegradationKopieren;
            toolStripButtonDegadationPaste.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_ModuldegradationEinfuegen;
		}

		/// <summary>
		/// initialize the page
		/// </summary>
		private void InitializePage()
		{
            // A new reader is created on every LoadPage and kept in the field, because
            // button3D_Neuberechnen_Click uses it later to import the 3D data.
            Visual3DXmlReader = new Visual3DXmlReader();

            panelSeparatorLine.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            alsavexSplitContainer1.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;

            alsavexSplitContainer1.Panel1.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BackGround;
            alsavexSplitContainer1.Panel2.BackColor = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.BackGround;

            picProjectImage.BorderStyle = QuareTix.Common.Forms.AlsavexPictureBox.BorderStyles.Standard;
			picDegradationModules.BorderStyle = QuareTix.Common.Forms.AlsavexPictureBox.BorderStyles.Standard;

            // Draws the "no image" text onto the default image. This text shows whenever no
            // project screenshot is assigned.
            InitProjectImage();
            // The flag is reset before InitializeControls runs. It only becomes true if that
            // method gets past its early return, so ControlsInitialisieren knows whether to try
            // again.
            IsInitializing = false;
			//Controls initialisieren
            InitializeControls();

        }

        /// <summary>
        /// Initializes the appearance of the select image 
        /// </summary>
        private void InitProjectImage()
        {
            // Copies the current default image first. The original is disposed further down, and
            // it must not be disposed until this copy exists.
            Bitmap defaultImage = new Bitmap(picProjectImage.DefaultImage);
            using (Graphics graphic = Graphics.FromImage(defaultImage))
            {
                graphic.SmoothingMode = SmoothingMode.AntiAlias;
                // A contrast of 0 together with ClearType grid fitting renders the overlay text
                // without a shadowed look.
                graphic.TextContrast = 0; // to get rid of "shadow-typing-effect"
                graphic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // Alpha 180 of 255 makes the text partly transparent over the placeholder picture.
                Color color = Color.FromArgb(180, SystemColors.ControlDarkDark);
                // Picks a font size that lets the text fit within the bitmap's width and height.
                Font font = QuareTix.Common.Forms.FitTextInBox.AdaptSizeOfFont(graphic, defaultImage.Width, defaultImage.Height, Infrastructure.Resources.Properties.Resources.RS_Kein_Bild_vorhanden);
                SizeF sizef = graphic.MeasureString(Infrastructure.Resources.Properties.Resources.RS_Kein_Bild_vorhanden, font);
                // Centres the text horizontally. For example, a 400 px wide image and 250 px of
                // text give an xOffset of 75. The vertical position is fixed at 300 px.
                float xOffset = ((float)defaultImage.Width - sizef.Width) / 2;
                SolidBrush brush = new SolidBrush(color);
                graphic.DrawString(Infrastructure.Resources.Properties.Resources.RS_Kein_Bild_vorhanden, font, brush, xOffset, (float)300);
                // The font and brush are created here and not passed on, so they are disposed
                // before the Graphics block ends.
                font.Dispose();
                brush.Dispose();

            }
            // Disposes the previous default image before the new bitmap replaces it.
            if (picProjectImage.DefaultImage != null)
            {
                picProjectImage.DefaultImage.Dispose();
                picProjectImage.DefaultImage = null;
            }
            picProjectImage.DefaultImage = defaultImage;
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            // Returns before any controls are touched when the project is 3D but has no PV
            // generator yet. IsInitializing stays false in that case, so a later
            // ControlsInitialisieren call tries again.
            if (ProjectController.ProjectModel.ProjectIs3DAndPvGeneratorIsEmpty)
            {
                return;
            }
            //Degradation control is added
            var userControlDegradation = new ucDegradation()
            {
                Dock = DockStyle.Fill
            };
            // Adds a degradation control to the panel each time this method completes.
            // SetPanelContent also adds one if the panel is still empty when a degradation node is
            // selected.
            panelDegradation.Controls.Add(userControlDegradation);

            // Only the first module area is used here, and only to take over the captions of its
            // direct-entry fields. The data that is displayed comes from the selected area.
            var moduleArea = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[0];

            //Clicking on the info picture opens the PV module of the selected module area
            pictureBoxHeader.MouseClick -= PictureBoxHeader_MouseClick;
            // Removing the handler before adding it keeps exactly one subscription, even though
            // this method can run on each page load and after each 3D import.
            pictureBoxHeader.MouseClick += PictureBoxHeader_MouseClick;

            caption_Modulanzahl.Text = moduleArea.Data.ModulanzahlDirekteEingabe.Caption;
            caption_Neigungswinkel.Text = moduleArea.Data.ModulneigungDirekteEingabe.Caption;
            caption_Modulausrichtung.Text = moduleArea.Data.ModulausrichtungDirekteEingabe.Caption;
            caption_Einbausituation.Text = moduleArea.Data.EinbausituationDirekteEingabe.Caption;

            // Marks the controls as initialized, so ControlsInitialisieren skips this method until
            // InitializePage resets the flag.
            IsInitializing = true;
        }


        /// <summary>
        /// Opens the PV module of the selected module area.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void PictureBoxHeader_MouseClick(object sender, EventArgs args)
        {
            // Resolves the module area from the current tree selection. At level 1 it is the node
            // itself; at level 2 it is the parent node.
            var moduleAreaModel = SelectedModuleArea;

            // Opens the database entry of the area's PV module in edit mode, with this page's
            // window handle as owner.
            new OpenDbEntryViewService().OpenDbEntryView(moduleAreaModel.Data.PvModuleModel.Data, PageStatus.Edit, this.Handle);
        }


        /// <summary>
        /// Method is triggered if the gui gets loaded.
        /// </summary>
        public override void LoadPage()
        {
            // The base page is loaded first, then the page styling is applied, then the data-bound
            // controls are initialized.
            base.LoadPage();
            //Initialize Page
            InitializePage();

            //Controls initialisieren
            ControlsInitialisieren();

        }

		/// <summary>
		/// initialisiert die controls
		/// </summary>
		private void ControlsInitialisieren()
		{
            // Runs InitializeControls only when it has not completed since the last reset. After a
            // 3D import this lets a page that was loaded with an empty generator set up its
            // controls.
            if (!IsInitializing)
            {
                InitializeControls();
            }

			// Both degradation buttons start disabled, because the tree rebuilt next selects the
			// root node and there is no degradation node selected.
			EnableDegradationButtons(false, false);
            
			// The tree is rebuilt before the head panel is filled. Rebuilding also shows panel1,
			// the panel that InitDegradationHeadPanel writes into.
			InitializeTreeView();
            InitDegradationHeadPanel();
        }

		/// <summary>
		/// shows or hides the cable losses
		/// </summary>
		/// <param name="enable">if set to <c>true</c> [enable].</param>
		private void EnableKabelVerluste(bool enable)
		{
			label_Kabelverluste.Visible = enable;
			lbl_Kabelverluste.Visible = enable;
		}

		/// <summary>
		/// initialisiert control von 3dvisualisierung
		/// </summary>
		private void InitDegradationHeadPanel()
		{
			// Shows the project screenshot. If it is null, the picture box falls back to the "no
			// image" default prepared in InitProjectImage.
			picProjectImage.Image = Visual3D.Data.ProjectScreenshot;

			var numberOfPVModules = Visual3D.Data.NumberOfPvModulesTotal.ToString();
			var numberOfUnconfiguredPvModules = Visual3D.Data.NumberOfUnconfiguredPvModules.ToString();

			// When unconfigured modules exist, the unconfigured count is appended in brackets. For
			// example, 120 modules with 8 unconfigured show as "120 (8 …)" followed by the
			// resource text; otherwise only "120" is shown.
			label_ModuleAnzahl.Text = Visual3D.HasUnconfiguredModules ? ($"{numberOfPVModules} ({numberOfUnconfiguredPvModules} {Infrastructure.Resources.Properties.Resources.RS_UnverschaltModule})") : numberOfPVModules;
			label_BelegteFlaechJaNein.Text = Visual3D.Data.NumberOfConfiguredModuleAreas.ToString();
			label_PVGenerLeitungWert.Text = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.GeneratorleistungText;
			label_AnzahlWR.Text = ProjectController.ProjectModel.AllInverterModel.AnzahlWR.ToString();
			// The relative loss is multiplied by 100 and shown with a percent sign, so 0.015
			// becomes 1.5 %. The label is hidden right below.
			label_Kabelverluste.Text = $"{(Visual3D.Data.CableLossesRelative*100d).Round(2)} %";

			// The info panel for the inverter connection check appears only when at least one
			// connection exists. pictureBoxHinweis_Click uses the first entry of that list.
			panelForWRVerschaltungInfoLabel.Visible = ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen.Count > 0;

			// Kabelverluste ausblenden
			EnableKabelVerluste(false);
        }

		/// <summary>
		/// The function is used for write values (degradation, image, name, power, usage of area) from Module-View in the right bottom panel.
		/// </summary>
		/// <param name="modulArea">This is the calculationmodul.</param>
		private void WroteValuesFromModuleModel(ModuleAreaModel modulArea)
		{
			// Fills the module-area panel (panel2) for a level-1 tree node.
			valTxtModul.Text = modulArea.Data.PvModuleModel.TypenText();
			this.toolTip.SetToolTip(valTxtModul, modulArea.Data.PvModuleModel.TypenText());


            valTxtHersteller.Text = Infrastructure.Resources.Properties.Resources.RS_Hersteller + " " + modulArea.Data.PvModuleModel.Data.Company?.Name;

            txtFlaeche.Text = modulArea.Data.PvModuleModel.LeistungsText();
			label_AnzahlModule.Text = modulArea.UsedModulAnzahl.ToString();
			//Einbausituation
			txtEinbausituation.Text = modulArea.GetEinbausituation();
			txtModulausrichtung.Text = modulArea.UsedModulausrichtungAndUnit;
			
			//Azimut wird in Ausrichtung umgerechnet
			int azimut = modulArea.AusrichtungToAzimut(modulArea.UsedModulausrichtung, ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);
            txtModulausrichtung2.Text = Infrastructure.Resources.Properties.Resources.RS_Azimut + " " + azimut + " °";
			txtModulneigung.Text = modulArea.UsedModulneigungAndUnit;
			//Gernerator Leistung zeichnen
			label_GenLeistung.Text = Infrastructure.Resources.Properties.Resources.RS_Leistung + " " + modulArea.GeneratorleistungText;
			// Forces a repaint of the compass panel, so XxsysPanelCompass_Paint draws the
			// orientation of the newly selected area.
			xxsysPanelCompass.Refresh();
			//Diffuse Verschattung anzeigen
			txtModulfeldparam.Text = GetDiffVerschWert(modulArea);

			//3D-Degradation
			linkAufstaenderung.Visible = modulArea.Data.BifacialityModel.HasBifaciality;

			//Zeile ausblenden, wenn es sich nicht um Bifaziale Module handelt
			var row = tlpDegradationHead.GetRow(linkAufstaenderung);
			// The row holding the bifacial link is 42 px high for bifacial modules and collapsed
			// to 0 px for all other modules.
			tlpDegradationHead.RowStyles[row].Height = modulArea.Data.BifacialityModel.HasBifaciality ? 42 : 0;
			
            //Alte Imgage löschen
			if (picDegradationModules.Image != null)
			{
				(picDegradationModules.Image as Bitmap).Dispose();
				// Disposes and clears the previous area's screenshot before a new one is loaded.
				// This happens even when no new screenshot is found further down.
				picDegradationModules.Image = null;
				picDegradationModules.SizeMode = PictureBoxSizeMode.Zoom;
			}


			// Screenshots are stored per module area in the same order as ModuleAreaList, so the
			// area's position in that list selects its file path.
			if (Visual3D.Data.ScreenshotsPerModuleArea != null && Visual3D.Data.ScreenshotsPerModuleArea.Length > 0)
			{
                var index = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Index(modulArea.Data.Id);

                // Index -1 means the area is not in the generator's list, so no screenshot is
                // shown.
                if (index == -1)
                {
                    return;
                }

				var selectedImagePath = Visual3D.Data.ScreenshotsPerModuleArea[index];
				// A path to a file that does not exist leaves the picture box empty.
				if (!File.Exists(selectedImagePath))
				{
					return;
				}

				// The file may still be in use by another process. In that case nothing is loaded
				// and the picture stays empty.
				var isLocked = QuareTix.Common.FileFunctions.IsFileLockedForReading(selectedImagePath);
				if (!isLocked)
				{
					// Copies the file's bitmap into a separate Bitmap and disposes the one read
					// from the file. GDI+ keeps the source file open for as long as a file-based
					// Bitmap is alive, so only the copy stays in the picture box.
					using (var originalImage = new Bitmap(selectedImagePath))
					{
						var clonedImage = new Bitmap(originalImage);
						picDegradationModules.Image = clonedImage;
						picDegradationModules.SizeMode = PictureBoxSizeMode.Zoom;
						picDegradationModules.Dock = DockStyle.Fill;
                        panelScreenshot.Dock = DockStyle.Fill;
					}
				}
			}
		}

		/// <summary>
		/// Gets the value of Diff.Verschattung
		/// </summary>
		/// <param name="modulArea">The modul area.</param>
		/// <returns> The value of Diff.Verschattung</returns>
		private string GetDiffVerschWert(ModuleAreaModel modulArea)
		{
			// On failure the method returns the "not calculated" resource text instead of a
			// number.
			bool hasCrashed = false;
			double diff_verschaltung = 0;
			try
			{
				// Reads the diffuse shading values for all modules from the binary file that the
				// 3D tool writes.
				var dataFromBin = MainPlantBuilder.GetCompleteDiffuseShadowValuesFrom3DBinary(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3DAbschGradeDiffCompletePath);

				//Alle diese Verschaltungen dürfen nicht verflacht, verglichebn oder anderweitig verändert werden
				var pvSystemsRef = Visual3D.Data.Visual3DShadingModel.GetPvSystemsForDiffuse(dataFromBin);
				// Finds the indices of the modules that belong to this module area, using the
				// diffuse PV systems, the inverter model and the 3D shading model.
				var pvModuleIndizesForRef = MainPlantBuilder.GetPvModulIndicesForRefModule( modulArea,pvSystemsRef, ProjectController.ProjectModel.AllInverterModel, Visual3D.Data.Visual3DShadingModel);
				// Averages the diffuse shading fraction over those module indices.
				diff_verschaltung = MainPlantBuilder.GetAverageOfDiffuseShadows(dataFromBin, pvModuleIndizesForRef);
			}
			catch (Exception exception)
			{
                hasCrashed = true;
                // Any failure in reading or evaluating the binary data is logged and does not
                // reach the caller.
                QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<uc3DVisualization>().Error($"{nameof(uc3DVisualization)}: Error in Method calculation of DIFFUSE_SHADING: ", exception);
			}

			// The fraction is shown as a percentage with two decimals, so 0.0876 becomes "8.76 %".
			return hasCrashed ? Infrastructure.Resources.Properties.Resources.RS_NichtBerechnet : $"{Math.Round(diff_verschaltung * 100, 2)} %";
		}

		/// <summary>
		/// initialisiert den treeview
		/// </summary>
		private void InitializeTreeView()
		{
			// Clears and rebuilds the whole tree, so after a 3D import the tree matches the
			// current module area list.
			treeViewFlaechSelect.Nodes.Clear();
            treeViewFlaechSelect.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Default;

			Infragistics.Win.UltraWinTree.UltraTreeNode nodeVisu3D = treeViewFlaechSelect.Nodes.Add("TNI0");
            nodeVisu3D.Override.ColumnSet = treeViewFlaechSelect.ColumnSettings.ColumnSets["OsS7L8dw6R"];
            nodeVisu3D.Cells[0].Appearance.Image = Images._3d;
			nodeVisu3D.Cells[0].Value = Infrastructure.Resources.Properties.Resources.RS_3D_Visualisierung;
			// The root node's tag holds its caption text. Module area nodes hold their
			// ModuleAreaModel, and degradation nodes have no tag, so their area is read from the
			// parent node.
			nodeVisu3D.Tag = nodeVisu3D.Cells[0].Value;
			nodeVisu3D.Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Default;
			nodeVisu3D.Expanded = true;
			nodeVisu3D.Selected = true;

            // One counter supplies the keys for both node levels. With two areas, the keys are "0"
            // and "2" for the area nodes and "1" and "3" for their degradation nodes.
            int i = 0;
            foreach (ModuleAreaModel moduleArea in ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
			{
				string name = moduleArea.Data.Name;
                Infragistics.Win.UltraWinTree.UltraTreeNode nodeModule = nodeVisu3D.Nodes.Add(i.ToString(), name);
                nodeModule.Override.ColumnSet = treeViewFlaechSelect.ColumnSettings.ColumnSets["OsS7L8dw6R"];
                nodeModule.Cells[0].Appearance.Image = Images.modulflaeche;
                nodeModule.Cells[0].Value = name;
				nodeModule.Expanded = true;
				// SelectedModuleArea and SetPanelContent read this tag to find which area belongs
				// to a node.
				nodeModule.Tag = moduleArea;
				
				i++;

                // Every module area gets a single degradation child node at level 2.
                Infragistics.Win.UltraWinTree.UltraTreeNode nodeModuleDegradation = nodeModule.Nodes.Add(i.ToString(), Infrastructure.Resources.Properties.Resources.RS_Verluste);
                nodeModuleDegradation.Override.ColumnSet = treeViewFlaechSelect.ColumnSettings.ColumnSets["OsS7L8dw6R"];
                nodeModuleDegradation.Cells[0].Value = Infrastructure.Resources.Properties.Resources.rs_Moduldegradation;

                i++;
            }

			// Selecting the root in code does not run the AfterSelect handler's logic, because
			// that handler ignores an unfocused tree. The panel is therefore switched by the call
			// below.
			treeViewFlaechSelect.Nodes[0].Selected = true;
			
			// Shows the root panel, which matches the root node selected above.
			SetPanelVisibility(0);

			// Adjusts the tree's size to the nodes it now holds.
			QuareTix.Common.Forms.GuiConfig.SizeUltraTree(treeViewFlaechSelect);
		}

        /// <summary>
        /// neu berechnen des 3D-modells
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void button3D_Neuberechnen_Click(object sender, EventArgs e)
		{
            // Cables and inverters are read before the 3D tool runs. The cable model links to
            // inverters by GUID, and SetGuidMapper and MapInverterGuid bracket the import to keep
            // those links.
            var cables = ProjectController.ProjectModel.AllCablesModel;
            var inverters = ProjectController.ProjectModel.AllInverterModel;

            // Holds the autosave lock for the whole launch and import. Any other code that takes
            // the same lock waits until the data has been read and remapped.
            lock (SerializationManager.AutosaveLockObject)
            {
                // The disabled button acts as a re-entry guard. A second click while an import is
                // running returns here.
                if (!btn3Ddaten.Enabled)
                {
                    return;
                }
                btn3Ddaten.Enabled = false;
                new StatisticsTracker().TrackView("Button3D");
                cables.SetGuidMapper(inverters);

                // A negative result from Start3D, when the 3D data has also not been saved, ends
                // the run. Collected errors are sent and the button is enabled again, and nothing
                // is imported.
                if (ViewLoader.Visual3DViewLoader.Start3D(false, FormMain.StaticHandle3D) < 0 && !ViewLoader.Visual3DViewLoader.IsSaved)
                {
                    ErrorController.Instance.CollectErrorsAndSend();
                    btn3Ddaten.Enabled = true;
                    return;
                }

                iMainPresenter.SetCursorWaiting();
                try
                {
                    // 3D-Daten-einlesen
                    Visual3DXmlReader.Read3DAndImportToPVSOLAndThenCheck();
                    // Runs after the import so the cable-to-inverter links are restored from the
                    // mapper built before the 3D tool ran.
                    cables.MapInverterGuid(inverters);
                    ProjectController.ProjectModel.PvGeneratorModel.CopyPvModuleLossesModel();

                    // Rebuilds the tree and head panel from the newly imported data.
                    ControlsInitialisieren();

                    //Update Statuspanel
                    UpdateStatusPanel();
                    ErrorController.Instance.CollectErrorsAndSend();
                }
                finally
                {
                    // The button and cursor are reset even if the import throws.
                    btn3Ddaten.Enabled = true;
                    iMainPresenter.SetCursorDefault();
                }
            }
		}

		/// <summary>
		/// enables the buttons for copying and pasting the degradation
		/// </summary>
		/// <param name="copyEnabled">if set to <c>true</c> copying is enabled.</param>
		/// <param name="pasteEnabled">if set to <c>true</c> pasting is enabled.</param>
		private void EnableDegradationButtons(bool copyEnabled, bool pasteEnabled)
		{
			toolStripButtonDegradationCopy.Enabled = copyEnabled;
			toolStripButtonDegadationPaste.Enabled = pasteEnabled;
		}

		/// <summary>
		/// stellt die sichtbarkeit der Buttonpanels]
		/// </summary>
		/// <param name="index">The index.</param>
		private void SetPanelVisibility(int index)
		{
			// The tree level picks the panel: 0 shows panel1, 1 shows panel2, 2 shows the
			// degradation panel. Any other value hides all three.
			this.panel1.Visible = index == 0;
			this.panel2.Visible = index == 1;
			this.panelDegradation.Visible = index == 2;
		}

        /// <summary>Handles the AfterSelect event of the treeViewFlaechSelect control.</summary>
        /// <param name="sender">The <see cref="System.Windows.Forms.TreeView" /> instance containing the event data.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinTree.SelectEventArgs" /> instance containing the event data.</param>
        private void TreeViewFlaechSelect_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Ignores selections the user did not make through the focused tree, such as the ones
            // InitializeTreeView makes in code.
            if (((Control)sender).Focused == false)
            {
                return;
            }

            // An event without new selections leaves the panels and buttons unchanged.
            if (e.NewSelections.Count == 0)
            {
                return;
            }

            Infragistics.Win.UltraWinTree.UltraTreeNode selectedTreeNode = treeViewFlaechSelect.SelectedNodes[0];
           
            // Copy is enabled only on a degradation node. Paste also needs a degradation copy made
            // earlier.
            EnableDegradationButtons(selectedTreeNode.Level == 2, selectedTreeNode.Level == 2 && degradationClickEventModuleArea != null);

            //Von jedem Knoten unterschiedliche Methode aufrufen
            SetPanelVisibility(selectedTreeNode.Level);
            // Fills the panel that was just made visible with the data of the chosen node.
            SetPanelContent(selectedTreeNode);
        }

        /// <summary>
        /// Set the methods on panel describing the correct node in the tree for the user
        /// </summary>
        /// <param name="selectedTreeNode">The selected tree node.</param>
        private void SetPanelContent(Infragistics.Win.UltraWinTree.UltraTreeNode selectedTreeNode)
        {

            // The root node refreshes the 3D summary and does not go on to the level checks below.
            if (selectedTreeNode.Level == 0)
            {
                InitDegradationHeadPanel();
                return;
            }
            if (selectedTreeNode.Level == 1)
            {
                // For a module area node, the tag holds the area whose values are shown.
                WroteValuesFromModuleModel(selectedTreeNode.Tag as ModuleAreaModel);
            }
            if (selectedTreeNode.Level == 2)
            {
                // Makes sure a degradation control exists even if InitializeControls returned
                // early and never added one.
                if (panelDegradation.Controls.Count == 0)
                {
                    panelDegradation.Controls.Add(new ucDegradation() { Dock = DockStyle.Fill });
                }
                var degradationUC = panelDegradation.Controls[0] as ucDegradation;
                // Loads the degradation of the area that owns this degradation node.
                degradationUC.Load(selectedTreeNode.Parent.Tag as ModuleAreaModel);
            }
        }

        /// <summary>
        /// Gets the currently selected module area.
        /// </summary>
        private ModuleAreaModel SelectedModuleArea
        {
            get
            {
                // Assumes a selected node exists. At level 2 the area is taken from the parent
                // node's tag.
                var selectedNode = treeViewFlaechSelect.SelectedNodes[0];
                return (selectedNode.Level == 1 ? selectedNode.Tag : selectedNode.Parent.Tag) as ModuleAreaModel;
            }
        }

        /// <summary>
        /// Zeichnet den Kompass
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void XxsysPanelCompass_Paint(object sender, PaintEventArgs e)
		{
            // Converts the selected area's orientation from degrees to radians and draws the
            // compass needle with it, using the program's GUI colours.
            QuareTix.Common.Forms.Compass.DrawCompass(MathHelpMeth.DegToRad(SelectedModuleArea.UsedModulausrichtung).ToFloat(), (Panel)sender, e, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors);
        }
        /// <summary>
        /// Eigenschaften eines Modulfledes
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLbl_ModulfeldEigen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The simulation parameter dialog identifies the module area by its position in
            // ModuleAreaList, not by its Id.
            var currentModuleArea = SelectedModuleArea.Data.Id;
            var formParameter = new FormParameter(OptionsGroup.Inst.SimulationModulfeld) { FeldId = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Index(currentModuleArea) };
            if (formParameter.ShowDialog() == DialogResult.OK)
            {
                // The status panel is updated only when the dialog is confirmed with OK.
                UpdateStatusPanel();
            }
        }

        /// <summary>
        /// Öffnet das Formular für die Überprüfung der Einheiten
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pictureBoxHinweis_Click(object sender, EventArgs e)
        {
            var verschaltungen = ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen;
            // Opens the check dialog starting from the first connected module area of the first
            // inverter connection. The icon for this sits in a panel that is shown only when
            // connections exist.
            using (var wizard = new FormVSUeberpruefung(verschaltungen, verschaltungen[0].ConnectedModulAreaIDs[0], ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList))
            {
                wizard.ShowDialog();
            }
        }
        /// <summary>
        /// Shows the dialog for aufstäderung für Bifaziale Module
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkAufstaenderung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Builds a modal dialog around a ucBifacial control that is loaded with the currently
            // selected module area.
            Form form = new Form() { Text = Infrastructure.Resources.Properties.Resources.RS_AufständerungFürBifazialeModule };

            var ucBifacial = new ucBifacial();
            form.Controls.Add(ucBifacial);
            ucBifacial.LoadData(SelectedModuleArea, false);
            // The form is made 20 px wider and taller than the control, which leaves room for the
            // 10 px padding on each side.
            form.Size = new System.Drawing.Size(ucBifacial.Size.Width + 20, ucBifacial.Size.Height + 20);
            form.Margin = new Padding(10);
            form.Padding = new Padding(10);
            ucBifacial.Dock = DockStyle.Fill;

            form.StartPosition = FormStartPosition.CenterScreen;
            form.BackColor = Color.White;
            form.ShowDialog();
           
        }
        /// <summary>
        /// Copies the degradation settings of the selected area into a separate model with an empty
        /// Guid. That model acts as the clipboard and stays available when other nodes are
        /// selected.
        /// </summary>
        private void toolStripButtonDegradationCopy_Click(object sender, EventArgs e)
        {

            //Create copy
            degradationClickEventModuleArea = new ModuleAreaModel(Guid.Empty, "copy");
            degradationClickEventModuleArea.CopyDegradation(SelectedModuleArea);

            // After a copy, both buttons are enabled, so the copy can be pasted into the
            // degradation node of any area.
            EnableDegradationButtons(true, true);
        }

        /// <summary>
        /// Pasting requires an earlier copy and a selected degradation node. Root and module area
        /// nodes are rejected.
        /// </summary>
        private void toolStripButtonDegadationPaste_Click(object sender, EventArgs e)
        {

            if (degradationClickEventModuleArea == null)
            {
                return;
            }
            var treeNodeSelected = treeViewFlaechSelect.SelectedNodes[0];
            
            if (treeNodeSelected.Level == 0 || treeNodeSelected.Level == 1)
            {
                return;
            }

            //paste copy
            SelectedModuleArea.CopyDegradation(degradationClickEventModuleArea);
            var degradationUC = panelDegradation.Controls[0] as ucDegradation;
            // Reloads the degradation control so it shows the pasted values. The parent tag here
            // is the same area that SelectedModuleArea returned.
            degradationUC.Load(treeNodeSelected.Parent.Tag as ModuleAreaModel);
        }
    }
	#endregion
}
