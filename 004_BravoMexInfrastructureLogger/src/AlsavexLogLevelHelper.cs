/*
 * Turns a level name into an AlsavexLogLevel with case-sensitive Enum.TryParse; any string that
 * TryParse rejects, including null, throws ArgumentException.
 */
using System;

namespace BravoMex.Infrastructure.Logger
{
	public static class AlsavexLogLevelHelper
	{
		public static AlsavexLogLevel ParseFromString(string logLevelString)
		{
			if (!Enum.TryParse(logLevelString, out AlsavexLogLevel result))
			{
				throw new ArgumentException($"Unknown logLevel string: {logLevelString}");
			}

			return result;
		}
	}
}
