/*
 * Offers five severity levels, Debug through Fatal, each with an enabled check and two writes, one
 * of which also takes an exception. The implementing class is internal, so code outside its
 * assembly reaches a logger only through this interface.
 */
using System;

namespace BravoMex.Infrastructure.Logger
{
	/// <summary>
	/// A named logger of one logging repository.
	/// </summary>
	public interface IAlsavexLogger
	{
		bool IsDebugEnabled { get; }
		bool IsInfoEnabled { get; }
		bool IsWarnEnabled { get; }
		bool IsErrorEnabled { get; }
		bool IsFatalEnabled { get; }

		void Debug(string message);
		void Debug(string message, Exception exception);
		void Info(string message);
		void Info(string message, Exception exception);
		void Warn(string message);
		void Warn(string message, Exception exception);
		void Error(string message);
		void Error(string message, Exception exception);
		void Fatal(string message);
		void Fatal(string message, Exception exception);
	}
}
