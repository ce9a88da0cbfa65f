/*
 * Wraps a log4net console appender that starts with the short pattern; %-4timestamp prints elapsed
 * milliseconds padded to at least four characters, and the repository's level setter switches to
 * the verbose pattern, which adds %level, for any level other than Error.
 */
using log4net.Appender;
using log4net.Layout;

namespace BravoMex.Infrastructure.Logger.Appender
{
	public class AlsavexConsoleAppender : AlsavexAppender, IAlsavexConsoleAppender
	{
		internal const string DefaultPatternLayout = "%-4timestamp [%property{procId}|%thread|%logger] %message%newline";
		internal const string VerbosePatternLayout = "%-4timestamp [%level] [%property{procId}|%thread|%logger] %message%newline";

		internal ConsoleAppender ConsoleAppender => (ConsoleAppender) this.Log4NetAppender;

		public AlsavexConsoleAppender()
		{
			this.Log4NetAppender = new ConsoleAppender
			{
				Name = "AlsavexConsoleAppender",
				Layout = new PatternLayout(DefaultPatternLayout)
			};
		}
	}
}
