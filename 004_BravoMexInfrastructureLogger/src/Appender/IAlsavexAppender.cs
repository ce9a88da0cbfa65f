/*
 * Declares the settings callers may change on an appender, with the file-specific settings on the
 * file variant.
 */
namespace BravoMex.Infrastructure.Logger.Appender
{
	public interface IAlsavexAppender
	{
		string PatternLayout { get; set; }
		bool Enabled { get; set; }
	}

	public interface IAlsavexFileAppender: IAlsavexAppender
	{
		string LogFilePath { get; set; }
		int BackupDepth { get; set; }
		long MaxFileSize { get; set; }
		string[] ReadAllLines();
	}
}
