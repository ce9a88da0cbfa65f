/*
 * Picture box with optional rounded corners, a drawn border, a fallback image and a menu item that
 * copies the image to the clipboard. DefaultImage stands in whenever no image is set. The Image
 * setter disposes the image it replaces, while ImageWithoutDisposal swaps images without
 * disposing. SetBorderRadius clips the control to a rounded Region at construction, on each resize
 * and through SetRegion, and the Paint handler draws the outline along the same edges.
 */
using QuareTix.Common.Logger;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace QuareTix.Common.Forms
{
	public class AlsavexPictureBox : PictureBox
	{
		public AlsavexPictureBox()
		{
			this.BorderColor = Color.DarkGray;
			this.BorderRadius = 10;
			this.InitializeComponent();
			this.SetBorderRadius(this.BorderRadius);
		}

		public Image Image
		{
			get
			{
				// Reading Image while no image is shown assigns DefaultImage to the base control
				// as a side effect, so the fallback becomes the displayed image.
				bool flag = base.Image == null;
				Image result;
				if (flag)
				{
					base.Image = this.DefaultImage;
					result = this.DefaultImage;
				}
				else
				{
					result = base.Image;
				}
				return result;
			}
			set
			{
				Image image = base.Image;
				base.Image = ((value != null) ? value : this.DefaultImage);
				// The replaced image is disposed unless it is being set again or is the shared
				// DefaultImage, so this setter takes ownership of the images passed to it. A
				// caller that still needs the old image must use ImageWithoutDisposal.
				if (image != null && image != value && image != this.DefaultImage)
				{
					image.Dispose();
				}
			}
		}

		public Image ImageWithoutDisposal
		{
			set
			{
				base.Image = ((value != null) ? value : this.DefaultImage);
			}
		}

		public Image DefaultImage
		{
			get
			{
				return this.defaultImage;
			}
			set
			{
				Image oldDefaultImage = this.defaultImage;
				this.defaultImage = value;
				// The previous default is kept alive while it is still the displayed image.
				if (oldDefaultImage != null && oldDefaultImage != this.defaultImage && oldDefaultImage != base.Image)
				{
					oldDefaultImage.Dispose();
				}
			}
		}

		private void PictureBox_Paint(object sender, PaintEventArgs e)
		{
			this.RenderCustomBorder(e.Graphics, this.BorderColor, this.BorderRadius);
		}

		private void RenderCustomBorder(Graphics g, Color cColor, int radius)
		{
			Pen pen = new Pen(new SolidBrush(cColor));
			int num = radius / 2;
			Rectangle rectangle = new Rectangle(0, 0, this.Width - 2, this.Height - 2);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Of the BorderStyles values only Standard draws anything here; every other value
			// leaves the box without an outline.
			if (this.BorderStyle == AlsavexPictureBox.BorderStyles.Standard)
			{
				g.DrawLine(pen, new Point(rectangle.X, rectangle.Y + num), new Point(rectangle.X, rectangle.Y + rectangle.Height - num));
				g.DrawLine(pen, new Point(rectangle.X + rectangle.Width, rectangle.Y + num), new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height - num));
				g.DrawLine(pen, new Point(rectangle.X + num, rectangle.Y + rectangle.Height), new Point(rectangle.X + rectangle.Width - num, rectangle.Y + rectangle.Height));
				g.DrawLine(pen, new Point(rectangle.X + num, rectangle.Y), new Point(rectangle.X + rectangle.Width - num, rectangle.Y));
				if (radius > 0)
				{
					g.DrawArc(pen, new Rectangle(rectangle.X, rectangle.Y, radius, radius), 180f, 90f);
					g.DrawArc(pen, new Rectangle(rectangle.X, rectangle.Y + rectangle.Height - radius, radius, radius), 180f, -90f);
					g.DrawArc(pen, new Rectangle(rectangle.X + rectangle.Width - radius, rectangle.Y + rectangle.Height - radius, radius, radius), 0f, 90f);
					g.DrawArc(pen, new Rectangle(rectangle.X + rectangle.Width - radius, rectangle.Y, radius, radius), 0f, -90f);
				}
			}
		}

		private void PictureBox_SizeChanged(object sender, EventArgs e)
		{
			this.SetBorderRadius(this.BorderRadius);
		}

		public void SetRegion()
		{
			this.SetBorderRadius(this.BorderRadius);
		}

		private void SetBorderRadius(int radius)
		{
			// A radius of 0 resets the region to the full rectangle, while a negative radius
			// leaves the current region unchanged.
			if (radius == 0)
			{
				this.Region = new Region(new Rectangle(0, 0, this.Width, this.Height));
			}
			// The rounded region is applied only when Image yields an image. In the constructor
			// neither an image nor a DefaultImage exists yet, so a positive radius takes effect
			// only on a later resize or SetRegion call.
			if (radius > 0 && this.Image != null)
			{
				Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
				GraphicsPath graphicsPath = new GraphicsPath();
				graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180f, 90f);
				graphicsPath.AddArc(rect.X + rect.Width - radius, rect.Y, radius, radius, 270f, 90f);
				graphicsPath.AddArc(rect.X + rect.Width - radius, rect.Y + rect.Height - radius, radius, radius, 0f, 90f);
				graphicsPath.AddArc(rect.X, rect.Y + rect.Height - radius, radius, radius, 90f, 90f);
				this.Region = new Region(graphicsPath);
			}
		}

		public void AddContextMenu(string text, Image icon)
		{
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			// Any existing ContextMenuStrip is replaced by a menu holding this single copy item.
			ToolStripMenuItem value = new ToolStripMenuItem(text, icon, new EventHandler(this.MenuItem_Zwischenablage));
			contextMenuStrip.Items.Add(value);
			this.ContextMenuStrip = contextMenuStrip;
		}

		private void MenuItem_Zwischenablage(object sender, EventArgs e)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				this.BackColor = Color.White;
				// The image is round-tripped through a BMP stream so the clipboard receives a new
				// Bitmap rather than the displayed Image object.
				this.Image.Save(memoryStream, ImageFormat.Bmp);
				Bitmap image = new Bitmap(memoryStream);
				try
				{
					Clipboard.SetImage(image);
				}
				catch (Exception ex)
				{
					AlsavexLoggingConfiguration.GetLogger<AlsavexPictureBox>().Error("Sie haben kein Zugriffsrecht darauf.", ex);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			base.SizeMode = PictureBoxSizeMode.Zoom;
			this.SizeChanged += this.PictureBox_SizeChanged;
			this.Paint += this.PictureBox_Paint;
			((ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
		}

		public Color BorderColor;

		public int BorderRadius;

		public AlsavexPictureBox.BorderStyles BorderStyle;

		private Image defaultImage;

		private IContainer components;

		public enum BorderStyles
		{
			Standard,
			None,
			ShadowFrame,
			Tab,
			BAR,
			Custom,
			FixedSingle,
			Rectangular
		}
	}
}
