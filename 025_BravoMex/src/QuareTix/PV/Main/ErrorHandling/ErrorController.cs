/*
 * Keeps one shared list of current errors, refilled from the project model's on-grid and off-grid
 * checks and pushed to the error bar, and uses it to decide whether the user may leave a page or
 * press OK. Each collect call clears the list first, so queries see only the latest check.
 * HasError also sets sErrorMessage as a side effect, and the do-not-show-again dialog then
 * displays that text, so a query has to run before the dialog is shown. The host view and the
 * error bar are attached from outside through properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.GUI;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.ErrorHandling
{
	[ResourceStringUsageFinderIgnoreScan]
	public class ErrorController
	{
		private readonly OffGridUeberpruefung offGridCheck;
		private readonly OnGridUeberpruefung onGridCheck;
		private readonly List<Error> lErrors;
		private static ErrorController instance;
		private IErrorBar errorBarPanel;
		/// <summary>
		/// Text shown by the do-not-show-again dialog; HasError and ShowErrors set it, and the full
		/// collect clears it.
		/// </summary>
		private string sErrorMessage;
		private IHostView okHostView;

		public IErrorBar ErrorBar
		{
			get => errorBarPanel;
			set => errorBarPanel = value;
		}

		protected ErrorController()
		{
			offGridCheck = new OffGridUeberpruefung();
			onGridCheck = new OnGridUeberpruefung();
			lErrors = new List<Error>();
		}

		/// <summary>
		/// Created on first access; the protected constructor leaves this property as the only way
		/// in, apart from subclasses.
		/// </summary>
		public static ErrorController Instance => instance ?? (instance = new ErrorController());

		public bool IsPageChangeAllowed(bool newPageAfterSimulation, bool newPageAfter3D)
		{
			// Refreshes the error list first, so the decision rests on the current project state.
			CollectErrorsAndSend();

			// global: kein Seitenwechsel möglich, wenn 1. Fehler oder nach der Simulation 2. oder 3.
			var isPageChangeAllowed = newPageAfterSimulation ?
				HasErrorsWithRedX() || HasError(ErrorType.Result) || HasError(ErrorType.Information) : // Page State 2
				newPageAfter3D ?
					HasError(ErrorType.Error) || HasError(ErrorType.Information) :
					HasError(ErrorType.Error); // Page State 1


			// The flag is true when a blocking error exists: after simulation, red-X errors,
			// Result or Information block; after 3D, Error or Information block; otherwise only
			// Error blocks. Because || stops at the first hit, sErrorMessage names the first
			// blocking type found; for example, with both Error and Result present after
			// simulation, it quotes the first Error.
			if (isPageChangeAllowed)
			{
				// The dialog result is written back, so once the user ticks do-not-show-again the
				// setting stays false and later blocked changes only make the bar blink.
				BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage = ShowPageChangeMessageIfNotHideOnAgain(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowPageChangeMessage);
				ErrorBar.SetBlink();
			}

			// True means nothing blocks the page change.
			return !isPageChangeAllowed;
		}

		private void HasPageChangeAllowedErrorMessage(ErrorType errorType)
		{
			//global für Seitenwechsel über die Navigationsbuttons
			var sIntro = errorType == ErrorType.Inexistent ?
				BravoMex.Infrastructure.Resources.Properties.Resources.RS_SimulationNichtErlaubt :
				BravoMex.Infrastructure.Resources.Properties.Resources.RS_SeitenwechselNichtErlaubt;

			// Only called from HasError after Any found that type, so First always finds an entry;
			// the message puts the intro, the Fehler label and the first matching error text on
			// three lines.
			sErrorMessage = string.Format(
				"{0}\n{1}\n{2}",
				sIntro,
				BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler,
				lErrors.First(m => m.Typ == errorType).ErrorText);
		}

		private bool ShowPageChangeMessageIfNotHideOnAgain(bool showPageChangeMessage)
		{
			// Returns false without showing a dialog when the message is already suppressed;
			// otherwise it returns the negated do-not-show-again choice, which callers store back
			// into their setting.
			if (!showPageChangeMessage)
			{
				return false;
			}

			var mbdn = new MessageBoxDoNotShowAgain(
					BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.ProductName,
					sErrorMessage, true, "", "");

			mbdn.ShowDialog();
			var showPageChangeMessage1 = !mbdn.DoNotShowAgain;
			mbdn.Dispose();

			return showPageChangeMessage1;
		}

		private bool HasError(ErrorType aType)
		{
			var hasError = lErrors.Any(e => e.Typ == aType);
			if (hasError)
			{
				HasPageChangeAllowedErrorMessage(aType);
			}

			return hasError;
		}

		public bool HasErrorsWithBlink()
		{
			CollectErrorsAndSend();
			var hasRedX = HasErrorsWithRedX();

			// ErrorBar
			if (hasRedX)
			{
				ErrorBar.SetBlink();
			}
			// ErrorBar End

			return hasRedX;
		}

		public bool HasErrorsWithRedX()
		{
			// && binds tighter than ||, so InValide errors count only when the inverter model
			// forbids invalid configurations, while Error and Inexistent always count.
			var hasRedX =
				HasError(ErrorType.Error) ||
				HasError(ErrorType.Inexistent) ||
				HasError(ErrorType.InValide) && !ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen.AllowInvalidConfiguration;

			return hasRedX;
		}

		public void CollectErrorsAndSend()
		{
			// With a host view attached, only the 3D connection errors are loaded, and OK is
			// enabled only when no red-X error exists and at least one 3D connection is listed;
			// without a host view, the full on-grid and off-grid check runs instead.
			if (OkEnabled != null)
			{
				SendVerschaltungsErrors();
				OkEnabled.SetButtonOk(
					!HasErrorsWithRedX() && OnGridUeberpruefung.Tmp3dListOfVerschaltungen.Count != 0);
			}

			// Falls noch vor dem Wechsel der Seite das OK Enabled am
			// Hostview nicht gesetzt werden konnte.
			else
			{
				CollectErrorsAndSend(new List<Error>());
			}
		}

		/// <summary>
		/// Wraps a single error so it is listed ahead of the regular check results.
		/// </summary>
		public void CollectErrorsAndSend(Error obj)
		{
			CollectErrorsAndSend(new List<Error> { obj });
		}

		public void SendVerschaltungsErrors()
		{
			lErrors.Clear();
			lErrors.AddRange(onGridCheck.VerschaltungsFehlerAus3D(ProjectController.ProjectModel));
			if (ErrorBar != null)
			{
				ErrorBar.SetErrorMessages(lErrors);
			}
		}


		public IHostView OkEnabled
		{
			get => okHostView;
			set => okHostView = value;
		}

		private void CollectErrorsAndSend(IEnumerable<Error> list)
		{
			lErrors.Clear();
			sErrorMessage = string.Empty;

			// Errors passed in come first, followed by the on-grid results and then, for off-grid
			// systems only, the off-grid results.
			lErrors.AddRange(list);
			lErrors.AddRange(onGridCheck.CheckAll(ProjectController.ProjectModel));
			if (ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid)
			{
				lErrors.AddRange(offGridCheck.CheckAll());
			}

			if (ErrorBar != null) { ErrorBar.SetErrorMessages(lErrors); }
		}

		public void ShowErrors(List<SimulationNotification> meldungen, bool simulationAborted)
		{
			var errors = new List<Error>();
			// An aborted run starts the message with the abort note; each notification adds one
			// line and becomes an Error of its own type.
			if (simulationAborted)
			{
				sErrorMessage = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Simulation_Abgebrochen + "\n";
			}

			foreach (var meldung in meldungen)
			{
				errors.Add(new Error(meldung.Message, meldung.Type));
				sErrorMessage += meldung.Message + "\n";
			}

			// The dialog is shown before the list is refreshed, and CollectErrorsAndSend below
			// clears sErrorMessage afterwards, so this text is used only by this dialog.
			BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowSimulationAbortedMessage = ShowPageChangeMessageIfNotHideOnAgain(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GuiProperties.ShowSimulationAbortedMessage);
			CollectErrorsAndSend(errors);
			ErrorBar.SetBlink();
		}
	}
}
