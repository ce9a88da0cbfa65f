/*
 * Wraps a log4net logger repository and keeps a static registry of wrappers, seeded with log4net's
 * default repository and extended by name through CreateOrGet. Appenders live in an observable
 * collection whose change handler mirrors each add, remove or clear onto the log4net root logger.
 * Configure runs once per repository: it activates and gathers the log4net appenders, sets the
 * level, which also picks each appender's layout, and finally passes the appenders to
 * BasicConfigurator, which marks the repository configured.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using log4net;
using log4net.Config;
using log4net.Repository;
using BravoMex.Infrastructure.Logger.Appender;
using BravoMex.Infrastructure.Logger.MicrosoftLoggingAbstraction;

namespace BravoMex.Infrastructure.Logger
{
	internal class AlsavexLoggingRepository : IAlsavexLoggingRepository
	{
		/// <summary>
		/// Lookup compares Name with ordinal, case-sensitive equality, so "Audit" and "audit" are
		/// separate entries here.
		/// </summary>
		private static readonly List<AlsavexLoggingRepository> AllLogRepositories;

		public static AlsavexLoggingRepository DefaultRepository { get; }

		static AlsavexLoggingRepository()
		{
			AllLogRepositories = new List<AlsavexLoggingRepository>();
			DefaultRepository = new AlsavexLoggingRepository(LogManager.GetRepository());
			AllLogRepositories.Add(DefaultRepository);
		}

		private readonly ILoggerRepository log4NetRepository;
		private readonly ObservableCollection<AlsavexAppender> appenders;

		private IMicrosoftLoggingAbstraction microsoftLoggingAbstraction;

		private AlsavexLoggingRepository(ILoggerRepository log4NetRepository)
		{
			this.log4NetRepository = log4NetRepository;
			this.appenders = new ObservableCollection<AlsavexAppender>();
			this.appenders.CollectionChanged += Appenders_CollectionChanged;

			// DefaultLogger exists from construction, before Configure, and is named "Default"
			// within this repository.
			this.DefaultLogger = GetLogger("Default");
		}

		public static AlsavexLoggingRepository CreateOrGet(string repositoryName)
		{
			var repository = AllLogRepositories.FirstOrDefault(x => x.Name == repositoryName);
			if (repository == null)
			{
				repository = new AlsavexLoggingRepository(LogManager.CreateRepository(repositoryName));
				AllLogRepositories.Add(repository);
			}
			return repository;
		}

		public string Name => log4NetRepository.Name;

		public void Configure(AlsavexLogLevel logLevel, params AlsavexAppender[] alsavexAppenders)
		{
			if (IsConfigured)
			{
				throw new InvalidOperationException("Logging is already configured");
			}

			var log4NetAppenders = new List<log4net.Appender.IAppender>();
			foreach (var alsavexAppender in alsavexAppenders)
			{
				// An appender without a log4net appender is still tracked in the collection but is
				// never given to log4net.
				if (alsavexAppender.Log4NetAppender != null)
				{
					alsavexAppender.Log4NetAppender.ActivateOptions();
					log4NetAppenders.Add(alsavexAppender.Log4NetAppender);
				}

				// Adding raises Appenders_CollectionChanged, which attaches the appender to the
				// root logger unless log4net already lists it.
				appenders.Add(alsavexAppender);
			}

			// Runs after the loop because the setter only re-lays out appenders already in the
			// collection; setting it earlier would leave the default patterns in place.
			this.LogLevel = logLevel;

			BasicConfigurator.Configure(this.log4NetRepository, log4NetAppenders.ToArray());
		}

		public void ResetConfiguration()
		{
			// Clear raises a Reset event, which strips every appender from the log4net root logger
			// before log4net resets its own configuration.
			this.appenders.Clear();
			this.log4NetRepository.ResetConfiguration();
		}

		public bool IsConfigured => this.log4NetRepository.Configured;

		public ICollection<AlsavexAppender> Appenders => this.appenders;

		public IAlsavexLogger DefaultLogger { get; }

		public IAlsavexLogger GetLogger<T>() where T : class
		{
			// Uses the type's short name without its namespace, so same-named types in different
			// namespaces share one logger name; each call builds a new wrapper.
			return new AlsavexLogger(this.log4NetRepository.Name, typeof(T).Name);
		}

		public IAlsavexLogger GetLogger(string loggerName)
		{
			return new AlsavexLogger(this.Name, loggerName);
		}

		public AlsavexLogLevel LogLevel
		{
			// Throws ArgumentException if the log4net threshold is a level with no AlsavexLogLevel
			// equivalent, such as All or Off.
			get => this.log4NetRepository.Threshold.ToAlsavexLogLevel();
			set
			{
				// Example: Warn sets the threshold to log4net's Warn and gives both appender kinds
				// their verbose layout; only Error keeps the default layouts.
				this.log4NetRepository.Threshold = value.ToLog4NetLevel();
				foreach (var appender in appenders)
				{
					if (appender is AlsavexFileAppender)
					{
						appender.PatternLayout = value != AlsavexLogLevel.Error
							? AlsavexLogging.VerbosePatternLayout
							: AlsavexLogging.DefaultPatternLayout;
					}

					if (appender is AlsavexConsoleAppender)
					{
						appender.PatternLayout = value != AlsavexLogLevel.Error
							? AlsavexConsoleAppender.VerbosePatternLayout
							: AlsavexConsoleAppender.DefaultPatternLayout;
					}
				}
			}
		}

		/// <summary>
		/// Built on first access and reused for the life of the repository.
		/// </summary>
		public IMicrosoftLoggingAbstraction MicrosoftLoggingAbstraction => microsoftLoggingAbstraction ?? (microsoftLoggingAbstraction = new MicrosoftLoggingAbstraction.MicrosoftLoggingAbstraction(this));

		private void Appenders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Move changes nothing in log4net; Reset, raised by Clear, removes every root
			// appender, including any that were not added through this collection.
			var action = e.Action;
			switch (action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (var item in e.NewItems.Cast<AlsavexAppender>())
					{
						AlsavexAppenders.Add(this.log4NetRepository.Name, item);
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (var item in e.OldItems.Cast<AlsavexAppender>())
					{
						AlsavexAppenders.Remove(this.log4NetRepository.Name, item);
					}
					break;
				case NotifyCollectionChangedAction.Replace:
					foreach (var item in e.OldItems.Cast<AlsavexAppender>())
					{
						AlsavexAppenders.Remove(this.log4NetRepository.Name, item);
					}

					foreach (var item in e.NewItems.Cast<AlsavexAppender>())
					{
						AlsavexAppenders.Add(this.log4NetRepository.Name, item);
					}
					break;
				case NotifyCollectionChangedAction.Move:
					break;
				case NotifyCollectionChangedAction.Reset:
					AlsavexAppenders.RemoveAll(this.log4NetRepository.Name);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}
}
