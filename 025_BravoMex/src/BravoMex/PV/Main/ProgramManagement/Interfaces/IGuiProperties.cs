/*
 * Collects stored window layouts and UI switches. Get-only properties hold settings for the main
 * form, the product and tariff lists, one IViewSettings per DbEntryType and several single
 * dialogs. Writable flags control which messages and windows are shown.
 */
using System.Collections.Generic;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IGuiProperties
    {
        IMainFormProperties MainForm { get; }
        IDbListViewSettings DbProductListView { get; }
        IDbListViewSettings DbTariffListView { get; }
        /// <summary>
        /// Keyed by DbEntryType; reading a type without an entry through the indexer throws
        /// KeyNotFoundException, so TryGetValue is the way to test.
        /// </summary>
        Dictionary<DbEntryType, IViewSettings> DbEntryViews { get; }
        
        IViewSettings ConsumptionSelectionForm { get; }

        IViewSettings PvsolMapView { get; }

        IViewSettings ImportPanView { get; }

        IViewSettings ImportOndView { get; }

        IViewSettings HorizonMapView { get; }

        bool MainPagerWiderWasSetProgrammatically { get; set; }
        bool ShowPageChangeMessage { get; set; }
        bool ShowRegistrationInfo { get; set; }
        bool ShowSimulationAbortedMessage { get; set; }
        bool ShowUserIsOfflineWindow { get; set; }
        bool ShowUserIsOnlineWindow { get; set; }
        bool ShowWelcomeWindow { get; set; }
    }
}
