using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using QuareTix.Common;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.WorkflowManager;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Desktop.WinForms;

/// <summary>
/// PV-Feld eingeben.
/// </summary>
public partial class ucPvField : Page, IPvFieldView
{
	#region Laden

	#region Calculation

	/// <summary>
	/// Sets the bifacial mounting geometry of area b from its module and roof data, or resets the
	/// bifacial model type to none when the module has no bifaciality factor or the area is not
	/// elevated.
	/// </summary>
	private void UpdateBifaciality(ModuleAreaModel b)
	{
		// Both conditions must hold. A bifacial module mounted flush, or a monofacial one on a
		// rack, gets no bifacial model.
		if (b.Data.PvModuleModel.Data.BifacialityFactor > 0 && b.IsAufgestaendert)
		{
			// Eintragen des Bifacialitätsmodell-Typs Neigungsabhängig
			b.Data.BifacialityModel.SetBifacialityModelTypeFromInclination(b.Data.ModulneigungDirekteEingabe!.Value, b.Data.PvTrackingModel.HasKeineNachfuehrung);

			if (b.IsRoof)
			{
				// Es handelt sich um ein aufgeständertes Dachmodul
				var xml = b.Data.Roof2DModel.Data;
				// The reference module tilt is only used when it is held as a string. Any other
				// type leaves the bifacial model as set above.
				if (xml.ReferencePVModule.Neigung is string)
				{
					double neigung = ((string)xml.ReferencePVModule.Neigung).ToDouble();

					// Only a positive tilt gives a row distance. Zero or a negative tilt switches
					// the model off.
					if (neigung > 0)
					{
						// -> Berechnung des Reihenabstandes

						// y_Abstand
						if (xml.AllocationField[0].AbstandModuleY is XmlNode[] YColl && YColl.Length > 0
							&& xml.AllocationField[0].IsHorizontal is XmlNode[] HColl && HColl.Length > 0)
						{
							// Modullänge in Metern
							double moduleLength = HColl[0].Value.ToBool() ? b.Data.PvModuleModel.Data.Width / 1000.0 : b.Data.PvModuleModel.Data.Height / 1000.0;

							// Reihenabstand: Abstand zwischen den Reihen plus horizontale Projektion der Modullänge
							double distance = YColl[0].Value.ToDouble() + moduleLength * Math.Cos(neigung * Math.PI / 180);

							// Example: a spacing of 2.0 m between rows, with a 1.7 m module at
							// 30°, gives 2.0 + 1.7 × cos 30° ≈ 3.47 m.
							b.Data.BifacialityModel.Data.RowDistanceOfMountingStructure.Value = distance;
							// Roof racks always get a fixed height of 0.1 above the surface,
							// whatever the roof data holds.
							b.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure.Value = 0.1;
							b.Data.BifacialityModel.SetWidthOfMountingStructure(b.Data.BifacialityModel.AnzahlModule, moduleLength);
						}
					}
					else
					{
						// Es ist keine Modulneigung vorhanden, somit kein Bifacialitätsmodell für das Feld
						b.Data.BifacialityModel.SetBifacialityModelTypeToNone();
					}
				}
			}
			else
			{
				// Modullänge in Metern
				double moduleLength = b.Data.PvModuleModel.Data.Height / 1000.0;

				// Off the roof, the module height is always taken as the structure width, and no
				// orientation check is made.
				b.Data.BifacialityModel.SetWidthOfMountingStructure(b.Data.BifacialityModel.AnzahlModule, moduleLength);
			}
		}
		else
		{
			// This branch also runs for elevated areas when the module factor is zero.
			b.Data.BifacialityModel.SetBifacialityModelTypeToNone();
		}

		// ACHTUNG: Aufruf muss so bleiben, damit auch die geänderte Typenauswahl direkt übernommen wird!
		mBifacialControl.LoadData(b, true);
	}

	#endregion

	#region Shading

