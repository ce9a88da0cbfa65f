/*
 * Maps the four log4net levels that have AlsavexLogLevel counterparts back to the enum; any other
 * level, such as Fatal or Trace, throws an ArgumentException without a message.
 */
using System;
using log4net.Core;

namespace BravoMex.Infrastructure.Logger
{
	public static class Log4NetLevelExtension
	{
		public static AlsavexLogLevel ToAlsavexLogLevel(this Level log4NetLevel)
		{
			if (log4NetLevel == Level.Debug)
			{
				return AlsavexLogLevel.Debug;
			}
			if (log4NetLevel == Level.Info)
			{
				return AlsavexLogLevel.Info;
			}
			if (log4NetLevel == Level.Warn)
			{
				return AlsavexLogLevel.Warn;
			}
			if (log4NetLevel == Level.Error)
			{
				return AlsavexLogLevel.Error;
			}

			throw new ArgumentException();
		}
	}
}
