using System;
using log4net.Core;

namespace BravoMex.Infrastructure.Logger
{
	public static class AlsavexLogLevelExtension
	{
		/// <summary>
		/// Maps each AlsavexLogLevel to the log4net level of the same name; an undefined enum value
		/// throws.
		/// </summary>
		public static Level ToLog4NetLevel(this AlsavexLogLevel alsavexLogLevel)
		{
			switch (alsavexLogLevel)
			{
				case AlsavexLogLevel.Debug:
					return Level.Debug;
				case AlsavexLogLevel.Info:
					return Level.Info;
				case AlsavexLogLevel.Warn:
					return Level.Warn;
				case AlsavexLogLevel.Error:
					return Level.Error;
				default:
					throw new ArgumentOutOfRangeException(nameof(alsavexLogLevel), alsavexLogLevel, null);
			}
		}
	}
}
