/*
 * Modal progress dialog for a simulation run, with two sections: the main simulation and the
 * shadow-loss calculation. Each section shows a progress bar, the current day out of 365, the
 * elapsed time and an estimated remaining time, and the simulation progress is also mirrored on
 * the Windows taskbar button. A caller runs Initialize first, then reports progress through
 * SetProgressSimulation and SetProgressShadowLosses. Timings are computed on the calling thread,
 * and only the control updates are marshalled to the UI thread. Initialize hides the shadow-loss
 * section, and the first shadow-loss update shows it again. SetProgressSimulation derives the
 * runNews counter from elapsed time, and SetNews uses that counter to rotate a clickable news
 * link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Taskbar;

using QuareTix.Common;
using QuareTix.Common.Forms;

using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.GUI
{
	/// <summary>
	/// Implements ISimulationProgressView so the presenter can drive it without knowing it is a
	/// WinForms form.
	/// </summary>
	public class SimulationProgressView
		: Form
		, ISimulationProgressView
	{
		/// <summary>
		/// Shared taskbar instance; its progress is set on a 0–1000 scale, the same scale as the
		/// promille values passed in.
		/// </summary>
		private TaskbarManager taskbarManager;


		#region Fieldmember
		/// <summary>
		/// Der Presenter
		/// </summary>
		private SimulationProgressPresenter presenter;
		/// <summary>
		/// Der Form kann offen sein.
		/// </summary>
		private bool isOpen;
		/// <summary>
		/// Die Simulation wird abgebrochen.
		/// </summary>
		private bool abort;
		/// <summary>
		/// Timestamp Start der Simulation
		/// </summary>
		private int startSim;
		/// <summary>
		/// Timestamp wird vom Thread der Abschattungsverluste aktualisiert.
		/// </summary>
		private int startShadowLoss;
		/// <summary>
		/// Anzahl der angezeigten Neuigkeitseinträge.
		/// </summary>
		private int runNews;
		#endregion

		#region Gui-Dispatcher
		/// <summary>
		/// Captured in the constructor on the creating thread, so ShowDialog can run the modal loop
		/// on that thread when called from elsewhere.
		/// </summary>
		private System.Windows.Threading.Dispatcher DispatcherWin;
		#endregion
		#region Implementation of ISimulationProgressView
		/// <summary>
		/// Must be set before the abort button is clicked, because the click handler calls it with
		/// no null check.
		/// </summary>
		public SimulationProgressPresenter Presenter
		{
			get { return presenter; }
			set { presenter = value; }
		}

		/// <summary>
		/// Only the constructor assigns this, setting it to false.
		/// </summary>
		public bool Abort
		{
			get { return abort; }
			private set { abort = value; }
		}

		/// <summary>
		/// Plain flag that nothing in this class reads or writes.
		/// </summary>
		public bool IsOpen
		{
			get { return isOpen; }
			set { isOpen = value; }
		}

		/// <summary>
		/// When called off the dispatcher thread, Invoke blocks the caller until the modal dialog
		/// closes; the closure copies the result out.
		/// </summary>
		public DialogResult ShowDialog()
		{
			var dialog = DialogResult.None;

			//we need a dispatcher for a seprated thread
			if (!this.DispatcherWin.CheckAccess())
			{
				this.DispatcherWin.Invoke(() =>
				{
					Console.WriteLine(string.Format("Thread of SimulationProgressView: {0}, ShowDialog()...", System.Threading.Thread.CurrentThread.ManagedThreadId));
					dialog = base.ShowDialog();
				});
			}
			else
			{
				dialog = base.ShowDialog();
			}

			return dialog;
		}

		/// <summary>
		/// Marshals to the UI thread, so any thread may call it.
		/// </summary>
		public void SetTitle(string title)
		{
			this.InvokeIfRequired(delegate { Text = title; });
		}

		/// <summary>
		/// Routes through CloseForm on the UI thread so the taskbar progress is cleared before the
		/// form closes.
		/// </summary>
		public void Close()
		{
			this.InvokeIfRequired(CloseForm);
		}
		#endregion

		public SimulationProgressView()
		{
			this.taskbarManager = TaskbarManager.Instance;

			InitializeComponent();
			// CurrentDispatcher belongs to the constructing thread, so the view has to be built on
			// the thread that will show it.
			DispatcherWin = System.Windows.Threading.Dispatcher.CurrentDispatcher;
			GuiConfig.Instance.ConfigureControls(this);

			panel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
			panel2.BackColor = ProgramManagement.Gui.Colors.BackGround;
			panel4.BackColor = ProgramManagement.Gui.Colors.BackGround;

			//Fieldmember
			this.Abort = false;

			linkLabel.Visible = false;
			labelTitle.Visible = false;

			//Position wird im GUI-Designer eingestellt
			this.StartPosition = FormStartPosition.CenterParent;

			//Sprache, laut Ressourcendatei
			//Uebersetzungsassistent verwenden
			this.ChangeTranslationText();
		}
		/// <summary>
		/// Replaces the designer placeholder captions with localized resource texts; the progress,
		/// duration and remaining captions get a trailing colon.
		/// </summary>
		private void ChangeTranslationText()
		{
			this.Text = Resources.RS_SimulationLaeuft;
		
			//label button abort
			buttonAbort.Text = Resources.RS_Abbrechen;

			labelShadowLoss.Text = Resources.RS_BerechnungAbschattungsverluste;
			//berechnen
			labelSimulation.Text = Resources.RS_SimulationLaeuft;
			labelProgressSimulation.Text = Resources.RS_Fortschritt + ":";
			labelProgressShadowLoss.Text = Resources.RS_Fortschritt + ":";
			//dauer
			labelDurationSimulation.Text = Resources.RS_Gesamtzeit + ":";
			labelDurationShadowLoss.Text = Resources.RS_Gesamtzeit + ":";
			//dauer ges
			labelRemainingTimeSimulation.Text = Resources.RS_Verbleibend + ":";
			labelRemainingTimeShadowLoss.Text = Resources.RS_Verbleibend + ":";
		}

		/// <summary>
		/// Resets the taskbar button to no progress at 0 of 1000; without this the taskbar could
		/// keep showing the last value after the dialog is gone.
		/// </summary>
		private void CloseForm()
		{
			taskbarManager.SetProgressState(TaskbarProgressBarState.NoProgress);
			taskbarManager.SetProgressValue(0, 1000);
			base.Close();
		}

		#region Methodes
		/// <summary>
		/// Sets both bars to 0..maxValueProgressBar and resets startSim, so the next
		/// SetProgressSimulation restarts the simulation timer.
		/// </summary>
		public void Initialize(string currentDayOfSimulation, int maxValueProgressBar)
		{
			//label ganztaeige simulation
			progressBarSimulation.Minimum = 0;
			progressBarSimulation.Maximum = maxValueProgressBar;
			progressBarShadowLoss.Minimum = 0;
			progressBarShadowLoss.Maximum = maxValueProgressBar;

			labelDaySimulation.Text = string.Format(Resources.RS_TagXvonY, 0, 365);
			labelDayShadowLoss.Text = string.Format(Resources.RS_TagXvonY, 0, 365);

			this.startSim = 0;

			//Position der Werte wird an Fortschritt geknüpft. Wenn der Fortschrittslabel-Text laenger ist, werden die Werte horizontal mitgezogen
			var xLabel = labelProgressSimulation.Location.X + labelProgressSimulation.Width;
			// Value labels sit 20 px right of the progress caption's right edge, so a longer
			// translation pushes them along; for example, a caption at X=11 and 56 px wide puts
			// the values at X=87.
			labelDaySimulation.Location = new System.Drawing.Point(xLabel + 20, labelDaySimulation.Location.Y);
			labelDurationRemainingTimeSimulation.Location = new System.Drawing.Point(xLabel + 20, labelDurationRemainingTimeSimulation.Location.Y);
			labelDurationValueSimulation.Location = new System.Drawing.Point(xLabel + 20, labelDurationValueSimulation.Location.Y);

			// Collapses row 0, which holds the shadow-loss panel, and gives row 1 the full share,
			// then shrinks the form to 320 px; SetProgressShadowLosses undoes this.
			tableLayoutPanel1.RowStyles[0].Height = 0;
			tableLayoutPanel1.RowStyles[1].Height = 100;
			this.Height = 320;
		}

		public void SetProgressSimulation(int promille, string dayOfSimulation)
		{
			//Zeitberechnung
			if (this.startSim == 0)
			{
				// Zero is the "not started" sentinel; the first call stores the tick count and the
				// later calls measure from it.
				this.startSim = System.Environment.TickCount; //Zeitmessung startet
			}

			var dTimeDiff = System.Environment.TickCount - this.startSim;//in Millisekunden
			double iTagItelAnt = (double)Convert.ToDouble(dayOfSimulation) / 365;

			//Dauer
			int iDurationTmpMinMax = (int)(dTimeDiff / iTagItelAnt) / 1000; //Sekunden
			int iDurationTmpMax = iDurationTmpMinMax % 60; //Sekunden Rest(0 bis max Sekunden pro Minute)
			int iDurationTmpMin = (iDurationTmpMinMax - iDurationTmpMax) / 60; //Minuten(60, wenn kleiner Stunde)

			//Dauer verbleibend
			int iDurationReminingTmpMinMax = (iDurationTmpMinMax - (dTimeDiff / 1000)); //Sekunden
			int iDurationReminingTmpMax = iDurationReminingTmpMinMax % 60; //Sekunden Rest(0 bis max Sekunden pro Minute)
			int iDurationReminingTmpMin = (iDurationReminingTmpMinMax - iDurationReminingTmpMax) / 60; //Minuten(60, wenn kleiner Stunde)

			// Grows by one every 6 seconds of elapsed time (30000 ms gives 5); SetNews uses it to
			// pick which entry to show.
			this.runNews = dTimeDiff / 6000;

			// Only the control updates run on the UI thread; every value the delegate uses was
			// computed above.
			this.InvokeIfRequired(delegate
			{
				// Setting one above the target and then stepping back down forces the bar to
				// repaint at the exact value. The step above is capped at Maximum, and the bar
				// ends at promille.
				this.progressBarSimulation.Value = Math.Min(promille + 1, this.progressBarSimulation.Maximum);
				this.progressBarSimulation.Value = promille;
				this.labelDaySimulation.Text = string.Format(Resources.RS_TagXvonY, dayOfSimulation, 365);

				// A minutes prefix appears only when at least one full minute exists, so 45 s
				// shows as "45 m/s" and 150 s as "2:30 m/s".
				this.labelDurationValueSimulation.Text = (iDurationTmpMin > 0 ? iDurationTmpMin.ToString() + ":" : "") + iDurationTmpMax.ToString() + " m/s";
				this.labelDurationRemainingTimeSimulation.Text = (iDurationReminingTmpMin > 0 ? iDurationReminingTmpMin.ToString() + ":" : "") + iDurationReminingTmpMax.ToString() + " m/s";

				// Only the simulation section feeds the taskbar; the promille value maps straight
				// onto its 1000 scale.
				taskbarManager.SetProgressState(TaskbarProgressBarState.Normal);
				taskbarManager.SetProgressValue(promille, 1000);
			});
		}

		/// <summary>
		/// Same time estimate as SetProgressSimulation, but with its own start timestamp; it leaves
		/// the taskbar and runNews alone.
		/// </summary>
		public void SetProgressShadowLosses(int promille, string dayOfSimulation)
		{
			//Zeitberechnung
			if (this.startShadowLoss == 0)
			{
				this.startShadowLoss = System.Environment.TickCount; //Zeitmessung startet
			}

			var dTimeDiff = System.Environment.TickCount - this.startShadowLoss;//in Millisekunden
			double iTagItelAnt = (double)Convert.ToDouble(dayOfSimulation) / 365;

			//Dauer
			int iDurationTmpMinMax = (int)(dTimeDiff / iTagItelAnt) / 1000; //Sekunden
			int iDurationTmpMax = iDurationTmpMinMax % 60; //Sekunden Rest(0 bis max Sekunden pro Minute)
			int iDurationTmpMin = (iDurationTmpMinMax - iDurationTmpMax) / 60; //Minuten(60, wenn kleiner Stunde)

			//Dauer verbleibend
			int iDurationReminingTmpMinMax = (iDurationTmpMinMax - (dTimeDiff / 1000)); //Sekunden
			int iDurationReminingTmpMax = iDurationReminingTmpMinMax % 60; //Sekunden Rest(0 bis max Sekunden pro Minute)
			int iDurationReminingTmpMin = (iDurationReminingTmpMinMax - iDurationReminingTmpMax) / 60; //Minuten(60, wenn kleiner Stunde)

			this.InvokeIfRequired(delegate
			{
				// A zero height means Initialize hid this section, so the first update splits the
				// rows 50/50 and grows the form to 485 px; later calls skip this.
				if (this.tableLayoutPanel1.RowStyles[0].Height == 0)
				{
					this.tableLayoutPanel1.RowStyles[0].Height = 50;
					this.tableLayoutPanel1.RowStyles[1].Height = 50;

					this.Height = 485;
				}

				// Same repaint trick as the simulation bar: step one above the value, capped at
				// Maximum, then settle on promille.
				this.progressBarShadowLoss.Value = Math.Min(promille + 1, this.progressBarShadowLoss.Maximum);
				this.progressBarShadowLoss.Value = promille;

				this.labelDayShadowLoss.Text = string.Format(Resources.RS_TagXvonY, dayOfSimulation, 365);

				this.labelDurationValueShadowLoss.Text = (iDurationTmpMin > 0 ? iDurationTmpMin.ToString() + ":" : "") + iDurationTmpMax.ToString() + " m/s";
				this.labelDurationRemainingTimeShadowLoss.Text = (iDurationReminingTmpMin > 0 ? iDurationReminingTmpMin.ToString() + ":" : "") + iDurationReminingTmpMax.ToString() + " m/s";
			});
		}

		/// <summary>
		/// A null or empty list hides the news area. Otherwise runNews modulo the count picks the
		/// entry; for example, runNews 7 with 3 entries gives index 1. An entry whose key equals
		/// the welcome text is skipped by moving one further, but with a single entry the same one
		/// is shown again.
		/// </summary>
		public void SetNews(string magazine, List<KeyValuePair<string, string>> news)
		{
			this.InvokeIfRequired(delegate
			{
				if (news == null || !news.Any())
				{
					this.linkLabel.Visible = false;
					this.labelTitle.Visible = false;

					return;
				}
				this.linkLabel.Visible = true;
				this.labelTitle.Text = string.Format(Resources.RS_NewsVonMagazinSowieso, magazine);
				this.labelTitle.Visible = true;

				var index = this.runNews % news.Count;
				//Wie willkommen immer am Anfang ansagen?
				if (news[index].Key.Equals(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Willkommen))
				{
					this.runNews = this.runNews + 1;
					index = this.runNews % news.Count;
				}

				// The entry's value goes into Tag, where linkLabelLinkClicked reads it as the
				// target.
				this.linkLabel.Text = news[index].Key;
				this.linkLabel.Tag = news[index].Value;
			});
		}
		#endregion

		/// <summary>
		/// Leaves the abort decision to the presenter.
		/// </summary>
		private void buttonAbortOnClick(object sender, EventArgs e)
		{
			this.Presenter.Abort();
		}

		private void linkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// An empty or missing target makes the click do nothing.
			if ((this.linkLabel.Tag == null) || (this.linkLabel.Tag.ToString().Equals("")))
			{
				return;
			}
			var link = this.linkLabel.Tag.ToString();
			Uri uri;
			// Only absolute http or https URIs are passed to the shell; anything else is ignored.
			if (!Uri.TryCreate(link, UriKind.Absolute, out uri)
				|| (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
			{
				return;
			}
			System.Diagnostics.Process.Start(link);
		}
		
		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only on an explicit Dispose, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			this.labelDaySimulation = new System.Windows.Forms.Label();
			this.progressBarSimulation = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.labelDurationSimulation = new System.Windows.Forms.Label();
			this.labelRemainingTimeSimulation = new System.Windows.Forms.Label();
			this.labelDurationRemainingTimeSimulation = new System.Windows.Forms.Label();
			this.labelDurationValueSimulation = new System.Windows.Forms.Label();
			this.labelProgressSimulation = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelSimulation = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelRemainingTimeShadowLoss = new System.Windows.Forms.Label();
			this.labelShadowLoss = new System.Windows.Forms.Label();
			this.labelProgressShadowLoss = new System.Windows.Forms.Label();
			this.labelDayShadowLoss = new System.Windows.Forms.Label();
			this.labelDurationValueShadowLoss = new System.Windows.Forms.Label();
			this.progressBarShadowLoss = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.labelDurationRemainingTimeShadowLoss = new System.Windows.Forms.Label();
			this.labelDurationShadowLoss = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelDaySimulation
			// 
			this.labelDaySimulation.AutoSize = true;
			this.labelDaySimulation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDaySimulation.Location = new System.Drawing.Point(109, 80);
			this.labelDaySimulation.Name = "labelDaySimulation";
			this.labelDaySimulation.Size = new System.Drawing.Size(77, 13);
			this.labelDaySimulation.TabIndex = 1;
			this.labelDaySimulation.Text = "00:00:00(HH:mm:ss)";
			// 
			// progressBarSimulation
			// 
			this.progressBarSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBarSimulation.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.progressBarSimulation.FillAppearance = appearance16;
			this.progressBarSimulation.Location = new System.Drawing.Point(14, 45);
			this.progressBarSimulation.Name = "progressBarSimulation";
			this.progressBarSimulation.Size = new System.Drawing.Size(272, 23);
			this.progressBarSimulation.Step = 1;
			this.progressBarSimulation.TabIndex = 55;
			this.progressBarSimulation.Text = "%p";
			this.progressBarSimulation.TextVisible = false;
			this.progressBarSimulation.UseAppStyling = false;
			this.progressBarSimulation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// labelDurationSimulation
			// 
			this.labelDurationSimulation.AutoSize = true;
			this.labelDurationSimulation.Location = new System.Drawing.Point(11, 105);
			this.labelDurationSimulation.Name = "labelDurationSimulation";
			this.labelDurationSimulation.Size = new System.Drawing.Size(65, 13);
			this.labelDurationSimulation.TabIndex = 57;
			this.labelDurationSimulation.Text = "Duration last";
			// 
			// labelRemainingTimeSimulation
			// 
			this.labelRemainingTimeSimulation.AutoSize = true;
			this.labelRemainingTimeSimulation.Location = new System.Drawing.Point(11, 130);
			this.labelRemainingTimeSimulation.Name = "labelRemainingTimeSimulation";
			this.labelRemainingTimeSimulation.Size = new System.Drawing.Size(66, 13);
			this.labelRemainingTimeSimulation.TabIndex = 58;
			this.labelRemainingTimeSimulation.Text = "00:00:00(HH:mm:ss)";
			// 
			// labelDurationRemainingTimeSimulation
			// 
			this.labelDurationRemainingTimeSimulation.AutoSize = true;
			this.labelDurationRemainingTimeSimulation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDurationRemainingTimeSimulation.Location = new System.Drawing.Point(109, 130);
			this.labelDurationRemainingTimeSimulation.Name = "labelDurationRemainingTimeSimulation";
			this.labelDurationRemainingTimeSimulation.Size = new System.Drawing.Size(21, 13);
			this.labelDurationRemainingTimeSimulation.TabIndex = 59;
			this.labelDurationRemainingTimeSimulation.Text = "00:";
			// 
			// labelDurationValueSimulation
			// 
			this.labelDurationValueSimulation.AutoSize = true;
			this.labelDurationValueSimulation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDurationValueSimulation.Location = new System.Drawing.Point(109, 105);
			this.labelDurationValueSimulation.Name = "labelDurationValueSimulation";
			this.labelDurationValueSimulation.Size = new System.Drawing.Size(21, 13);
			this.labelDurationValueSimulation.TabIndex = 60;
			this.labelDurationValueSimulation.Text = "Dauer letzte";
			// 
			// labelProgressSimulation
			// 
			this.labelProgressSimulation.AutoSize = true;
			this.labelProgressSimulation.Location = new System.Drawing.Point(11, 80);
			this.labelProgressSimulation.Name = "labelProgressSimulation";
			this.labelProgressSimulation.Size = new System.Drawing.Size(56, 13);
			this.labelProgressSimulation.TabIndex = 61;
			this.labelProgressSimulation.Text = "ux0 Progress";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.buttonAbort, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(310, 446);
			this.tableLayoutPanel1.TabIndex = 62;
			// 
			// buttonAbort
			// 
			this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAbort.Image = global::BravoMex.PV.Main.Images.simulation;
			this.buttonAbort.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAbort.Location = new System.Drawing.Point(212, 416);
			this.buttonAbort.Margin = new System.Windows.Forms.Padding(3, 3, 8, 5);
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Size = new System.Drawing.Size(90, 25);
			this.buttonAbort.TabIndex = 56;
			this.buttonAbort.Text = "Abort";
			this.buttonAbort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAbort.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonAbort.UseVisualStyleBackColor = true;
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbortOnClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelRemainingTimeSimulation);
			this.panel1.Controls.Add(this.labelSimulation);
			this.panel1.Controls.Add(this.labelProgressSimulation);
			this.panel1.Controls.Add(this.labelDaySimulation);
			this.panel1.Controls.Add(this.labelDurationValueSimulation);
			this.panel1.Controls.Add(this.progressBarSimulation);
			this.panel1.Controls.Add(this.labelDurationRemainingTimeSimulation);
			this.panel1.Controls.Add(this.labelDurationSimulation);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 171);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(304, 162);
			this.panel1.TabIndex = 57;
			// 
			// labelSimulation
			// 
			this.labelSimulation.AutoSize = true;
			this.labelSimulation.Location = new System.Drawing.Point(9, 17);
			this.labelSimulation.Name = "labelSimulation";
			this.labelSimulation.Size = new System.Drawing.Size(101, 13);
			this.labelSimulation.TabIndex = 61;
			this.labelSimulation.Text = "51387437;lkhweu8fikjhewijfhuewdu";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.labelRemainingTimeShadowLoss);
			this.panel2.Controls.Add(this.labelShadowLoss);
			this.panel2.Controls.Add(this.labelProgressShadowLoss);
			this.panel2.Controls.Add(this.labelDayShadowLoss);
			this.panel2.Controls.Add(this.labelDurationValueShadowLoss);
			this.panel2.Controls.Add(this.progressBarShadowLoss);
			this.panel2.Controls.Add(this.labelDurationRemainingTimeShadowLoss);
			this.panel2.Controls.Add(this.labelDurationShadowLoss);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(304, 162);
			this.panel2.TabIndex = 57;
			// 
			// labelRemainingTimeShadowLoss
			// 
			this.labelRemainingTimeShadowLoss.AutoSize = true;
			this.labelRemainingTimeShadowLoss.Location = new System.Drawing.Point(11, 130);
			this.labelRemainingTimeShadowLoss.Name = "labelRemainingTimeShadowLoss";
			this.labelRemainingTimeShadowLoss.Size = new System.Drawing.Size(66, 13);
			this.labelRemainingTimeShadowLoss.TabIndex = 58;
			this.labelRemainingTimeShadowLoss.Text = "Duration rd";
			// 
			// labelShadowLoss
			// 
			this.labelShadowLoss.AutoSize = true;
			this.labelShadowLoss.Location = new System.Drawing.Point(11, 19);
			this.labelShadowLoss.Name = "labelShadowLoss";
			this.labelShadowLoss.Size = new System.Drawing.Size(199, 13);
			this.labelShadowLoss.TabIndex = 61;
			this.labelShadowLoss.Text = "shLosses Progress";
			// 
			// labelProgressShadowLoss
			// 
			this.labelProgressShadowLoss.AutoSize = true;
			this.labelProgressShadowLoss.Location = new System.Drawing.Point(11, 80);
			this.labelProgressShadowLoss.Name = "labelProgressShadowLoss";
			this.labelProgressShadowLoss.Size = new System.Drawing.Size(56, 13);
			this.labelProgressShadowLoss.TabIndex = 61;
			this.labelProgressShadowLoss.Text = "100";
			// 
			// labelDayShadowLoss
			// 
			this.labelDayShadowLoss.AutoSize = true;
			this.labelDayShadowLoss.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDayShadowLoss.Location = new System.Drawing.Point(109, 80);
			this.labelDayShadowLoss.Name = "labelDayShadowLoss";
			this.labelDayShadowLoss.Size = new System.Drawing.Size(77, 13);
			this.labelDayShadowLoss.TabIndex = 1;
			this.labelDayShadowLoss.Text = "00:00:00(HH:mm:ss)";
			// 
			// labelDurationValueShadowLoss
			// 
			this.labelDurationValueShadowLoss.AutoSize = true;
			this.labelDurationValueShadowLoss.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDurationValueShadowLoss.Location = new System.Drawing.Point(109, 105);
			this.labelDurationValueShadowLoss.Name = "labelDurationValueShadowLoss";
			this.labelDurationValueShadowLoss.Size = new System.Drawing.Size(21, 13);
			this.labelDurationValueShadowLoss.TabIndex = 60;
			this.labelDurationValueShadowLoss.Text = "Dauer letzte";
			// 
			// progressBarShadowLoss
			// 
			this.progressBarShadowLoss.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBarShadowLoss.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.progressBarShadowLoss.FillAppearance = appearance17;
			this.progressBarShadowLoss.Location = new System.Drawing.Point(14, 45);
			this.progressBarShadowLoss.Name = "progressBarShadowLoss";
			this.progressBarShadowLoss.Size = new System.Drawing.Size(272, 23);
			this.progressBarShadowLoss.Step = 1;
			this.progressBarShadowLoss.TabIndex = 55;
			this.progressBarShadowLoss.Text = "%p";
			this.progressBarShadowLoss.TextVisible = false;
			this.progressBarShadowLoss.UseAppStyling = false;
			this.progressBarShadowLoss.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// labelDurationRemainingTimeShadowLoss
			// 
			this.labelDurationRemainingTimeShadowLoss.AutoSize = true;
			this.labelDurationRemainingTimeShadowLoss.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelDurationRemainingTimeShadowLoss.Location = new System.Drawing.Point(109, 130);
			this.labelDurationRemainingTimeShadowLoss.Name = "labelDurationRemainingTimeShadowLoss";
			this.labelDurationRemainingTimeShadowLoss.Size = new System.Drawing.Size(21, 13);
			this.labelDurationRemainingTimeShadowLoss.TabIndex = 59;
			this.labelDurationRemainingTimeShadowLoss.Text = "00:";
			// 
			// labelDurationShadowLoss
			// 
			this.labelDurationShadowLoss.AutoSize = true;
			this.labelDurationShadowLoss.Location = new System.Drawing.Point(11, 105);
			this.labelDurationShadowLoss.Name = "labelDurationShadowLoss";
			this.labelDurationShadowLoss.Size = new System.Drawing.Size(65, 13);
			this.labelDurationShadowLoss.TabIndex = 57;
			this.labelDurationShadowLoss.Text = "Duration last";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.linkLabel);
			this.panel4.Controls.Add(this.labelTitle);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(3, 339);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(304, 69);
			this.panel4.TabIndex = 58;
			// 
			// linkLabel
			// 
			this.linkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabel.Location = new System.Drawing.Point(11, 32);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(275, 37);
			this.linkLabel.TabIndex = 62;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "progress  adAERsdasd";
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLinkClicked);
			// 
			// labelTitle
			// 
			this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTitle.AutoEllipsis = true;
			this.labelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelTitle.Location = new System.Drawing.Point(9, 13);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(286, 19);
			this.labelTitle.TabIndex = 58;
			this.labelTitle.Text = "123-20151521sdsdfdwefwef";
			// 
			// SimulationProgressView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ClientSize = new System.Drawing.Size(310, 446);
			this.ControlBox = false;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimumSize = new System.Drawing.Size(250, 0);
			this.Name = "SimulationProgressView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "XXXX";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Designer component container, released in Dispose; it stays null when no designer
		/// components are added.
		/// </summary>
		private System.ComponentModel.IContainer components;




		/// <summary>
		/// Controls built by InitializeComponent: the shadow-loss controls sit in panel2 (row 0),
		/// the simulation controls in panel1 (row 1), the news link and title in panel4 (row 2),
		/// and the abort button in row 3.
		/// </summary>
		private System.Windows.Forms.Label labelDaySimulation;
		private System.Windows.Forms.Label labelDayShadowLoss;
		private System.Windows.Forms.Label labelDurationShadowLoss;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBarShadowLoss;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Label labelDurationValueSimulation;
		private System.Windows.Forms.Label labelDurationRemainingTimeSimulation;
		private System.Windows.Forms.Label labelDurationRemainingTimeShadowLoss;
		private System.Windows.Forms.Label labelDurationValueShadowLoss;
		private System.Windows.Forms.Label labelSimulation;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelShadowLoss;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labelDurationSimulation;
		private System.Windows.Forms.Label labelProgressSimulation;
		private System.Windows.Forms.Label labelRemainingTimeSimulation;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar progressBarSimulation;
		private System.Windows.Forms.Label labelProgressShadowLoss;
		private System.Windows.Forms.Label labelRemainingTimeShadowLoss;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Label labelTitle;
	}
}
