/*
 * Turns an ErrorType into a localized display label by checking the value against each known type
 * in turn and returning the matching resource string.
 */
using System;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.ErrorHandling
{
	public static class ErroTypeEnumExtension
	{
		/// <summary>
		/// ein String (mit Übersetzung?) zur Anzeige des ErrorType wird zurückgegeben
		/// </summary>
		/// <param name="anType">ein ErrorType</param>
		/// <returns>angezeigter Typ</returns>
		public static string TypAusgabe(this ErrorType anType)
		{
			//welcher Type wird übergeben
			if (anType == ErrorType.General)
			{
				return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information;
			}

			if (anType == ErrorType.Hint)
			{
				return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Warnung;
			}

			if (anType == ErrorType.Inexistent)
			{
				return BravoMex.Infrastructure.Resources.Properties.Resources.RS_KeineSimulation;
			}

			if (anType == ErrorType.InValide)
			{
				return BravoMex.Infrastructure.Resources.Properties.Resources.RS_VerschaltungUngueltig;
			}

			if (anType == ErrorType.Error)
			{
				return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler;
			}

			if (anType == ErrorType.Information)
			{
				return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Keine_Anlage;
			}

			if (anType == ErrorType.Result)
			{
				return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ergebnisse;
			}

			// Any value not matched above gets the same label as General; note that
			// ErrorType.Information maps to RS_Keine_Anlage, not to RS_Information.
			return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information; //Fallback
		}
	}
}
