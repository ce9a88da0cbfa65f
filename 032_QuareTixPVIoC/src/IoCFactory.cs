/*
 * Builds one static StructureMap container for the process from an IoCFactoryConfiguration and
 * hands out services from it through static calls. Initialize must run first: it stores the
 * configuration, then GetConteiner registers the database context, weather-data services,
 * convention-scanned assemblies, MediatR handlers and the mediator. Resolve then fetches services
 * from that container, and Release disposes it. Neither checks whether Initialize has run.
 */
using QuareTix.MeteoSyn;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Contracts.Model;
using MediatR;
using StructureMap;
using System;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;

namespace QuareTix.PV.IoC
{
    /// <summary>
    /// Реализует паттерн IoC.
    /// </summary>
    public class IoCFactory
    {
        /// <summary>
        /// Set only at the end of GetConteiner. It stays null until Initialize runs, so Release
        /// called before then throws NullReferenceException.
        /// </summary>
        private static Container _container;
        /// <summary>
        /// Read by GetConteiner and GetMeteoSynConfig, which is why Initialize stores it before
        /// building the container.
        /// </summary>
        private static IoCFactoryConfiguration _config;

        /// <summary>
        /// Инициализация.
        /// </summary>
        public static void Initialize(IoCFactoryConfiguration ioCFactoryConfiguration)
        {
            _config = ioCFactoryConfiguration;
            GetConteiner();
        }

        private static void GetConteiner()
        {
            // For example, the path C:\data\c.sdf gives "Data Source=C:\data\c.sdf", because the
            // suffix adds nothing.
            string connStringSuffix = string.Empty;
            string connString = "Data Source=" + _config.ConsumptionSdfFilePath + connStringSuffix;
            // This single connection object is captured by the context factory below, so every
            // context it builds shares it.
            var connection = new SqlCeConnection($@"{connString}");

            var registry = new Registry();

            // Singleton: the lambda runs at most once, so all resolutions get the same context.
            registry.For<ConsumptionDbContext>().Use(() => new ConsumptionDbContext(connection)).Singleton();

            // Runs before any weather registration. It throws when the data directory is absent,
            // so Initialize then fails and no container is built.
            var meteoSynConfig = GetMeteoSynConfig();
            registry.For<IMeteoSynApi>().Use(() => new MeteoSynApi(meteoSynConfig)).Singleton();
            // Unlike the singleton API, these two carry no lifecycle here, but every instance
            // shares the same config object.
            registry.For<MeteoSynShell>().Use(() => new MeteoSynShell(meteoSynConfig));
            registry.For<MeteoSynMinutes>().Use(() => new MeteoSynMinutes(meteoSynConfig));

            // WithDefaultConventions maps an interface IName to the concrete class Name found in
            // the scanned assembly.
            registry.Scan(x =>
            {
                x.Assembly("BravoMex.PV.Main");
                x.WithDefaultConventions();
            });

            registry.Scan(x =>
            {
                x.Assembly("BravoMex.PV.Main");
                x.WithDefaultConventions();
            });

            registry.Scan(x =>
            {
                // ExeName is passed as an assembly name, so it must name an assembly that can be
                // loaded.
                x.Assembly(_config.ExeName);
                x.WithDefaultConventions();
            });

            registry.Scan(x =>
            {
                x.Assembly("BravoMex.PV.Main");
                x.WithDefaultConventions();
            });

            registry.Scan(scanner =>
            {
                scanner.ConnectImplementationsToTypesClosing(typeof(IRequestHandler<>));
                scanner.ConnectImplementationsToTypesClosing(typeof(IRequestHandler<,>));
                scanner.ConnectImplementationsToTypesClosing(typeof(INotificationHandler<>));
            });

            registry.For<ProjectLoadNotificationHandler>().Use<ProjectLoadNotificationHandler>();
            registry.For<WarningNotificationHandler>().Use<WarningNotificationHandler>();
            // Mediator finds its handlers through this factory, which delegates to the container
            // for one handler or for all of them (asked as IEnumerable<handler>).
            registry.For<ServiceFactory>().Use<ServiceFactory>(ctx => ctx.GetInstance);

            // Mediator takes the ServiceFactory registered above, which is how published
            // notifications reach the handlers.
            registry.For<MediatR.IMediator>().Use<Mediator>();
            // Built last, so all the registrations above are in place before the first resolve.
            _container = new Container(registry);
        }

        private static MeteoSynConfig GetMeteoSynConfig()
        {
            var meteoSynConfig = new MeteoSynConfig
            {
                DataDir = _config.MeteoSynDirPath
            };
            // Always on, whatever the configuration says.
            meteoSynConfig.Interpolation = true;

            // Only checks that the directory exists. It does not check for the data files inside
            // it.
            if (!Directory.Exists(meteoSynConfig.DataDir))
            {
                throw new FileNotFoundException("Файлов погодных данных нет! Производство его значений за проекте может быть неверным!");
            }
            return meteoSynConfig;
        }

        /// <summary>
        /// Освобождает ресурсы.
        /// </summary>
        public static void Release()
        {
            // The field keeps the disposed container, so calling Initialize again builds a fresh
            // one.
            _container.Dispose();
        }

        [DebuggerStepThrough]
        public static T Resolve<T>()
        {
            // Any failure, including an unregistered type or an uninitialized container, is
            // rethrown as a general Exception that keeps the original as its inner exception.
            try
            {
                return _container.GetInstance<T>();
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка при регистрации сервиса уведомления (или) медиатора", ex);
            }
        }
    }
}