	/// <summary>
	/// The order matters here. The zero point is added before the horizon control is built, so the
	/// presenter sees it.
	/// </summary>
	private void LoadShading(ShadingModel b)
	{
		// 1. Nullpunkt des Horizonts hinzufügen
		b.AddZeroPoint(QuareTix.PV.Main.ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.IsNorthernHemisphere);

		// 2. Horizont
		AddHorizon();

		// 3. Verschattung
		UoHorizontLinieOderProzentwert.CheckedIndex = b.Data.IsHorizonShading ? 1 : 0;
		// Rounded to one decimal place to fit the control. The value must lie within the Minimum
		// and Maximum set in InitPage, or the assignment throws.
		NudModuleAreaMaxModulanzahl.Value = (decimal)b.Data.ShadingInPercent.Value.Round(1);
	}

	#endregion

	#region Degradation

	private void LoadDegradation(ModuleAreaModel b)
	{
		// Guards against the degradation panel being empty. InitPage puts exactly one
		// ucDegradation in it at index 0.
		if (!pnlDegradation.Controls.Count.Equals(0))
		{
			((ucDegradation)pnlDegradation.Controls[0]).Load(b);
		}
	}

	#endregion

	#endregion

	#region Private Methods

	#region Shading

	/// <summary>
	/// Füge den Horizont diesem Tab hinzu.
	/// </summary>
	private void AddHorizon()
	{
		// Erstelle einen neuen Horizont
		Horizon horizon = new(new HorizonPresenter(GetSelectedModuleArea().Data.ShadingModel.Data, QuareTix.PV.Main.ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel))
		{
			Dock = DockStyle.Fill,
			// Füge ein paar Rand damit der Horizont nicht ganz links abschließt
			Margin = new Padding(3, 10, 3, 3)
		};

		// Leere den Container
		pnlHorizon.Controls.Clear();

		// Füge den Horizont zum Container hinzu
		pnlHorizon.Controls.Add(horizon);
	}

	#endregion

	/*
	 * Methodengruppe --Steuerelement aktivieren/deaktivieren--
	 */

	#region Steuerelement aktivieren/deaktivieren

	/// <summary>
	/// Steuerelemente für das Kopieren aktivieren/deaktivieren.
	/// </summary>
	/// <param name="bActive">Aktiv</param>
	private void EnableCopy(bool bActive)
	{
		tsbtnModuleAreaCopy.Enabled = bActive;
		tscmCopy.Enabled = bActive;
		// Erstellt zusammengesetzten Tooltip, wenn das Steuerelement aktiviert ist.
		var sText = Resources.RS_Kopieren;
		if (bActive)
		{
			// The suffix names what gets copied: degradation while mIsDegradation is set,
			// otherwise shading.
			sText = Resources.RS_Kopieren + @" (" + (mIsDegradation ? Resources.rs_Moduldegradation : Resources.RS_Verschattung) + @")";
		}
		tsbtnModuleAreaCopy.ToolTipText = sText;
		tscmCopy.Text = sText;
	}

	/// <summary>
	/// Steuerelemente für das Einfügen aktivieren/deaktivieren.
	/// </summary>
	/// <param name="bActive">Aktiv</param>
	private void EnablePaste(bool bActive)
	{
		tsbtnModuleAreaPaste.Enabled = bActive;
		tscmPaste.Enabled = bActive;
		// Erstellt zusammengesetzten Tooltip, wenn das Steuerelement aktiviert ist.
		var sText = Resources.RS_Einfuegen;
		if (bActive)
		{
			sText = Resources.RS_Einfuegen + @" (" + (mIsDegradation ? Resources.rs_Moduldegradation : Resources.RS_Verschattung) + @")";
		}
		tsbtnModuleAreaPaste.ToolTipText = sText;
		tscmPaste.Text = sText;
	}

	/// <summary>
	/// Steuerelemente für das Umbenennen aktivieren/deaktivieren.
	/// </summary>
	/// <param name="bActive">Aktiv</param>
	private void EnableRename(bool bActive)
	{
		tsbtnRename.Enabled = bActive;
		tsmiRename.Enabled = bActive;
	}

	/// <summary>
	/// Löschen der Modulflächen aktivieren/deaktivieren.
	/// </summary>
	/// <param name="bActive">Aktiv</param>
	private void EnableDelete(bool bActive)
	{
		// Deleting needs at least two module areas, so the last remaining area can never be
		// deleted.
		bool b = bActive && ModuleAreas.Count > 1;

		tsbtnModuleAreaDelete.Enabled = b;
		tscmDelete.Enabled = b;

		// Setting deletion is allowed in degradation mode even outside a module area node, as long
		// as there are two or more areas.
		tsbtnDeleteSetting.Enabled = (ModuleAreas.Count > 1 && mIsDegradation) || b;
		tsmiDeleteSetting.Enabled = (ModuleAreas.Count > 1 && mIsDegradation) || b;
	}

