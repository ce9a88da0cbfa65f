/*
 * Fills and switches the panels of a PV field page from a ModuleAreaModel: tracking, bifacial,
 * shading and degradation settings, plus the photo plan picture. It also enables or disables
 * toolbar buttons and the matching context menu entries, which are addressed by fixed item index.
 * InitializeValues must run before the fill methods, because it creates _presenter, sets control
 * limits, fills the tracking combo box, stores the base tooltip in _tpDegradation and puts the
 * ucDegradation and ucBifacial controls in place. ShowModuleAreaTab hides all three content
 * panels, refreshes button states through SelectTabPage and then fills and shows exactly one
 * panel.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.ProjectController;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.UserControls;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
  public partial class ucPvField : Page, IPvFieldView
  {
    #region Sonstiges
    /// <summary>
    /// Writes the tracking kind of the area into the tracking panel and picks which limits feed the
    /// tilt and azimuth boxes. The tracking combo box index comes straight from KindOfTracking, so
    /// that value must lie within the five entries added in InitializeValues.
    /// </summary>
    private void FillModuleAreaPanel(ModuleAreaModel mod)
    {
      PvTrackingModel ptm = mod.Data.PvTrackingModel;

      // Raised here and lowered at the end of the method, so _changingTracking is true only while
      // these controls are being written.
      _changingTracking = true;

      mod.CaptionTauschBeiNachfuehrung();

      ptm.SetCaption();

      cboxTracking.SelectedIndex = ptm.Data.KindOfTracking.Value;

      // Starts true for single-axis north-south or east-west tracking; it is widened later to
      // include the vertical axis, before v1 is chosen.
      Boolean einachsigNordSUedOderOsten = ptm.HasEinachsigNord ||
                                           ptm.HasEinachsigOst;

      chkboxNachfuehrungOne.Visible = ptm.HasEinachsigNord;
      chkboxNachfuehrungOne.Checked = ptm.HasEinachsigNord;
      chkboxNachfuehrungOne.Enabled = false;

      _movingOrientation.Visible = ptm.HasEinachsigNord;
      tbGroundUtilization.Visible = ptm.HasEinachsigNord;
      // Minimum and Maximum are set before Value, so the value is checked against this area's
      // limits and not the previous ones.
      tbGroundUtilization.Minimum = Convert.ToDecimal(ptm.Data.GroundUtilization.Min);
      tbGroundUtilization.Maximum = Convert.ToDecimal(ptm.Data.GroundUtilization.Max);
      tbGroundUtilization.Value   = (decimal)ptm.Data.GroundUtilization.Value; 
      chkboxNachfuehrungOne.Checked = ptm.Data.Backtracking.Value;

      einachsigNordSUedOderOsten = einachsigNordSUedOderOsten || ptm.HasEinachsigVertikaleDrehachse;

      Boolean keineNachfuehrung = ptm.HasKeineNachfuehrung;

      Boolean zweiachsigeNachfuehrung = ptm.HasZweiachsig;

      // With two-axis tracking the tilt box edits RotationLimitOne; in every other case it edits
      // the module tilt entered directly.
      ValueForGui<Int32> v = zweiachsigeNachfuehrung ?
                               ptm.Data.RotationLimitOne :
                               mod.Data.ModulneigungDirekteEingabe;

      //Neigung
      tbTiltIn.Minimum = v.Min.ToInt();
      // Tag keeps the ValueForGui, so the source value and its limits stay attached to the
      // control.
      tbTiltIn.Maximum = v.Max.ToInt();
      tbTiltIn.Value = v.Value;
      labelModuleInclinationRange.Text = v.Caption;
      tbTiltIn.Tag = v;

      // No tracking gives the directly entered azimuth; single-axis north, east or vertical gives
      // RotationLimitOne; otherwise, which is two-axis here, it gives RotationLimitTwo. So a
      // two-axis area shows RotationLimitOne in the tilt box and RotationLimitTwo in the azimuth
      // box.
      ValueForGui<Int32> v1 = keineNachfuehrung ?
                            mod.Data.ModulausrichtungDirekteEingabe :
                            einachsigNordSUedOderOsten ?
                              ptm.Data.RotationLimitOne :
                              ptm.Data.RotationLimitTwo;

      tbModuleAzimuth.Minimum = v1.Min.ToInt();
      tbModuleAzimuth.Maximum = v1.Max.ToInt();
      tbModuleAzimuth.Value = v1.Value;
      lblModuleAzimuthRange.Text = v1.Caption;

      tbModuleAzimuth.Tag = v1;

      pnlTrackingPicture.Image = zweiachsigeNachfuehrung ? new Bitmap(ProgramManagement.Paths.ImageTracking2Axis) :
        ptm.HasEinachsigNord ? new Bitmap(ProgramManagement.Paths.ImageTracking1AxisNorthSouth) :
        ptm.HasEinachsigOst ? new Bitmap(ProgramManagement.Paths.ImageTracking1AxisEastWest) :
        new Bitmap(ProgramManagement.Paths.ImageTracking1AxisVertical);

      pnlTrackingPicture.SizeMode = PictureBoxSizeMode.Zoom;

      lblTilt.Visible = !keineNachfuehrung;
      pnlTiltIn.Visible = !keineNachfuehrung;
      lblModuleInclinationRange.Visible = !keineNachfuehrung;

      lblModuleAzimuth.Visible = keineNachfuehrung;

      pnlTrackingPicture.Visible = !keineNachfuehrung;

      mPhotoplanUpdate.Visible = keineNachfuehrung;

      // Optimising is offered without tracking, for north-south single-axis and for vertical
      // single-axis; vertical gets an empty tooltip from the chain below.
      btnOptimize.Visible = keineNachfuehrung || ptm.HasEinachsigNord || ptm.HasEinachsigVertikaleDrehachse;

      String t = keineNachfuehrung ? Resources.RS_NeigungOptimieren :
                 ptm.HasEinachsigNord ? Resources.RS_NeigungswinkelDerDrehachseOptimieren :
                 String.Empty;
      _toolTip.SetToolTip(btnOptimize, t);

      // The photo plan azimuth hint is refreshed only for fixed mounting, matching the visibility
      // of mPhotoplanUpdate.
      if (keineNachfuehrung)
        LoadPhotoPlan();

      _changingTracking = false;

    }

    /// <summary>
    /// Sets up the bifacial model before the bifacial control is loaded. Only bifacial modules
    /// (factor above 0) that are mounted elevated keep a bifacial model; otherwise the type is set
    /// to none.
    /// </summary>
    void LoadBifacialElements(ModuleAreaModel mod)
    {
      bool hasBifacialModule = mod.Data.PvModuleModel.Data.BifacialityFactor > 0;
      bool iSElevated = mod.IsAufgestaendert;

      if (hasBifacialModule && iSElevated)
      {
        // The model type first follows the direct tilt input; the roof branch below can still
        // reset it to none.
        mod.Data.BifacialityModel.SetBifacialityModelTypeFromInclination(mod.Data.ModulneigungDirekteEingabe.Value);

        if(mod.IsRoof)
        {
          var inclinationStr = mod.Data.Roof2DModel.Data.ReferencePVModule.Neigung as string;

          if (inclinationStr != null)
          {
            // Roof areas take their geometry from the reference module and from the first
            // allocation field only.
            double inclination = inclinationStr.ToDouble();
            if (inclination > 0)
            {
              double gap = mod.Data.Roof2DModel.Data.AllocationField[0].AbstandModuleX;
              XmlNode[] rowGapIn = mod.Data.Roof2DModel.Data.AllocationField[0].AbstandModuleY as XmlNode[];
              XmlNode[] isHorizontalOrientation = mod.Data.Roof2DModel.Data.AllocationField[0].IsHorizontal as XmlNode[];
              if (rowGapIn != null && rowGapIn.Length > 0 && isHorizontalOrientation != null && isHorizontalOrientation.Length > 0)
              {
                double workingDim = isHorizontalOrientation[0].Value.ToBool() ? mod.Data.PvModuleModel.Data.Width/1000.0 : mod.Data.PvModuleModel.Data.Height /1000.0;
                // Row distance is the stored row gap plus the module's ground projection. Example:
                // gap 0.5, height 1700 in portrait, inclination 30°: 0.5 + 1.7 × cos 30° ≈ 0.5 +
                // 1.472 = 1.972.
                double newRowGapIn = rowGapIn[0].Value.ToDouble() + workingDim * Math.Cos(inclination * Math.PI / 180.0);
                mod.Data.BifacialityModel.Data.RowDistanceOfMountingStructure.Value = newRowGapIn;
                // Roof-mounted rows get a fixed height above ground of 0.1.
                mod.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure.Value = 0.1;

                // Modulqueranzahl ist immer 1
                mod.Data.BifacialityModel.SetWidthOfMountingStructure(mod.Data.BifacialityModel.AnzahlModule, workingDim);
              }
            } else
            {
              mod.Data.BifacialityModel.SetBifacialityModelTypeToNone();
            }
          }
        }
        else
        {
          bool isHorizontal = false;
          // With isHorizontal false, the module height divided by 1000 is used as the working
          // dimension.
          double workingDim = isHorizontal ? mod.Data.PvModuleModel.Data.Width / 1000.0 : mod.Data.PvModuleModel.Data.Height / 1000.0;

          mod.Data.BifacialityModel.SetWidthOfMountingStructure(mod.Data.BifacialityModel.AnzahlModule, workingDim);
        }
      }
      else
      {
        mod.Data.BifacialityModel.SetBifacialityModelTypeToNone();
      }

      // Runs in every branch, so the control always shows the model as left by the steps above.
      _ucBifacial.LoadData(mod, loadAll: true);

    }

    private void FillShadingPanel(ShadingModel shadingModel)
    {
      // The zero point depends on the hemisphere and is added before the horizon chart is built,
      // so the chart gets it.
      shadingModel.AddZeroPoint(ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere );
      LoadHorizonChart();
      // Index 1 means horizon shading is on and 0 means off.
      tbHorizonShading.CheckedIndex = (shadingModel.Data.IsHorizonShading ? 1 : 0);
      // The shading value is rounded to one decimal place before it goes into the control.
      tbShadingGrid.Value = (decimal)shadingModel.Data.ShadingInPercent.Value.Round(1);
    }
    private void FillDegradationPanel(ModuleAreaModel mdl)
    {
      // Fills the ucDegradation that InitializeValues placed as the panel's only child.
      if (pdn_moduleDegradationPanel.Controls.Count > 0)
        (pdn_moduleDegradationPanel.Controls[0] as ucDegradation).Load(mdl);

    }

    private void LoadHorizonChart()
    {
      // A new Horizon control is built on every call, from the current area's horizon points and
      // the climate location.
      var horizonControl = new BravoMex.PV.GUI.UserControls.Horizon(new HorizonPresenter( GetModuleArea().Data.ShadingModel.Data.HorizonPoints, ProjectModel.MeteoModel.Data.ClimateLocationModel ))
      {
        Dock = DockStyle.Fill,
        Margin = new Padding(3, 10, 3, 3)
      };
      // The previous chart is removed, so the panel holds only the new chart.
      pnlHorizon.Controls.Clear();
      pnlHorizon.Controls.Add(horizonControl);
    }

    private void SetTrackingActive(Boolean active)
    {
      pnlTracking.Enabled = active;
      // Item 5 of the context menu belongs to the tracking panel.
      contextMenuStrip.Items[5].Enabled = active;
    }

    private void SetShadingActive(Boolean active)
    {
      pnlShading.Enabled = active;
      contextMenuStrip.Items[6].Enabled = active;

      // _tpDegradation holds the base tooltip read in InitializeValues. When the panel is active,
      // the name of the selected tab is added: tab 0 is shading and any other tab is degradation.
      String txt = _tpDegradation;
      if (active)
        txt += String.Format(" ({0})",(_selectedShadingTab == 0 ? Resources.RS_Verschattung: Resources.rs_Moduldegradation));

      pnlShading.ToolTipText = txt;
      contextMenuStrip.Items[6].Text = txt;
    }

    private void SetMultipleAreaActive(Boolean active)
    {
      btnOptimizeAllAreas.Enabled = active;
      contextMenuStrip.Items[1].Enabled = active;
    }

    private void SetExportAllAreasActive(Boolean active)
    {
      // Exporting all areas needs more than one area, even when the page is active.
      Boolean b = active && GetAllModuleAreaList().Count > 1;
      btnExportAllAreas.Enabled = b;
      contextMenuStrip.Items[4].Enabled = b;
    }

    private void SetDeleteKollektorflaecheActive(Boolean active)
    {
      btnDeleteArea.Enabled = active;
      contextMenuStrip.Items[2].Enabled = active;
    }

    private void SetNewKollektorflaecheActive(Boolean active)
    {
      btnNewArea.Enabled = active;
      contextMenuStrip.Items[0].Enabled = active;
    }

    private void Change()
    {
      // Feature switches remove or collapse the parts of the page that the current program edition
      // does not offer.
      tabPhotoPlan.Visible = ProgramManagement.Features.MultipleAreas;

      if (!ProgramManagement.Features.WithHorizon)
      {
        _horizontalTableLayoutPanel.Controls.Remove(tbHorizonShading);
        _horizontalTableLayoutPanel.Controls.Remove(_labelTotalShading);
        _horizontalTableLayoutPanel.Controls.Remove(pnlHorizon);
        tbHorizonShading.Visible = false;
        // Once the horizon controls are removed, the shading grid moves up to row 1 to fill the
        // gap.
        _horizontalTableLayoutPanel.SetRow(pnlShadingGrid, 1);

      }

      // The context menu is attached only when multiple areas are supported.
      pnlFieldPicture.ContextMenuStrip = ProgramManagement.Features.MultipleAreas ? contextMenuStrip : null;

      if(!ProgramManagement.Features.WithPhotoPlan)
      {
        Int32 _row = _tlpPhotoPlan.GetRow(pnlPhotoPlanArea);
        // Setting the height of the photo plan row and the row after it to 0 hides them without
        // removing the controls.
        _tlpPhotoPlan.RowStyles[_row].Height = 0;
        _tlpPhotoPlan.RowStyles[_row + 1].Height = 0;
      }

      tabPVDetails.Visible = ProgramManagement.Features.WithWeitereParameter;
    }

    /// <summary>
    /// active means the area tab is shown: area-level actions are on and the tracking and shading
    /// panels are off. Deleting needs more than one area, and shading also needs
    /// _modulneigungDirekt to be set.
    /// </summary>
    private void SelectTabPage(Int32 nCount, Boolean active)
    {
      SetDeleteKollektorflaecheActive(active && (nCount != 1));
      SetShadingActive(!active && _modulneigungDirekt != null);
      SetTrackingActive(!active);
      SetMultipleAreaActive(active);
      SetNewKollektorflaecheActive(active);
      SetExportAllAreasActive(active);
    }

    /// <summary>
    /// Returns true when the photo plan result does not fit the controls' limits, after showing an
    /// error for the first check that fails. false means the values can be used.
    /// </summary>
    private Boolean CheckGeneratorValues(PhotoPlanResultsModel results)
    {
      if (results.Data.NumberOfModules > nudModuleAmountIn.Maximum.ToInt())
      {
        ShowError(String.Format("{0}: {1}", Resources.RS_ModulanzahlZuGross, nudModuleAmountIn.Maximum));
        return true;
      }

      if (results.Data.NumberOfModules < nudModuleAmountIn.Minimum.ToInt())
      {
        ShowError(String.Format("{0}: {1}", Resources.RS_ModulanzahlZuKlein, nudModuleAmountIn.Minimum));
        return true;
      }

      if (results.Data.ModulesTilt > tbTiltIn.Maximum.ToInt())
      {
        ShowError(String.Format("{0}: {1}", Resources.RS_NeigungDerModuleZuGross, tbTiltIn.Maximum));
        return true;
      }

      if (results.Data.ModulesTilt < tbTiltIn.Minimum.ToInt())
      {
        ShowError(String.Format("{0}: {1}", Resources.RS_NeigungDerModuleZuKlein, tbTiltIn.Minimum));
        return true;
      }

      return false;
    }

    private void InitializeValues()
    {
      // The presenter is created first because the limits below and LoadPhotoPlan use it.
      _presenter = new PvFieldPresenter(this);

      // Aktiven Tab speichern
      _lastSelectedTab = SelectedRightTab;

      // Limits come from the first area, so at least one area must exist.
      var m = GetAllModuleAreaList()[0];

      // Min/Max Werte setzen
      nudDesiredFieldPower.Minimum = (decimal)m.Data.GewuenschteGeneratorleistung.Min.ToDouble();
      nudDesiredFieldPower.Maximum = Convert.ToDecimal(_presenter.GeneratorMaximum(m.Data.PvModuleModel.NennleistungInKw(), m.Data.ModulanzahlDirekteEingabe.Max.ToInt()));

      GuiConfig.Instance.ConfigureControl(_installationSituationComboBox);

      //Dropdown für Einbausituation anlegen
      foreach (object o in pnlDropDownBoxPlace.Controls)
      {
        // If the panel holds more than one ImageComboBox, the last one found is used.
        if (o is ImageComboBox)
        {
          _installationSituationComboBox = o as ImageComboBox;
        }
      }

      if (_installationSituationComboBox == null)
      {
        _installationSituationComboBox = new ImageComboBox
        {
          Location = new Point(nudModuleAmountIn.Location.X, lblInstallationSituation.Location.Y - 4),
          Margin = new Padding(0),
          Size = new Size(cboxTracking.Width, 21)
        };
        _installationSituationComboBox.SelectedIndexChanged += cboxGlasGlasModul_SelectedIndexChanged;

        Int32 maxWidth = _installationSituationComboBox.Width;
        // Keys 0 to 3 map to the roof mounting images; any other key shows the open-field image.
        foreach (KeyValuePair<Int32, String> kvp in m.EinbausituationsMapping)
        {
          Image img = kvp.Key == 0 ? Images.Dachparallel_gut_hinterlueftet :
                      kvp.Key == 1 ? Images.Dachintegriert_hinterlueftet :
                      kvp.Key == 2 ? Images.Dachintegriert_nicht_hinterlueftet :
                      kvp.Key == 3 ? Images.Aufgestaendert_Dach :
                      /*Freifeldmontage*/Images.Aufgestaendert_Freiflaeche;

          var item = new DropDownItem
          {
            Value = kvp.Value,
            Image = img
          };

          var _label = new Label { Text = item.ToString() };
          // Each item's text width is measured with a Label, so the drop-down list can be wider
          // than the closed box.
          Int32 cboxTextWidth = _label.PreferredWidth;
          if (cboxTextWidth > maxWidth)
            maxWidth = cboxTextWidth;

          _installationSituationComboBox.Items.Add(item);
        }
        // Drop-down width is the widest text plus one image width plus 20 pixels of padding.
        _installationSituationComboBox.DropDownWidth = maxWidth + Images.Dachintegriert_nicht_hinterlueftet.Width + 20;

        pnlDropDownBoxPlace.Controls.Add(_installationSituationComboBox);
      }

      // Placed again in both cases, so an existing combo box also lines up with the module amount
      // field and its label.
      _installationSituationComboBox.Location = new Point(nudModuleAmountIn.Location.X, lblInstallationSituation.Location.Y - 4);
      //Wert für Modulanzahl festlegen
      nudModuleAmountIn.Minimum = m.Data.ModulanzahlDirekteEingabe.Min.ToInt();
      // The presenter reduces the model's maximum module count to the value the field allows.
      nudModuleAmountIn.Maximum = Convert.ToDecimal(_presenter.MaxAnzahlModule(m.Data.ModulanzahlDirekteEingabe.Max.ToInt()));

      // Shading Panel
      tbShadingGrid.Minimum = (decimal)m.Data.ShadingModel.Data.ShadingInPercent.Min.ToFloat();
      tbShadingGrid.Maximum = (decimal)m.Data.ShadingModel.Data.ShadingInPercent.Max.ToFloat();

      // Tabpage
      _tpDegradation = pnlShading.ToolTipText;

      // The tooltip base text is stored before any SetShadingActive call adds the tab name to it.
      _pbGroundImage.BorderStyle = AlsavexPictureBox.BorderStyles.FixedSingle;

      if(pdn_moduleDegradationPanel.Controls.Count > 0)
      {
        // Den schon gebundenen User-Control vom Designer löschen
        pdn_moduleDegradationPanel.Controls[0].Dispose();
        pdn_moduleDegradationPanel.Controls.Clear();
      }

      //Control in pdn_moduleDegradationPanel einbinden
      ucDegradation ud = new ucDegradation() { Dock =DockStyle.Fill};
      // This control is the child that FillDegradationPanel expects at index 0.
      pdn_moduleDegradationPanel.Controls.Add(ud);

      cboxTracking.Items.Clear();
      // Five tracking kinds are listed, so combo index 0 to 4 matches KindOfTracking in
      // FillModuleAreaPanel.
      for (Int32 i = 0; i < 5; i++)
      {
        cboxTracking.Items.Add(m.Data.PvTrackingModel.Nachfuehrungsnamen(i));
      }
      cboxTracking.DropDownStyle = ComboBoxStyle.DropDownList;
      
      _ucBifacial = new BravoMex.PV.GUI.UserControls.ucBifacial();
      pbBifacialProperty.Controls.Clear();
      pbBifacialProperty.Controls.Add(_ucBifacial);
      _ucBifacial.Dock = DockStyle.Fill;
    }
    #endregion

    #region Max sum screen and panels
    #region Photoplan
    private void LoadPhotoPlan()
    {
      lblModuleAzimuth.Refresh();
      // The hint text is computed by the presenter for the current area.
      mPhotoplanUpdate.Text = _presenter.AzimutHint(GetModuleArea());
    }

    void LoadPhotoPlanResult(PhotoPlanModel model)
    {
      // Cleared first, so an invalid result file leaves no old module count or tilt in the
      // tooltip.
      _toolTip.SetToolTip(btnReloadPhotoPlan, string.Empty);

      btnReloadPhotoPlan.Visible = model.HasValidResultFile;
      if (model.HasValidResultFile)
      {
        PhotoPlanResultsModel results = model.PhotoPlanResultsModel;
        _toolTip.SetToolTip(btnReloadPhotoPlan, Resources.RS_Modulanzahl + ": " + results.Data.NumberOfModules + "\n" + Resources.RS_Neigung + ": " + results.Data.ModulesTilt + "°");
      }
    }

    private void LoadPhotoPlanPicture()
    {
      // The model looks for this area's result in the photo plan folder.
      PhotoPlanModel model = new PhotoPlanModel(GetModuleArea(), ProgramManagement.Paths.PhotoplanDir);

      LoadPhotoPlanResult(model);

      if (model.PhotoPlanPictureExists())
      {
        var resultPicture = new Bitmap(model.ImgResultPath);

        // Zu groß je nach Monitorauflösung?
        var maxWidth = Math.Min(resultPicture.Width, 1280);
        var maxHeight = Math.Min(resultPicture.Height, 1000);

        Bitmap imgForDisplay;
        if (resultPicture.Width > maxWidth)
        {
          // The variable named width holds the scaled height here.
          int width = (int)(resultPicture.Height / (1.0 * resultPicture.Width) * maxWidth);
          imgForDisplay = new Bitmap(resultPicture, maxWidth, width);
        }
        else if (resultPicture.Height > maxHeight)
        {
          int height = (int)(resultPicture.Width / (1.0 * resultPicture.Height) * maxHeight);
          imgForDisplay = new Bitmap(resultPicture, height, maxHeight);
        }
        else
        {
          imgForDisplay = new Bitmap(resultPicture, maxWidth, maxHeight);
        }

        pnlPhotoPlan.BorderStyle = AlsavexPictureBox.BorderStyles.FixedSingle;
        pnlPhotoPlan.Cursor = Cursors.Hand;
        pnlPhotoPlan.Image = imgForDisplay;
        // The handler is removed before it is added, so repeated loads never attach it twice.
        pnlPhotoPlan.Click -= pbPhotoplan_Click;
        pnlPhotoPlan.Click += pbPhotoplan_Click;

        // The tooltip image is 500 wide with its height rounded up. Example: 1280 × 800 gives q =
        // 2.56 and height 313.
        float q = imgForDisplay.Width / 500f;
        Bitmap bmForTooltip = new Bitmap(imgForDisplay, 500, Math.Ceiling(imgForDisplay.Height / q).ToInt());
        var ti = new UltraToolTipInfo
        {
          Appearance =
          {
            Image = bmForTooltip
          },
          ToolTipText = "Beliebiger Text damit(!!!) das Tooltip angezeigt wird"
        };
        _Fwc.SetUltraToolTip(pnlPhotoPlan, ti);
        // The full-size bitmap is disposed only after the scaled copies have been made from it.
        resultPicture.Dispose();
      }
      else
      {
        // Without a picture the panel is cleared, keeps its border and stops responding to clicks.
        pnlPhotoPlan.Image = null;
        pnlPhotoPlan.BorderStyle = AlsavexPictureBox.BorderStyles.FixedSingle;
        pnlPhotoPlan.Cursor = Cursors.Default;
        pnlPhotoPlan.Click -= pbPhotoplan_Click;
      }
    }
    #endregion

    #region Methods
    private void ShowError(string msg)
    {
      MessageBox.Show(msg, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void ShowModuleAreaTab(ModuleAreaModel mod, PvFieldTab tab)
    {
      // All three content panels are hidden first, so only the panel chosen below ends up visible.
      pnlAreaContent.Visible = false;
      pdn_moduleDegradationPanel.Visible = false;
      pnlShadingContent.Visible = false;

      // Button and menu states are updated before any panel is filled.
      SelectTabPage(GetAllModuleAreaList().Count, tab == PvFieldTab.Area);

      if (tab == PvFieldTab.Area)
      {
        Tag = "";
        InitFastSelection(mod.Data.PvModuleModel.Data);
        LoadArea(mod);
        // The area tab loads the area and then the roof, and the panel is shown only after both.
        LoadRoof();
        pnlAreaContent.Visible = true;
        return;
      }

      if (tab == PvFieldTab.Shading)
      {
        new StatisticsTracker().TrackView("");
        FillShadingPanel(mod.Data.ShadingModel);
        pnlShadingContent.Visible = true;
        Tag = "";
        return;
      }

      // Any tab other than Area or Shading shows the degradation panel.
      new StatisticsTracker().TrackView("");
      FillDegradationPanel(mod);
      pdn_moduleDegradationPanel.Visible = true;
      Tag = "";
    }
    #endregion
    #endregion
  }
}
