using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QuareTix.Common.Forms
{
	/// <summary>
	/// Summary description for SplashForm.
	/// </summary>
	public class SplashForm : System.Windows.Forms.Form
	{
		private readonly int startYCopyright;
		private readonly Font font;
		private readonly SolidBrush fontbrush;
		private readonly Bitmap bmSplash;

		public SplashForm( string bitmapPath, Color fontColor, int startY, string copyrightInfo,
			string nameVersionRelease )
		{
			font = new Font( RuntimeSupport.CommonHiddenStrings.Get( -676997047 ^ -676996731 ), 9 );

			// Only a 32bpp ARGB image carries the per-pixel alpha that the blend in SetBitmap
			// uses, so any other format is rejected.
			bmSplash = new Bitmap( bitmapPath );
			if( bmSplash.PixelFormat != PixelFormat.Format32bppArgb )
				throw new ApplicationException( RuntimeSupport.CommonHiddenStrings.Get( -464377773 + 347136980 ^ -117227851 ) );

			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			Load += OnLoad;
			Closed += OnClosed;

			Width = bmSplash.Width;
			Height = bmSplash.Height;

			startYCopyright = startY;
			fontbrush = new SolidBrush( fontColor );

			WriteText( copyrightInfo, nameVersionRelease );
		}

		public void Show()
		{
			// The base Show creates and positions the window, so the Handle, Left and Top that
			// SetBitmap reads are only valid afterwards; DoEvents lets the splash paint before
			// startup work continues on this thread.
			base.Show();

			SetBitmap( bmSplash );
			BringToFront();
			Application.DoEvents();
		}

		private void OnLoad( object sender, EventArgs e )
		{
			Cursor.Current = Cursors.Arrow;
		}

		private void OnClosed( object sender, EventArgs e )
		{
			Bitmap? tmpBitmap = bmSplash;
			tmpBitmap?.Dispose();

			SolidBrush? tmpFontbrush = fontbrush;
			tmpFontbrush?.Dispose();

			Font? tmpFont = font;
			tmpFont?.Dispose();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cParams = base.CreateParams;

				// The form is drawn as a layered window (see SetBitmap).
				cParams.ExStyle |= NativeMethods.WS_EX_LAYERED; // extended windows style

				return cParams;
			}
		}

		public void SetStartupStatus( string status )
		{
			RefreshBitmap( status );
			Application.DoEvents();
		}

		private void WriteText( string copyrightInfo, string nameVersionRelease )
		{
			// Create graphics
			using Graphics bm_graph = Graphics.FromImage( bmSplash );

			string content = nameVersionRelease;

			// Meassure the bounds of the text
			SizeF neededSpace = bm_graph.MeasureString( content, font );

			// Don't write outside the bitmap!
			int x = bmSplash.Width - 33;
			// Text is right-aligned 33 pixels from the bitmap's right edge: with a 400-pixel-wide
			// bitmap and text 100 pixels wide, x is 367 and the text starts at about 267.
			int startX = ( x - neededSpace.Width ).ToInt();

			int startY = startYCopyright;

			if( copyrightInfo.IsEmpty() )
				startY = ( startYCopyright + neededSpace.Height ).ToInt();

			// Draw it
			bm_graph.DrawString( content, font, fontbrush, new Point( startX, startY ) );

			content = copyrightInfo;
			neededSpace = bm_graph.MeasureString( content, font );
			startX = ( x - neededSpace.Width ).ToInt();
			startY = ( startYCopyright + neededSpace.Height ).ToInt();

			bm_graph.DrawString( copyrightInfo, font, fontbrush, new Point( startX, startY ) );
		}

		private void RefreshBitmap( string statusInfo )
		{
			Rectangle cloneRect = new Rectangle( 0, 0, bmSplash.Width, bmSplash.Height );
			// Clone the background - create a new bitmap with the same properties
			// than our background picture has.
			using Bitmap bm_new = bmSplash.Clone( cloneRect, PixelFormat.Undefined );
			// Create a graphics out of it
			using Graphics bm_graph = Graphics.FromImage( bm_new );
			// Meassure the bounds of the text
			SizeF neededSpace = bm_graph.MeasureString( statusInfo, font );
			int y = ( startYCopyright + neededSpace.Height ).ToInt();

			// Draw it
			bm_graph.DrawString( statusInfo, font, fontbrush, new Point( 33, y ) );

			SetBitmap( bm_new );
		}

		private void SetBitmap( Bitmap bitmap )
		{
			IntPtr screenDc = NativeMethods.GetDC( IntPtr.Zero );
			IntPtr memDc = NativeMethods.CreateCompatibleDC( screenDc );
			IntPtr hBitmap = IntPtr.Zero;
			IntPtr oldBitmap = IntPtr.Zero;

			try
			{
				hBitmap = bitmap.GetHbitmap( Color.FromArgb( 0 ) ); // grab a GDI handle from this GDI+ bitmap
				oldBitmap = NativeMethods.SelectObject( memDc, hBitmap );

				NativeMethods.SIZE size = new NativeMethods.SIZE( Width, Height );
				NativeMethods.POINT pointSource = new NativeMethods.POINT( 0, 0 );
				NativeMethods.POINT topPos = new NativeMethods.POINT( Left, Top );
				NativeMethods.BLENDFUNCTION blend = default;
				blend.BlendOp = NativeMethods.AC_SRC_OVER;
				blend.BlendFlags = 0;
				// A constant alpha of 255 leaves opacity entirely to each pixel's own alpha, which
				// AC_SRC_ALPHA tells the blend to use.
				blend.SourceConstantAlpha = 255;
				blend.AlphaFormat = NativeMethods.AC_SRC_ALPHA;

				NativeMethods.UpdateLayeredWindow( Handle, screenDc, ref topPos, ref size, memDc, ref pointSource, 0, ref blend,
					NativeMethods.ULW_ALPHA );
			}
			finally
			{
				NativeMethods.ReleaseDC( IntPtr.Zero, screenDc );
				// The memory DC gets its original bitmap back before the GDI bitmap is deleted,
				// because a bitmap still selected into a DC is not freed. This step is skipped if
				// GetHbitmap threw.
				if( hBitmap != IntPtr.Zero )
				{
					NativeMethods.SelectObject( memDc, oldBitmap );
					NativeMethods.DeleteObject( hBitmap );
				}

				NativeMethods.DeleteDC( memDc );
			}
		}
	}
}
