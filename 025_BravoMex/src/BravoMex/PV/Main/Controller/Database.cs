using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger;
using System;
using System.Net;
using System.Net.NetworkInformation;
using BravoMex.Infrastructure.Common;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.PreStartUp;
using BravoMex.PV.Models;
using BravoMex.PV.DB.Core;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.Controller
{
    /// <summary>
    /// Static holder for the process-wide database controller, the availability checker and the
    /// current online or offline mode; everything here is null until Init or InitForTests runs.
    /// </summary>
    public class Database
    {
        #region Members

        /// <summary>
        /// Aktualni stav databaze.
        /// </summary>
        private static DatabaseMode _mode = DatabaseMode.Online;


        /// <summary>
        /// Ovladac stavu databaze.
        /// </summary>
        private static DatabaseStatusController _databaseStatusController;

        /// <summary>
        /// Ovladac databaze.
        /// </summary>
        private static DatabaseController _controller;
        #endregion


        internal static DatabaseStatusController DatabaseStatusController
        {
            get => _databaseStatusController;
            private set => _databaseStatusController = value;
        }


        public static void Init(IUIBackgroundWorkerProgressWindow backgroundWorkerWindow)
        {
            // Set before any controller makes web requests, so calls to the online database API
            // may negotiate TLS 1.1 or 1.2 and not only the framework default.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                                                   | SecurityProtocolType.Tls11
                                                   | SecurityProtocolType.Tls12;

            Controller = new DatabaseController(ProgramManagement.ProgramManagement.Lm.MaintenanceDate, ProgramManagement.ProgramManagement.AppInfo.DbApiUrl, 
                ProgramManagement.ProgramManagement.Paths.PvsolOfflineDbUserFilePath, backgroundWorkerWindow);


            // inicializace statusu databaze
            DatabaseStatusController = new DatabaseStatusController();
            // Both controllers receive the same maintenance date and API URL, keeping the
            // availability checks and data access pointed at one endpoint.
            DatabaseStatusController.Init(ProgramManagement.ProgramManagement.Lm.MaintenanceDate, ProgramManagement.ProgramManagement.AppInfo.DbApiUrl);


            // nastaveni rezimu databaze
            Mode = ProgramManagement.ProgramManagement.Ini.Db.DatabaseMode;
        }


        /// <summary>
        /// Inicialziuje databazi.
        /// </summary>
        /// <param name="maintenanceEndDate">Datum konce maintenance.</param>
        /// <param name="dbApiUrl">Url online databaze.</param>
        /// <param name="pvsolOfflineDbFilePath">Cesta k souboru s offline PV*SOL databazi.</param>
        public static void InitForTests(DateTime maintenanceEndDate, string dbApiUrl, string pvsolOfflineDbFilePath)
        {
            // Passes no progress window and never sets Mode, so tests start with Online and send
            // no mode-change message.
            Controller = new DatabaseController(maintenanceEndDate, dbApiUrl, pvsolOfflineDbFilePath, null);

            // inicializace statusu databaze
            DatabaseStatusController = new DatabaseStatusController();
            DatabaseStatusController.Init(maintenanceEndDate, dbApiUrl);
        }


        /// <summary>
        /// Deinicializuje databazi.
        /// </summary>
        public static void Deinit()
        {
            // ukonceni threadu pro kontroly dostupnosti databaze
            DatabaseStatusController.Deinit();
        }


        /// <summary>
        /// Aktualni stav databaze.
        /// </summary>
        public static DatabaseMode Mode
        {
            get => _mode;

            // Assigning the current value again is allowed and sends nothing; subscribers are
            // notified only on a real change, after _mode already holds the new value.
            set
            {
                // is actual database mode different
                bool differrentDbMode = _mode != value;
                _mode = value;

                // pokud doslo ke zmene, posli zpravu
                if (differrentDbMode)
                {
                    MessengerService.ApplicationMessenger.Send(new DbStatusModeHasChangedMessage<DatabaseMode>(_mode));
                }
            }
        }


        /// <summary>
        /// Objekt s aktualnim stavem databaze.
        /// </summary>
        public static IDatabaseStatus Status => DatabaseStatusController;


        /// <summary>
        /// Ovladac databaze.
        /// </summary>
        public static DatabaseController Controller
        {
            get => _controller;
            private set => _controller = value;
        }
    }
}
