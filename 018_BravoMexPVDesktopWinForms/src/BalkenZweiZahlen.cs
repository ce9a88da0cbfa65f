/*
 * A WinForms user control draws a scale bar carrying two numeric editors: a lower value shown as
 * green fill from the left end and an upper value shown as red fill out to the right end, over a
 * yellow track. Any change in either editor repaints the whole bar. Each repaint first limits each
 * editor by the other's value, then draws the bar, then moves each editor over its marker and
 * pushes the two apart so they do not cover each other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
public class BalkenZweiZahlen : UserControl
{
protected override void Dispose(bool disposing)
{
if (disposing && components != null)
{
components.Dispose();
}
base.Dispose(disposing);
}

private void InitializeComponent()
{
absoluteEditor = new UltraNumericEditor();
relativeEditor = new UltraNumericEditor();
barPictureBox = new PictureBox();
((System.ComponentModel.ISupportInitialize)absoluteEditor).BeginInit();
((System.ComponentModel.ISupportInitialize)relativeEditor).BeginInit();
((System.ComponentModel.ISupportInitialize)barPictureBox).BeginInit();
SuspendLayout();
absoluteEditor.AlwaysInEditMode = true;
absoluteEditor.Anchor = AnchorStyles.Left;
absoluteEditor.Location = new Point(88, 4);
absoluteEditor.MaskDisplayMode = MaskMode.Raw;
absoluteEditor.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(1808340491 ^ 1808271149);
absoluteEditor.MaxValue = 200;
absoluteEditor.MinValue = 0;
absoluteEditor.Name = RuntimeSupport.DesktopHiddenStrings.Get(1480337011 ^ 1480406833);
absoluteEditor.NumericType = NumericType.Double;
absoluteEditor.PromptChar = ' ';
absoluteEditor.Size = new Size(45, 21);
absoluteEditor.TabIndex = 26;
absoluteEditor.ValueChanged += Editor_ValueChanged;
absoluteEditor.ValidationError += Editor_ValidationError;
relativeEditor.AlwaysInEditMode = true;
relativeEditor.Anchor = AnchorStyles.Left;
relativeEditor.Font = new Font(RuntimeSupport.DesktopHiddenStrings.Get(-1418999846 ^ -1418987800), 8.25f);
relativeEditor.Location = new Point(20, 4);
relativeEditor.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(1082681244 ^ 1082750650);
relativeEditor.MaxValue = 1000;
relativeEditor.MinValue = 0;
relativeEditor.Name = RuntimeSupport.DesktopHiddenStrings.Get(-1046410978 ^ -1046472636);
relativeEditor.NumericType = NumericType.Double;
relativeEditor.PromptChar = ' ';
relativeEditor.Size = new Size(45, 22);
relativeEditor.TabIndex = 25;
relativeEditor.ValueChanged += Editor_ValueChanged;
relativeEditor.ValidationError += Editor_ValidationError;
barPictureBox.Dock = DockStyle.Fill;
barPictureBox.Location = new Point(0, 0);
barPictureBox.Name = RuntimeSupport.DesktopHiddenStrings.Get(1744574624 ^ 1665632807 ^ 79374713);
barPictureBox.Size = new Size(451, 64);
barPictureBox.TabIndex = 22;
barPictureBox.TabStop = false;
AutoScaleDimensions = new SizeF(6f, 13f);
AutoScaleMode = AutoScaleMode.Font;
Controls.Add(absoluteEditor);
Controls.Add(relativeEditor);
Controls.Add(barPictureBox);
Name = RuntimeSupport.DesktopHiddenStrings.Get(-450372308 ^ -450442006);
Size = new Size(451, 64);
((System.ComponentModel.ISupportInitialize)absoluteEditor).EndInit();
((System.ComponentModel.ISupportInitialize)relativeEditor).EndInit();
((System.ComponentModel.ISupportInitialize)barPictureBox).EndInit();

ResumeLayout(false);
PerformLayout();

}

private double tickSpacing;

private IContainer components;

private UltraNumericEditor absoluteEditor;

private UltraNumericEditor relativeEditor;

private PictureBox barPictureBox;

public double AbsVal
{
get
{
return Convert.ToDouble(absoluteEditor.Value);
}
set
{
absoluteEditor.Value = value;
}
}

/// <summary>
/// From is the lower editor's minimum and the value of the first tick label; To only bounds the
/// upper editor.
/// </summary>
public double From
{
get
{
return Convert.ToDouble(relativeEditor.MinValue);
}
set
{
relativeEditor.MinValue = value;
}
}

public double RelVal
{
get
{
return Convert.ToDouble(relativeEditor.Value);
}
set
{
relativeEditor.Value = value;
}
}

public double To
{
get
{
return Convert.ToDouble(absoluteEditor.MaxValue);
}
set
{
absoluteEditor.MaxValue = value;
}
}

public BalkenZweiZahlen()
{
RuntimeSupport.ConstructorInitializer.Run();
InitializeComponent();
QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls((Control)this);
// Painting here makes the bar visible before either editor changes.
PaintBalken();
}

public void PaintBalken()
{
// This must run before drawing so the editors' ranges match the values about to be drawn.
UpdateLimits();
Bitmap bitmap = new Bitmap(barPictureBox.Width, barPictureBox.Height);
using (Graphics graphics = Graphics.FromImage(bitmap))
{
SolidBrush brush = new SolidBrush(ProgramManagement.Gui.Colors.BordersMainMenuFonts);
Pen pen = new Pen(brush)
{
Width = 3f
};
Pen pen2 = new Pen(brush)
{
Width = 1f
};
int num = barPictureBox.Width - 30;
graphics.Clear(Color.White);
ProgramManagement.Gui.Pens.Yellow.Width = 1f;
graphics.DrawRectangle(ProgramManagement.Gui.Pens.Yellow, 4, 35, num - 4, 10);
graphics.FillRectangle(ProgramManagement.Gui.Brushes.Yellow, 4, 35, num - 4, 10);
// The division is done on integers before the result is stored, so a width of 451 gives a track of
// 421 and a spacing of 52, not 52.6.
tickSpacing = num / 8;
for (int i = 0; i <= 8; i++)
{
int num2 = 4 + Convert.ToInt32(tickSpacing * i);
graphics.DrawLine(pen2, new Point(num2, 50), new Point(num2, 52));
// Tick labels step by 10 from From; ValueToPosition measures from From, so labels and marks
// agree.
graphics.DrawString((From + i * 10).ToString(), GuiConfig.Instance.SmallFont, brush, new PointF(num2 - 5, 55f));
}
// Green runs from the track start to the lower marker; red runs from the upper marker to the track
// end.
int num3 = ValueToPosition(relativeEditor.Value);
graphics.FillRectangle(ProgramManagement.Gui.Brushes.Green, 4, 35, num3 - 4, 10);
graphics.DrawLine(pen2, new Point(num3, 31), new Point(num3, 45));
PlaceEditor(relativeEditor, num3);
int num4 = ValueToPosition(absoluteEditor.Value);
graphics.FillRectangle(ProgramManagement.Gui.Brushes.Red, num4, 35, num - num4, 10);
graphics.DrawLine(pen, new Point(num4, 28), new Point(num4, 45));
PlaceEditor(absoluteEditor, num4);
// This runs after both editors are placed because it compares their final positions.
ArrangeEditors();
}
ImageHelper.SetPictureBoxImage(barPictureBox, bitmap);
}

private void Editor_ValidationError(object b, ValidationErrorEventArgs c)
{
UltraNumericEditor obj = (UltraNumericEditor)b;
obj.Value = obj.Value;
}

private void Editor_ValueChanged(object b, EventArgs c)
{
PaintBalken();
}

/// <summary>
/// One tick stands for 10 units, so a value of From + 35 maps to 4 + round(3.5 * tickSpacing) pixels from
/// the left edge.
/// </summary>
private int ValueToPosition(object b)
{
double num = (Convert.ToDouble(b) - From) / 10.0;
// Values more than 80 above From stay on the last tick.
return 4 + Convert.ToInt32(tickSpacing * Math.Min(num, 8.0));
}

private bool Overlaps(Control b, Control c)
{
// This only tests whether b's right edge lies past c's left edge.
return b.Left + b.Width - c.Left > 0;
}

private void ArrangeEditors()
{
// This is the overlap in pixels: a lower editor at 30 with width 45 ends at 75, so an upper editor
// at 60 moves 15 to 75.
int num = relativeEditor.Left + relativeEditor.Width - absoluteEditor.Left;
if (num > 0)
{
absoluteEditor.Left = absoluteEditor.Left + num;
}
int num2 = relativeEditor.Left;
if (num2 < 0)
{
num2 = Math.Abs(num2);
relativeEditor.Left = relativeEditor.Left + num2;
if (Overlaps(relativeEditor, absoluteEditor))
{
absoluteEditor.Left = absoluteEditor.Left + num2;
}
}
// This keeps the upper editor inside the left half, dragging the lower editor back too if they
// would overlap.
num = absoluteEditor.Left + absoluteEditor.Width - barPictureBox.Width / 2;
if (num > 0)
{
absoluteEditor.Left = absoluteEditor.Left - num;
if (Overlaps(relativeEditor, absoluteEditor))
{
relativeEditor.Left = relativeEditor.Left - num;
}
}
}

private void PlaceEditor(Control b, int c)
{
// With a 451-pixel control and a 45-wide editor, Left is clamped to the range 0 to 180.
b.Left = c - 20;
if (b.Left < 0)
{
b.Left = 0;
}
if (b.Left + b.Width > barPictureBox.Width / 2)
{
b.Left = barPictureBox.Width / 2 - b.Width;
}
}

private void UpdateLimits()
{
relativeEditor.MaxValue = absoluteEditor.Value;
absoluteEditor.MinValue = relativeEditor.Value;
}
}
}