	/// <summary>
	/// Steuerelemente für das Hinzufügen aktivieren/deaktivieren.
	/// </summary>
	/// <param name="bActive">Aktiv</param>
	private void EnableAdd(bool bActive)
	{
		tscmNew.Enabled = bActive;
		tsbtnModuleAreaCreate.Enabled = bActive;
	}

	/// <summary>
	/// Steuerelemente für zweifaches Hinzufügen aktivieren/deaktivieren.
	/// </summary>
	/// <param name="bActive">Aktiv</param>
	private void EnableAddTwice(bool bActive)
	{
		tscmNeuCopy.Enabled = bActive;
		tsbtnModuleAreaDuplicate.Enabled = bActive;
	}

	/// <summary>
	/// Steuerelemente aktivieren/deaktivieren.
	/// </summary>
	/// <param name="iCountNode">Anzahl der Modulflächen</param>
	/// <param name="isModuleArea">Handelt es sich um eine Modulfläche?</param>
	private void EnableControls(int iCountNode, bool isModuleArea)
	{
		// Adding is blocked when exactly one node exists.
		EnableAdd(isModuleArea && iCountNode != 1);
		// Pasting needs non-module-area settings and copied data present.
		EnablePaste(!isModuleArea && _currentModuleArea is not null);
		EnableCopy(!isModuleArea);
		EnableRename(isModuleArea);
		EnableAddTwice(isModuleArea);
		EnableDelete(isModuleArea);
	}

	#endregion

	#region Validierung simulierte Konfiguration

