/*
 * Shows a list of cluster groups in pages of ten, drawing one stacked panel per group with a
 * header box and one wiring row per cluster. Setting ClusterList goes back to the first page,
 * draws it with ManageDrawingofPanel and rebuilds the page bar with UpdateNumbers. The previous
 * and next buttons and the page links change _elementStarted and then repeat those two calls.
 * _selectedItem holds the absolute index of the highlighted group; clicks, arrow keys and every
 * redraw set it, and SelItem reads it. A double-click anywhere in a group calls CloseDialog.
 */
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Common.Helper;
using QuareTix.PV.Main.Cluster;
using QuareTix.PV.Main;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
	public partial class ucClusterList : UserControl
	{
		#region Fields

		/// <summary>
		/// Absolute index into ClusterList_Grouped, not a position within the page, because each
		/// panel's Tag holds the absolute index.
		/// </summary>
		private int _selectedItem;
		/// <summary>
		/// Zero-based index of the first group on the current page; it is always a multiple of ten
		/// when changed by the paging code.
		/// </summary>
		private int _elementStarted;
		private List<List<QuareTix.PV.Main.Cluster.Cluster>> ClusterList_Grouped;

		#endregion

		#region Properties

		public List<QuareTix.PV.Main.Cluster.Cluster> SelItem
		{
			// ClusterList must have been set first, because the grouped list is indexed directly.
			get { return this.ClusterList_Grouped[_selectedItem]; }
		}

		public Action CloseDialog { get; set; }

		public string Text
		{
			set
			{
				//Alle Controls entfernen und den View wiederherstellen
				_viewPanel.Controls.Clear();
				// Clearing removed the title label as well, so it is added back before its text is
				// shown.
				_viewPanel.Controls.Add(_lblTitle);
				_lblTitle.Text = value;
				_lblTitle.Visible = true;
			}
		}

		public bool BatteryVisible
		{
			set
			{
				_lblBattery.Visible = value;
				_lblBatteryMode.Visible = value;
			}
		}

		public List<List<QuareTix.PV.Main.Cluster.Cluster>> ClusterList
		{
			set
			{
				// Resets paging before drawing, so a new list always opens on its first page with
				// its first group selected.
				ClusterList_Grouped = value;
				_elementStarted = 0;
				_lblTitle.Visible = false;
				ManageDrawingofPanel(ClusterList_Grouped, _elementStarted);
				UpdateNumbers();
			}
		}

		public EventHandler ClickEvent { get; set; }

		public EventHandler DoubleClickEvent { get; set; }
		#endregion

		#region Constructor
		public ucClusterList()
		{
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);

			_selectNum.Visible = false;

			_lblWRTotal.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_lblBat.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_lblClusterTotal.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_lblWrNr.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_lblWrTyp.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_lblBattery.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_lblBatteryMode.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_lblConfiguration.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
			_titleGroup.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
			_wrInfoPanel.BorderColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
			RefreshLabelsOnTabSwitch();
		}

		#endregion

		#region Events

		private void RefreshLabelsOnTabSwitch()
		{
			_lblBattery.Text = Resources.RS_Batteriekonfiguration;
			_lblBatteryMode.Text = Resources.RS_Batterietyp;
			_lblBat.Text = Resources.RS_Dimensionierung;
			_lblClusterTotal.Text = Resources.RS_ClusterGesamt;
			_lblWRTotal.Text = Resources.RS_WechselrichterGesamt;
			_lblWrNr.Text = Resources.RS_Wechselrichteranzahl;
			_lblWrTyp.Text = Resources.RS_Wechselrichtermodell;
			_lblConfiguration.Text = Resources.RS_GleichartigeCluster;
			toolTip.SetToolTip(pb_info, Resources.RS_GesamtBatteriewechselrichterleistung_pro_SpitzenleistungVerbrauch);
		}

		/// <summary>
		/// The page shown is data[element] up to ten groups, or to the end of the list if fewer
		/// than ten remain.
		/// </summary>
		private void ManageDrawingofPanel(List<List<QuareTix.PV.Main.Cluster.Cluster>> data, int element)
		{
			this.Cursor = Cursors.WaitCursor;
			_viewPanel.Controls.Clear();
			// SuspendLayout
			_viewPanel.SuspendLayout();
			//Danach alle Panels Der Anzahl der Wechselrichter Dynamisch erzeugen
			var y = 5;
			foreach (var WRList in element + 10 <= ClusterList_Grouped.Count ? data.GetRange(element, 10) : data.GetRange(_elementStarted, data.Count - _elementStarted))
			{
				Panel NewConfigPanel = new Panel { Name = "VerLayout" };
				// The handler is stored in ClickEvent before DrawVerschaltung runs, because
				// DrawVerschaltung reads that property. This way the header box and every wiring
				// row raise the same selection handler as the panel.
				NewConfigPanel.Click += (ClickEvent = new EventHandler(NewConfigPanel_Click));
				NewConfigPanel.DoubleClick += (DoubleClickEvent = new EventHandler(NewConfigPanel_DoubleClick));
				NewConfigPanel.Width = _viewPanel.Width - 20;
				// The Tag keeps the group's absolute index, which the click handler and the
				// highlight loop compare with _selectedItem.
				NewConfigPanel.Tag = data.IndexOf(WRList);

				//Cluster-Titelleiste
				BidiInvHeaderBox box = new BidiInvHeaderBox(WRList)
				{
					ClickEvent = ClickEvent,
					DoubleClickEvent = DoubleClickEvent
				};
				NewConfigPanel.Controls.Add(box);
				// The panel starts as tall as its header, and each wiring row then adds its own
				// height below.
				NewConfigPanel.Height = box.Height;

				//Verschaltungen

				foreach (QuareTix.PV.Main.Cluster.Cluster Verschaltung in WRList)
				{
					DrawVerschaltung(Verschaltung, NewConfigPanel);
				}

				// Panels are stacked from y = 5 with a gap of 26. For example, heights of 100 and
				// 80 put their tops at 5 and 135.
				NewConfigPanel.Height = NewConfigPanel.Height + 4;
				if (y + NewConfigPanel.Height > _viewPanel.Height)
				{
					// If the panel's bottom would go past the view panel's current height, the
					// view panel grows by that panel's height.
					_viewPanel.Height = _viewPanel.Height + NewConfigPanel.Height;
				}

				NewConfigPanel.Top = y;
				y = y + NewConfigPanel.Height + 26;

				//Hinzufügen zur Ansicht
				_viewPanel.Controls.Add(NewConfigPanel);
			}

			// After every redraw, the first group of the page is selected and highlighted.
			this.KeyUpVerschaltungsAuswahl(element);
			// ResumeLayout
			_viewPanel.ResumeLayout(true);

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Zeichnet auf dem Panel für eine Verschaltung
		/// </summary>
		/// <param name="WRList">Verschaltung</param>
		public void DrawVerschaltung(QuareTix.PV.Main.Cluster.Cluster WRList, Panel pa)
		{
			BidiInvClusterWiring VerwaltungInfoPan = new BidiInvClusterWiring(WRList);

			VerwaltungInfoPan.VSClickEvent = ClickEvent;
			VerwaltungInfoPan.DoubleClickEvent = DoubleClickEvent;

			// Each row is placed 6 pixels below the panel's current bottom, and the panel then
			// grows to include it.
			VerwaltungInfoPan.Top = pa.Height + 6;
			pa.Height = pa.Height + 6 + VerwaltungInfoPan.Height;

			//Hinzufügen zur Ansicht
			pa.Controls.Add(VerwaltungInfoPan);
		}

		/// <summary>
		/// Das momentan ausgewählte Panel wird markiert und in den sichtbaren Bereich des ViewPanels gescrollt
		/// </summary>
		private void NewConfigPanel_Click(object sender, EventArgs e)
		{
			//Parent-Panel ermitteln
			Control pa = (Control)sender;
			// The click can come from a control nested inside the group panel, so the code walks
			// up the parents until it reaches the panel named "VerLayout", which holds the index.
			while (pa.Name != "VerLayout")
			{
				pa = pa.Parent;
			}

			//Auswahl (Rahmen) markieren
			KeyUpVerschaltungsAuswahl(Convert.ToInt32(pa.Tag));

		}

		/// <summary>
		/// Der Dialog wird geschlossen
		/// </summary>
		private void NewConfigPanel_DoubleClick(object sender, EventArgs e)
		{
			if (CloseDialog != null)
			{
				CloseDialog();
			}
		}
		private void KeyUpVerschaltungsAuswahl(int element)
		{
			//Wurde auf ein Panel geklickt wir die Auswahlmarkierung des momentanen Panels herausgenommen

			_selectedItem = element;
			//Überprüfung alle Panels
			foreach (Control pan in _viewPanel.Controls)
			{
				// Every panel is reset to the normal background first, so only one stays
				// highlighted.
				pan.BackColor = ProgramManagement.Gui.Colors.BackGround;
				//Wenn ein Panel erzeugt wurde muss noch im nachhinein überprüft werden ob er als Rand dieses einbranden soll
				if (pan is Panel && (pan).Tag.ToInt() == _selectedItem)
				{
					// The "pan is Panel" test is checked before reading the Tag.
					pan.BackColor = Color.FromArgb(238, 245, 251);
					//Scrollt auf das ausgewählte Panel
					_viewPanel.ScrollControlIntoView(pan);
					//Part für die Mausrad
					_viewPanel.Focus();
				}

			}
		}

		private void PrevCluster(object b, EventArgs c)
		{
			// Goes back ten groups but never below zero; on the first page it stays at 0 and only
			// redraws.
			_elementStarted -= 10;
			if (_elementStarted < 0)
			{
				_elementStarted = 0;
			}

			this.ManageDrawingofPanel(ClusterList_Grouped, _elementStarted);
			this.UpdateNumbers();
		}

		private void NextCluster(object b, EventArgs c)
		{
			// Advances only if another page exists. With 25 groups, start 20 stays at 20.
			if (_elementStarted + 10 < ClusterList_Grouped.Count)
			{
				_elementStarted += 10;
			}

			this.ManageDrawingofPanel(ClusterList_Grouped, _elementStarted);
			this.UpdateNumbers();
		}

		private void LblAdd_LinkClicked(object b, LinkLabelLinkClickedEventArgs c)
		{
			var lbl = (LinkLabel)b;
			// Page link text is one-based. For example, "3" gives a start index of 20.
			_elementStarted = (Convert.ToInt32(lbl.Text) - 1) * 10;

			this.ManageDrawingofPanel(ClusterList_Grouped, _elementStarted);
			this.UpdateNumbers();
		}

		/// <summary>
		/// Aktualisiert Numbers
		/// </summary>
		public void UpdateNumbers()
		{
			//remove previous Links LabelType
			for (int i = _selectNum.Controls.Count - 1; i >= 0; i--)
			{
				// Only the page links are removed; the label and both arrow buttons stay in the
				// panel.
				var control = _selectNum.Controls[i];
				if (control is LinkLabel)
				{
					_selectNum.Controls.RemoveAt(i);
				}
			}

			int count = ClusterList_Grouped.Count;
			int start = _elementStarted + 1;
			// Example: 25 groups starting at 20 give start 21 and end 25, shown as 21-25 out of
			// 25.
			int end = Math.Min(_elementStarted + 10, count);
			String countString = String.Format("{0,3}", count);
			// The line names the whole number of configurations; the padding of the width-3 format is dropped.
			countString = countString.TrimStart();
			lblSelected.Text = Resources.RS_Konfiguration + @" " + start + @"-" + end + @" " +
							   Resources.RS_Von + @" " + countString;

			//Sprungadressen
			int num = 0;
			// Page links are shown in blocks of ten pages. A start of 21 gives f = 0 and links 1
			// to 3 for 25 groups, while a start of 101 gives f = 1 and links starting at 11.
			int f = Convert.ToInt32(Math.Floor(Math.Ceiling((start - 1) * 1.0 / 10.0) / 10));
			int d = 1 + f * 10;
			for (int i = Convert.ToInt32(Math.Ceiling(count * 1.0 / 10.0)); d <= Math.Min(10 + f * 10, i); d += 1)
			{
				LinkLabel LinkLabelType = new LinkLabel();
				LinkLabelType.Text = d.ToString();
				LinkLabelType.Font = new Font(GuiConfig.Instance.AlsavexFont.Name, 9);
				LinkLabelType.VisitedLinkColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;

				//Link zum momentan ausgewählten Eintrag rot darstellen
				if (((start + 10 - 1) / 10).ToString() == LinkLabelType.Text)
				{
					LinkLabelType.LinkColor = ProgramManagement.Gui.Colors.RedFont;

				}
				else
				{
					LinkLabelType.LinkColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
				}

				LinkLabelType.Left = 40 + 24 * num;
				LinkLabelType.Top = 10;
				LinkLabelType.Width = 26;
				LinkLabelType.LinkClicked += LblAdd_LinkClicked;
				LinkLabelType.Visible = count != 0;
				_selectNum.Controls.Add(LinkLabelType);
				num += 1;
			}

			// The next button is placed just after the last link. For example, three links put it
			// at 116.
			_oNext.Left = 44 + 24 * num;

			//Buttons
			_oPrev.Enabled = !(start == 1);
			// With no groups, start is 1 and end is 0, but the buttons are hidden by the lines
			// below.
			_oNext.Enabled = !(end == count);

			//Buttons und Text zeigen, wenn es mindestens einen Eintrag gib
			_oPrev.Visible = count != 0;
			_oNext.Visible = count != 0;
			lblSelected.Visible = count != 0;
			_selectNum.Visible = true;
			_selectNum.Refresh();
		}

		public void VerschaltungsAuswahlKeyUp(KeyEventArgs e)
		{
			if (ClusterList_Grouped == null)
			{
				return;
			}

			if (ClusterList_Grouped.Count == 0)
			{
				return;
			}

			// Down moves only up to the last group on the current page; it never changes page.
			if (e.KeyCode == Keys.Down && _selectedItem != Math.Min(ClusterList_Grouped.Count - 1, _elementStarted + 10 - 1))
			{
				_selectedItem += 1;
				KeyUpVerschaltungsAuswahl(_selectedItem);
			}

			// Up stops at the first group of the current page.
			if (e.KeyCode == Keys.Up && _selectedItem != Math.Max(0, _elementStarted))
			{
				_selectedItem -= 1;
				KeyUpVerschaltungsAuswahl(_selectedItem);
			}
		}
		#endregion

		private void pb_info_EnabledChanged(object sender, EventArgs e)
		{
			// The picture box shows a separate disabled info image whenever it is disabled.
			Bitmap img = (pb_info.Enabled) ? Images.meldungen_info : Images.meldungen_infoDisabled;
			ImageHelper.SetPictureBoxImage(pb_info, img);
		}
	}
}
