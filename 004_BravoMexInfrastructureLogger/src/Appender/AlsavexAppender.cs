/*
 * Wraps a log4net appender that each subclass constructor assigns, and exposes its layout pattern
 * and an on/off switch. Disabling saves the current threshold and sets Off; enabling restores the
 * saved threshold. AlsavexAppenders attaches these log4net appenders to the root logger of a named
 * repository and detaches them, skipping adds that are already present and removes that are not.
 */
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace BravoMex.Infrastructure.Logger.Appender
{
	public abstract class AlsavexAppender : IAlsavexAppender
	{
		protected internal AppenderSkeleton Log4NetAppender;
		private bool enabled = true;
		private Level originalLevel;

		public string PatternLayout
		{
			// The getter assumes the layout is a PatternLayout; the setter replaces the layout
			// object instead of editing the existing one.
			get => ((log4net.Layout.PatternLayout)Log4NetAppender.Layout).ConversionPattern;
			set => Log4NetAppender.Layout = new log4net.Layout.PatternLayout(value);
		}

		public bool Enabled
		{
			get => this.enabled;
			set
			{
				// Returning early on an unchanged value stops a second disable from saving Off as
				// the level to restore.
				if (value == this.enabled)
				{
					return;
				}

				if (value)
				{
					Log4NetAppender.Threshold = this.originalLevel;
					this.enabled = true;
				}
				else
				{
					this.originalLevel = Log4NetAppender.Threshold;
					Log4NetAppender.Threshold = Level.Off;
					this.enabled = false;
				}
			}
		}
	}

	internal static class AlsavexAppenders
	{
		internal static void Add(string repositoryName, AlsavexAppender alsavexAppender)
		{
			if (Contains(repositoryName, alsavexAppender))
			{
				return;
			}
			// The named repository must be a log4net Hierarchy, or this cast throws.
			var logger = (Hierarchy)LogManager.GetRepository(repositoryName);
			logger.Root.AddAppender(alsavexAppender.Log4NetAppender);
		}

		internal static void Remove(string repositoryName, AlsavexAppender alsavexAppender)
		{
			if (!Contains(repositoryName, alsavexAppender))
			{
				return;
			}
			var logger = (Hierarchy)LogManager.GetRepository(repositoryName);
			logger.Root.RemoveAppender(alsavexAppender.Log4NetAppender);
		}

		internal static void RemoveAll(string repositoryName)
		{
			var logger = (Hierarchy)LogManager.GetRepository(repositoryName);
			logger.Root.RemoveAllAppenders();
		}

		internal static bool Contains(string repositoryName, AlsavexAppender alsavexAppender)
		{
			return LogManager.GetRepository(repositoryName).GetAppenders().Contains(alsavexAppender.Log4NetAppender);
		}
	}
}
