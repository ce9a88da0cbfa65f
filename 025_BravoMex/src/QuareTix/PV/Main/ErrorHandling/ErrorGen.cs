/*
 * Builds Error objects; simulation failures are typed Inexistent, which the controller treats as a
 * red-X error that blocks page changes.
 */
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.ErrorHandling
{
	/// <summary>
	/// Generiert Fehlerobjekte
	/// </summary>
	public static class ErrorGen
	{
		public static Error SimulationError(string text)
		{
			return new Error(text, ErrorType.Inexistent);
		}
	}
}
