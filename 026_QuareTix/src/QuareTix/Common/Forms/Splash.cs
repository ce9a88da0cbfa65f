/*
 * Wraps a SplashForm so startup code can configure, show, update and close a splash screen. The
 * constructor and Init collect the bitmap path, colour, text row, icon and text into one struct,
 * and Show builds the form from it; Init must run before Show for the text to appear. While the
 * splash is shown, a close that does not come through Close ends the process, because Close
 * detaches that handler first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common.Helper;

namespace QuareTix.Common.Forms
{
	public class Splash
	{
		#region Nested type: SplashInformation

		private struct SplashInformation
		{
			public string BmSplashPath;
			public Color FontColor;
			public int StartYCopyright;
			public Icon Icon;
			public string MFVNameVersionRelease;
			public string MFVCopyrightInfo;
		}

		#endregion

		private SplashForm? splashForm;
		/// <summary>
		/// Show sets this from the DPI reported for the splash window handle; it keeps its default
		/// of zero until then.
		/// </summary>
		public static float InitScalingFactor;
		private SplashInformation splashInformation;

		public Splash( string splashBitmapPath, Color fontColor, int splashStartY, Icon icon )
		{
			splashInformation.BmSplashPath = splashBitmapPath;
			splashInformation.FontColor = fontColor;
			splashInformation.StartYCopyright = splashStartY;
			splashInformation.Icon = icon;
		}

		public void Init( string nameVersionRelease, string copyrightInfo )
		{
			splashInformation.MFVNameVersionRelease = nameVersionRelease;
			splashInformation.MFVCopyrightInfo = copyrightInfo;
		}

		/// <summary>
		/// Zeigt den Splash an.
		/// </summary>
		public void Show()
		{
			splashForm = new SplashForm( splashInformation.BmSplashPath, splashInformation.FontColor,
				splashInformation.StartYCopyright, splashInformation.MFVCopyrightInfo,
				splashInformation.MFVNameVersionRelease );
			splashForm.Icon = splashInformation.Icon;
			splashForm.Closed += CloseAll;

			InitScalingFactor = ScalingDetection.GetDpiForHwnd( splashForm.Handle );

			AlsavexLoggingConfiguration.GetLogger<Splash>().Error( $"The dotnet ScalingFactor is {InitScalingFactor}." );
			splashForm.Show();
		}

		private void CloseAll( object? sender, EventArgs e )
		{
			Environment.Exit( 0 );
		}

		public void Close()
		{
			if( splashForm is not null )
			{
				// Detached before closing so that this deliberate close does not run the
				// Environment.Exit in CloseAll.
				splashForm.Closed -= CloseAll;
				splashForm.Close();
				splashForm.Dispose();
				splashForm = null;
			}
		}

		public void SetStartupStatus( string status )
		{
			splashForm?.SetStartupStatus( status );
		}

		public IWin32Window? Win32Handle => splashForm;
	}
}
