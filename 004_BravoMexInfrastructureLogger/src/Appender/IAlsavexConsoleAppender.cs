namespace BravoMex.Infrastructure.Logger.Appender
{
	/// <summary>
	/// The console appender offers only the settings every appender has.
	/// </summary>
	public interface IAlsavexConsoleAppender : IAlsavexAppender
	{
	}
}
