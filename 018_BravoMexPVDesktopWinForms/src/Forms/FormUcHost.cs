using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main.ErrorHandling;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
namespace BravoMex.PV.Desktop.WinForms
{
	public class FormUcHost : Form, IHostView
	{
		private AlsavexShowHelp _onShowHelp;
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private Panel panelButtons;
		private Button buttonHelp;
		private Button buttonCancel;
		private Button buttonOk;
		private Panel panelContent;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormUcHost()
		{
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			LocalizeTexts();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LocalizeTexts()
		{
			buttonOk.Text = Resources.RS_OK;
			buttonCancel.Text = Resources.RS_Abbrechen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddUserControl(UserControl hostedUc)
		{
			// The first control fills the panel. The second is added under a splitter, which makes
			// the count 3, so any third call throws.
			switch (panelContent.Controls.Count)
			{
			case 0:
				panelContent.Controls.Add(hostedUc);
				break;
			case 1:
			{
				Splitter splitter = new Splitter { BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).SeperatorInMainform };
				panelContent.Controls.Add(splitter);
				splitter.Dock = DockStyle.Bottom;
				panelContent.Controls.Add(hostedUc);
				break;
			}
			default:
				throw new NotSupportedException(RuntimeSupport.MainHiddenStrings.Get(137854));
			}
			// The height sums every docked child, including the splitter, then adds the button row
			// and 100 px of margin. The width follows only the control just added, plus 50.
			int num = 0;
			foreach (Control control in panelContent.Controls)
			{
				num += control.Height;
			}
			Height = num + panelButtons.Height + 100;
			Width = hostedUc.Width + 50;
			// The count is 1 only after the first add, which fills the panel. After the second add
			// the count is 3, so the new control docks at the bottom below the splitter, and the
			// first control keeps the remaining space.
			if (panelContent.Controls.Count == 1)
			{
				hostedUc.Dock = DockStyle.Fill;
			}
			else
			{
				hostedUc.Dock = DockStyle.Bottom;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetButtonOk(bool IsEnabled)
		{
			buttonOk.Enabled = IsEnabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseButton()
		{
			buttonOk.Visible = false;
			buttonCancel.Text = Resources.RS_Schliessen;
			// With OK hidden, Help moves next to Close and keeps a 6 px gap.
			buttonHelp.Left = buttonCancel.Left - 6 - buttonHelp.Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NoHelpButton(bool IsNotVisible)
		{
			buttonHelp.Visible = !IsNotVisible;
		}

		public AlsavexShowHelp OnShowHelp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _onShowHelp;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_onShowHelp = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHelpClick(object c, EventArgs e)
		{
			// With no handler assigned, clicking Help or pressing F1 does nothing.
			OnShowHelp?.Invoke(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHelpRequested(object c, HelpEventArgs e)
		{
			OnShowHelp?.Invoke(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			tableLayoutPanel = new TableLayoutPanel();
			panelButtons = new Panel();
			buttonHelp = new Button();
			buttonCancel = new Button();
			buttonOk = new Button();
			panelContent = new Panel();
			tableLayoutPanel.SuspendLayout();
			panelButtons.SuspendLayout();
			SuspendLayout();
			tableLayoutPanel.BackColor = SystemColors.HighlightText;
			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel.Controls.Add(panelButtons, 0, 1);
			tableLayoutPanel.Controls.Add(panelContent, 0, 0);
			tableLayoutPanel.Dock = DockStyle.Fill;
			tableLayoutPanel.Location = new Point(0, 0);
			tableLayoutPanel.Name = RuntimeSupport.MainHiddenStrings.Get(137922);
			tableLayoutPanel.RowCount = 2;
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 46f));
			tableLayoutPanel.Size = new Size(680, 473);
			tableLayoutPanel.TabIndex = 1;
			panelButtons.Controls.Add(buttonHelp);
			panelButtons.Controls.Add(buttonCancel);
			panelButtons.Controls.Add(buttonOk);
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Location = new Point(0, 430);
			panelButtons.Margin = new Padding(0);
			panelButtons.Name = RuntimeSupport.MainHiddenStrings.Get(4210);
			panelButtons.Size = new Size(680, 43);
			panelButtons.TabIndex = 2;
			buttonHelp.Anchor = AnchorStyles.Right;
			buttonHelp.FlatStyle = FlatStyle.System;
			buttonHelp.Image = Images.help;
			buttonHelp.ImeMode = ImeMode.NoControl;
			buttonHelp.Location = new Point(471, 10);
			buttonHelp.Margin = new Padding(4);
			buttonHelp.Name = RuntimeSupport.MainHiddenStrings.Get(4236);
			buttonHelp.Size = new Size(31, 25);
			buttonHelp.TabIndex = 0;
			buttonHelp.TextImageRelation = TextImageRelation.ImageAboveText;
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += OnHelpClick;
			buttonHelp.HelpRequested += OnHelpRequested;
			buttonCancel.Anchor = AnchorStyles.Right;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.FlatStyle = FlatStyle.System;
			buttonCancel.ImeMode = ImeMode.NoControl;
			buttonCancel.Location = new Point(596, 10);
			buttonCancel.Margin = new Padding(4);
			buttonCancel.Name = RuntimeSupport.MainHiddenStrings.Get(4500);
			buttonCancel.Size = new Size(80, 25);
			buttonCancel.TabIndex = 2;
			buttonCancel.Text = RuntimeSupport.MainHiddenStrings.Get(4374);
			buttonCancel.UseVisualStyleBackColor = true;
			buttonOk.Anchor = AnchorStyles.Right;
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.FlatStyle = FlatStyle.System;
			buttonOk.ImeMode = ImeMode.NoControl;
			buttonOk.Location = new Point(510, 10);
			buttonOk.Margin = new Padding(4);
			buttonOk.Name = RuntimeSupport.MainHiddenStrings.Get(4528);
			buttonOk.Size = new Size(78, 25);
			buttonOk.TabIndex = 1;
			buttonOk.Text = RuntimeSupport.MainHiddenStrings.Get(4410);
			buttonOk.UseVisualStyleBackColor = true;
			panelContent.Dock = DockStyle.Fill;
			panelContent.Location = new Point(3, 3);
			panelContent.Name = RuntimeSupport.MainHiddenStrings.Get(8998);
			panelContent.Size = new Size(674, 421);
			panelContent.TabIndex = 3;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.HighlightText;
			ClientSize = new Size(680, 473);
			Controls.Add(tableLayoutPanel);
			Name = RuntimeSupport.MainHiddenStrings.Get(137970);
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = RuntimeSupport.MainHiddenStrings.Get(137970);
			tableLayoutPanel.ResumeLayout(false);
			panelButtons.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