	/// <summary>
	/// Ausgabe von Informationen, wenn ermittelte Modulanordnung die zulässigen Parameterbereiche überschreitet
	/// </summary>
	/// <param name="result">Ermitteltes Photoplanungsergebnis</param>
	/// <returns>True-> Überschreitung außerhalb der Parameterbereiche vorhanden ansonsten False</returns>
	private bool IsPhotoPlanResultOutOfRange(PhotoPlanResultsModel result)
	{
		// Berechnetes Ergebnis zu viele Module
		if (result.Data.NumberOfModules > ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Maximum.ToInt())
		{
			// Each check shows one message and stops at the first limit it exceeds. The limits are
			// the current bounds of the controls.
			ShowError(string.Format(@"{0} {1}", Resources.RS_ModulanzahlZuGross, ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Maximum));

			return true;
		}
		// Berechnetes Ergebnis zu wenige Module
		if (result.Data.NumberOfModules < ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Minimum.ToInt())
		{
			ShowError(string.Format(@"{0} {1}", Resources.RS_ModulanzahlZuKlein, ((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Minimum));

			return true;
		}
		// Berechnete Modulneigung zu groß
		if (result.Data.ModulesTilt > ((NumericUpDown)NudPvTrackingRotationLimitOne).Maximum.ToInt())
		{
			ShowError(string.Format(@"{0} {1}", Resources.RS_NeigungDerModuleZuGross, ((NumericUpDown)NudPvTrackingRotationLimitOne).Maximum));

			return true;
		}
		// Berechnete Modulneigung zu klein
		if (result.Data.ModulesTilt < ((NumericUpDown)NudPvTrackingRotationLimitOne).Minimum.ToInt())
		{
			ShowError(string.Format(@"{0} {1}", Resources.RS_NeigungDerModuleZuKlein, ((NumericUpDown)NudPvTrackingRotationLimitOne).Minimum));

			return true;
		}

		return false;
	}

	#endregion

	#region General

	/// <summary>
	/// Defaulteinstellung von Seite PV-Feld eingeben.
	/// </summary>
	private void InitPage()
	{
		// Objekt der Präsentationsschicht erstellen
		this._presenter = new PvFieldPresenter(this);

		this.mContextMenu = this.contextMenuTree;

		// Assumes at least one module area exists. ElementAt(0) throws on an empty collection.
		ModuleAreaModel mod = ModuleAreas.ElementAt(0);

		// Besonderheit: Regler ist von Datenmodell des ersten Feldes abhängig
		((NumericUpDown)NudMaxGeneratorleistung).Minimum = (decimal)mod.Data.GewuenschteGeneratorleistung.Min.ToDouble();
		((NumericUpDown)NudMaxGeneratorleistung).Maximum = (decimal)_presenter.GeneratorMaximum(mod.Data.PvModuleModel.NennleistungInKw(), mod.Data.ModulanzahlDirekteEingabe!.Max.ToInt());

		// Globale Benutzeroberflächen-Konfiguration auf das Steuerelement anwenden
		QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControl(cbEinbausituation);

		// Vorhandene Combobox für die Einbausituation suchen
		foreach (Control c in tlpMountingSituation.Controls)
		{
			// Reuses an ImageComboBox already present in the layout, so that repeated init calls
			// do not add a second box.
			if (c as QuareTix.Common.Forms.ImageComboBox is not null)
			{
				cbEinbausituation = (QuareTix.Common.Forms.ImageComboBox)c;
			}
		}

		if (cbEinbausituation is null)
		{
			// Neues selbstgezeichnetes Element für die Einbausituation
			this.cbEinbausituation = new QuareTix.Common.Forms.ImageComboBox
			{
				Location = new Point(NudIndexModulanzahlAlleFlaechen.Location.X, lblEinbausituation.Location.Y - 4),
				Margin = new Padding(0, 0, 0, 0),
				Size = new Size(cbPvMeasureKind.Width, 21)
			};

			this.cbEinbausituation.SelectedIndexChanged += new EventHandler(cFlaechenModultyp_SelectedIndexChanged);

			// Vollständige Breite der Elemente ermitteln
			int Width = this.cbEinbausituation.Width;

			// The key selects the icon. Keys outside 0 to 5 fall back to the roof-parallel image.
			foreach (KeyValuePair<int, string> item in mod.EinbausituationsMapping)
			{
				Bitmap img;
				switch (item.Key)
				{
					case 0:
						img = Images.Dachparallel_gut_hinterlueftet;
						break;

					case 1:
						img = Images.Dachintegriert_hinterlueftet;
						break;

					case 2:
						img = Images.Dachintegriert_nicht_hinterlueftet;
						break;

					case 3:
						img = Images.Aufgestaendert_Dach;
						break;

					case 4:
						img = Images.Aufgestaendert_Freiflaeche;
						break;

					case 5:
						img = Images.Aufgestaendert_Floating;
						break;

					default:
						img = Images.Dachparallel_gut_hinterlueftet;
						break;
				}

				var ddItem = new QuareTix.Common.Forms.DropDownItem()
				{
					Value = item.Value,
					Image = img
				};

				// Fläche für Anzeige berechnen
				int tWidth = new Label()
				{
					// Fiktives Label zum Ermitteln der optimalen Länge des Texts
					Text = ddItem.ToString()
				}.PreferredWidth;

				// Falls der Text breiter ist als die bisherige Breite
				if (tWidth > Width)
				{
					// Setze die vollständige Breite der breitesten Einbausituationszeichenkette
					Width = tWidth;
				}

				this.cbEinbausituation.Items.Add(ddItem);
			}

			// Setze die vollständige Breite der Drop-Down Liste der Einbausituation
			this.cbEinbausituation.DropDownWidth = Width + Images.Dachintegriert_nicht_hinterlueftet.Width + 20;

			tlpMountingSituation.Controls.Add(cbEinbausituation);
		}

		// Repositioned on every init, because the label position can change after layout.
		this.cbEinbausituation.Location = new Point(NudIndexModulanzahlAlleFlaechen.Location.X, lblEinbausituation.Location.Y - 4);

		((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Minimum = mod.Data.ModulanzahlDirekteEingabe.Min.ToInt();
		((NumericUpDown)NudIndexModulanzahlAlleFlaechen).Maximum = mod.Data.ModulanzahlDirekteEingabe.Max.ToInt();

		#region Shading

		// The shading bounds come from the first area's model. They are set before LoadShading
		// assigns a value.
		NudModuleAreaMaxModulanzahl.Minimum = (decimal)mod.Data.ShadingModel.Data.ShadingInPercent.Min.ToFloat();
		NudModuleAreaMaxModulanzahl.Maximum = (decimal)mod.Data.ShadingModel.Data.ShadingInPercent.Max.ToFloat();

		#endregion Shading

		mPasteToolTip = tsbtnModuleAreaPaste.ToolTipText;
		pbPreview.BorderStyle = QuareTix.Common.Forms.AlsavexPictureBox.BorderStyles.None;

		#region Degradation

		// The old degradation control is disposed before it is replaced, so the panel holds
		// exactly one.
		if (!pnlDegradation.Controls.Count.Equals(0))
		{
			// Dispose control
			pnlDegradation.Controls[0].Dispose();
			pnlDegradation.Controls.Clear();
		}

		// Init. degradation user control
		var u = new ucDegradation
		{
			Dock = DockStyle.Fill
		};
		pnlDegradation.Controls.Add(u);

		#endregion Degradation

		#region Tracking

		cbPvMeasureKind.Items.Clear();
		// The tracking list always has five entries, indexed 0 to 4.
		for (int i = 0; i < 5; i++)
		{
			cbPvMeasureKind.Items.Add(mod.Data.PvTrackingModel.Nachfuehrungsnamen(i));
		}
		cbPvMeasureKind.DropDownStyle = ComboBoxStyle.DropDownList;

		#endregion Tracking

		#region Bifaciality

		// A fresh bifacial control is created on each init. UpdateBifaciality and UpdateLayout use
		// this instance.
		mBifacialControl = new ucBifacial();
		pnlBifacial.Controls.Clear();
		pnlBifacial.Controls.Add(mBifacialControl);
		mBifacialControl.Dock = DockStyle.Fill;

		#endregion Bifaciality
	}

	#region Zeichnung

	/// <summary>
	/// Zeichnung aktualisieren.
	/// </summary>
	private void RefreshDrawing()
	{
		pbDrawing.Refresh();

		// Azimuthhinweis
		lblReflexionswert.Text = _presenter.AzimutHint(GetSelectedModuleArea());
	}

	#endregion

	/// <summary>
	/// Aktualisierung der Photoplanung erstellen.
	/// </summary>
	/// <param name="ppm">Photoplanungsmodel</param>
	private void UpdatePhotoPlanInfo(PhotoPlanModel ppm)
	{
		ttPvField.SetToolTip(pbPhotoPlanInfo, @"");
		// The icon and its tooltip show only when the result file is valid. Otherwise the tooltip
		// stays empty.
		pbPhotoPlanInfo.Visible = ppm.HasValidResultFile;
		if (ppm.HasValidResultFile)
		{
			PhotoPlanResultsModel ppRe = ppm.PhotoPlanResultsModel;
			ttPvField.SetToolTip(pbPhotoPlanInfo,
				Resources.RS_Modulanzahl + @" " + ppRe.Data.NumberOfModules + @", " +
				Resources.RS_Neigung + @" " + ppRe.Data.ModulesTilt + @"°");
		}
	}

	/// <summary>
	/// Aktualisierung der Photoplanungsbilddatei erstellen.
	/// </summary>
	private void UpdatePhotoPlanPicture()
	{
		BravoMex.PV.Main.ProgramManagement.Interfaces.IPathProperties paths = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths;
		PhotoPlanModel ppm = new(GetSelectedModuleArea(), paths.PhotoplanDir, paths.StartUpDir);

		UpdatePhotoPlanInfo(ppm);

		if (ppm.PhotoPlanPictureExists())
		{
			Bitmap file = new(ppm.ImgResultPath);

			// The preview is capped at 1280×1000. The width is checked first, and the aspect ratio
			// is kept on the axis that is cut.
			int width = Math.Min(file.Width, 1280);
			int height = Math.Min(file.Height, 1000);

			Bitmap b;
			if (file.Width > width)
			{
				// Example: a 2560×1600 image becomes 1280×800.
				int calcWidth = (int)(file.Height / (1.0 * file.Width) * width);
				b = new Bitmap(file, width, calcWidth);
			}
			else
			{
				if (file.Height > height)
				{
					int calcWidth = (int)(file.Width / (1.0 * file.Height) * height);
					b = new Bitmap(file, calcWidth, height);
				}
				else
				{
					// Images within the caps are drawn at their own size, because width and height
					// equal the file size here.
					b = new Bitmap(file, width, height);
				}
			}

			pbPhotoPlan.BorderStyle = QuareTix.Common.Forms.AlsavexPictureBox.BorderStyles.None;
			pbPhotoPlan.Cursor = Cursors.Hand;
			pbPhotoPlan.Image = b;
			// The handler is removed and then added again, so that it is attached exactly once
			// however often this runs.
			pbPhotoPlan.Click -= new EventHandler(OnPhotoPlanClick);
			pbPhotoPlan.Click += new EventHandler(OnPhotoPlanClick);

			// Bilder mit einer Breite von 500px erstellen
			float scale = b.Width / 500f;
			// The tooltip thumbnail is always 500 px wide. Example: 1280×800 gives a scale of 2.56
			// and a height of 313.
			Bitmap smallBitmap = new(b, 500, Convert.ToInt32(Math.Ceiling(b.Height / scale)));

			// Tooltip erstellen und an Bild binden
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo tti = new()
			{
				Appearance = { Image = smallBitmap },
				ToolTipText = Resources.RS_KlickenZumVergroessern
			};

			ultraToolTipManager1.SetUltraToolTip(pbPhotoPlan, tti);

			// The source bitmap is released once the scaled copies exist, which frees the lock on
			// the image file.
			file.Dispose();
		}
		else
		{
			pbPhotoPlan.Image = null;
			pbPhotoPlan.BorderStyle = QuareTix.Common.Forms.AlsavexPictureBox.BorderStyles.None;
			pbPhotoPlan.Cursor = Cursors.Hand;
			pbPhotoPlan.Click -= new EventHandler(OnPhotoPlanClick);
		}
	}

	/// <summary>
	/// Eine Error-Meldungsbox aufrufen.
	/// </summary>
	/// <param name="m">Zeichenkette</param>
	private void ShowError(string m)
	{
		_ = MessageBox.Show(m, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}

	/// <summary>
	/// Seite fertig laden.
	/// </summary>
	/// <param name="activeModuleAreaModel">Aktive Modulfläche</param>
	/// <param name="am">Welche Einstellungen</param>
	private void FinishLoading(ModuleAreaModel activeModuleAreaModel, PVSettings am)
	{
		// Ausblenden was nicht gebraucht wird
		pnlFieldProperties.Visible = false;
		pnlDegradation.Visible = false;
		pnlShading.Visible = false;

		// Only the field-properties view counts as a module area for enabling the toolbar buttons.
		EnableControls(ModuleAreas.Count, am == PVSettings.PVFeldEigenschaften);

		switch (am)
		{
			case PVSettings.PVFeldEigenschaften:
			{
				base.Tag = Resources.RS_PVFeldEigenschaften;

				InitFastSelection(activeModuleAreaModel.Data.PvModuleModel.Data);
				LoadArea(activeModuleAreaModel);
				LoadRoof();

				pnlFieldProperties.Visible = true;
			}
			break;

			case PVSettings.Verschattung:
			{
				new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(Resources.RS_PVFEigenschaftenDegradation);

				LoadShading(activeModuleAreaModel.Data.ShadingModel);

				pnlShading.Visible = true;
				base.Tag = Resources.RS_PvFeldEigenschaftenVerschattung;
			}
			break;

			// Any value other than the two cases above is treated as degradation.
			default: // PVSettings.Degradation
			{
				new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(Resources.RS_PVFEigenschaftenVerschattungDegradation);

				LoadDegradation(activeModuleAreaModel);

				pnlDegradation.Visible = true;
				base.Tag = Resources.rs_Moduldegradation;
			}
			break;
		}
	}

	/// <summary>
	/// Dynamisch einblenden.
	/// </summary>
	private void UpdateLayout()
	{
		// Ein- Ausblenden von Panels in Abhängigkeit der gewählten Vorlage
		btnPhotoPlan.TabStop = GetSelectedModuleArea().Data.HasPhotoplan;
		pnlRoof.TabStop = GetSelectedModuleArea().IsRoof;
		NudIndexModulanzahlAlleFlaechen.TabStop = !cbGraphischeBelegung.Checked;
		NudMaxGeneratorleistung.TabStop = !cbGraphischeBelegung.Checked;
		cboModule.TabStop = !cbGraphischeBelegung.Checked;
		cbPvMeasureKind.TabStop = !cbGraphischeBelegung.Checked;
		NudPvTrackingRotationLimitOne.TabStop = !cbGraphischeBelegung.Checked;
		NudPvTrackingRotationLimitTwo.TabStop = !cbGraphischeBelegung.Checked;
		btnTracking.TabStop = !cbGraphischeBelegung.Checked;
		NudPvTrackingGroundUtilization.TabStop = !cbGraphischeBelegung.Checked;
		cbEinbausituation.TabStop = !cbGraphischeBelegung.Checked;

		// The row after the photo-plan row is a spacer. It is only shown when both the photo plan
		// and the roof panel are visible.
		int iRowIndex = tlpMain.GetRow(pbPhotoPlan);
		tlpMain.RowStyles[iRowIndex].Height = GetSelectedModuleArea().Data.HasPhotoplan ? 80 : 0;
		int iRowIndexRoof = tlpMain.GetRow(pnlRoof);
		tlpMain.RowStyles[iRowIndexRoof].Height = GetSelectedModuleArea().IsRoof ? 90 : 0;
		pnlRoof.Visible = GetSelectedModuleArea().IsRoof;
		tlpMain.RowStyles[iRowIndex + 1].Height = GetSelectedModuleArea().Data.HasPhotoplan && GetSelectedModuleArea().IsRoof ? 10 : 0;
		iRowIndex = tlpMain.GetRow(pnlRoofData);
		tlpMain.RowStyles[iRowIndex].Height = GetSelectedModuleArea().IsRoof ? 130 : 0;
		iRowIndex = tlpMain.GetRow(pnlFieldData);
		tlpMain.RowStyles[iRowIndex].Height = GetSelectedModuleArea().IsRoof ? 0 : 260;
		int iRowIndex2 = tlpMain.GetRow(tlpMountingSituation);
		tlpMain.RowStyles[iRowIndex2].Height = GetSelectedModuleArea().IsRoof ? 0 : 80;

		// Bifaziale Eingaben nur bei bifazialem Modul anzeigen
		bool hasBifaciality = GetSelectedModuleArea().Data.BifacialityModel.HasBifaciality;
		bool bifacial = GetSelectedModuleArea().Data.PvModuleModel.Data.BifacialityFactor > 0;
		mBifacialControl.Visible = bifacial;
		pnlBifacial.Visible = true;

		iRowIndex = tlpMain.GetRow(pnlBifacial);
		tlpMain.RowStyles[iRowIndex].Height = hasBifaciality ? 230 : 90;

		// Steuerelemente für aufgeständerte Module ein-/ausblenden
		lblMountingStructure.Visible = GetSelectedModuleArea().IsAufgestaendert;
		ctlMountingStructure.Visible = GetSelectedModuleArea().IsAufgestaendert;
		lblWinkelDerAufstaenderung.Visible = GetSelectedModuleArea().IsAufgestaendert;
		lblReflexionsanteil.Visible = GetSelectedModuleArea().IsAufgestaendert;

		// Einbausituation für Dachmodule ein-/ausblenden
		pnlRoofMountingSituation.Visible = GetSelectedModuleArea().IsRoof;

		// Position der Einbausituation anpassen
		cbEinbausituation.Location = new Point(NudIndexModulanzahlAlleFlaechen.Location.X, lblEinbausituation.Location.Y - 4);

		// Alle Zeilen nach den bifazialen Eingaben werden auf 0 Höhe gesetzt
		int idolli = tlpMain.GetRow(pnlBifacial);
		// Rows after the bifacial panel are collapsed, so the panel height only adds up the rows
		// used.
		for (int i = idolli + 1; i < tlpMain.RowCount; i++)
		{
			tlpMain.RowStyles[i].Height = 0;
		}

		// Höhe des Panels bestimmen
		int sumofpanel = 0;
		for (int i = 0; i <= idolli; i++)
		{
			sumofpanel = sumofpanel + (int)tlpMain.RowStyles[i].Height;
		}

		// Hintergrund setzen und dem TableLayoutPanel eine Größe zuweisen
		tlpMain.BackColor = Color.White;
		tlpMain.Height = sumofpanel;
		// 10 px are added as a margin below the table.
		pnlFieldProperties.Height = sumofpanel + 10;
	}

	#endregion

	#region Photovoltaiksystemeigenschaften bestmöglichen Winkel auswählen

	/// <summary>
	/// Optimale Modulneigung per Simulation ermitteln und eintragen.
	/// </summary>
	private void CalculateBestInclination()
	{
		// Only these three tracking types are simulated. For any other type the tilt stays
		// unchanged.
		if (GetSelectedModuleArea().Data.PvTrackingModel.HasKeineNachfuehrung)
		{
			iMainPresenter.SetCursorWaiting();
			double east = Math.Round(((NumericUpDown)NudPvTrackingRotationLimitTwo).Value.ToDouble(), 0);
			double ang = new QuareTix.PV.Main.Simulation.SimulationFrameworkController().SimulateBestInclinationFixedAzimuth(GetSelectedModuleArea().Data.Id, east);
			// A negative simulated tilt is clamped to 0 for fixed mounting.
			NudPvTrackingRotationLimitOne.Value = (decimal)Math.Max(ang, 0.0);
			iMainPresenter.SetCursorDefault();

			new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(Resources.RS_NachfuehrungKeine);
		}

		if (GetSelectedModuleArea().Data.PvTrackingModel.HasEinachsigNord)
		{
			iMainPresenter.SetCursorWaiting();
			double ang = new QuareTix.PV.Main.Simulation.SimulationFrameworkController().SimulateBestInclination1AxisTracking(GetSelectedModuleArea().Data.Id);
			NudPvTrackingRotationLimitOne.Value = (decimal)ang;
			iMainPresenter.SetCursorDefault();

			new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(Resources.RS_EinachsigNord);
		}

		if (GetSelectedModuleArea().Data.PvTrackingModel.HasEinachsigVertikaleDrehachse)
		{
			iMainPresenter.SetCursorWaiting();
			double ang = new QuareTix.PV.Main.Simulation.SimulationFrameworkController().SimulateBestInclination1AxisTracking(GetSelectedModuleArea().Data.Id);
			NudPvTrackingRotationLimitOne.Value = (decimal)ang;
			iMainPresenter.SetCursorDefault();

			new QuareTix.PV.Main.Infrastructure.StatisticsTracker().TrackView(Resources.RS_EinachsigVertikaleDrehachse);
		}
	}

	#endregion

	#region Modulflächen kopieren/löschen

	/// <summary>
	/// Kopieren der aktiven Modulfläche.
	/// </summary>
	/// <param name="sender">Ereignisauslöser</param>
	/// <param name="e">Ereignisparameter</param>
	private void OnCopyModuleArea(object sender, EventArgs e)
	{
		_presenter.CopyModuleArea(GetSelectedModuleArea());
		lblMaximaleGeneratorleistung.Text = ModuleAreas.GeneratorleistungText;
		lblVerhaeltnisZumVerbrauchGesamt.Text = ModuleAreas.GeneratorflaecheText;

		base.UpdateStatusPanel();
	}

	/// <summary>
	/// Löschen der aktiven Modulfläche.
	/// </summary>
	/// <param name="sender">Ereignisauslöser</param>
	/// <param name="e">Ereignisparameter</param>
	private void OnDeleteModuleArea(object sender, EventArgs e)
	{
		// Mehrfaches gleichzeitiges Ausführen verhindern
		if (mIsDeleting)
		{
			return;
		}

		// The flag is reset only if the delete and the refresh finish without an exception. After
		// an exception, further deletes are ignored.
		mIsDeleting = true;

		// Löschen der Modulfläche
		_presenter.DeleteModuleArea(GetSelectedModuleArea().Data.Id);
		lblMaximaleGeneratorleistung.Text = ModuleAreas.GeneratorleistungText;
		lblVerhaeltnisZumVerbrauchGesamt.Text = ModuleAreas.GeneratorflaecheText;

		// Steuerelemente aktualisieren
		this.EnableControls(ModuleAreas.Count, TvwModulFl.SelectedNodes[0].Level == 0);
		// Erst wenn alles erfolgreich ausgeführt wurde
		this.mIsDeleting = false;
		base.UpdateStatusPanel();
	}

	#endregion

	#endregion
}
