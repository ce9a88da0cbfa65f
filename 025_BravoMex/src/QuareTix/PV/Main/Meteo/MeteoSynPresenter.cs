/*
 * Lets the user pick a weather data file in a modal dialog resolved from the IoC container, and
 * looks up weather file paths and names. ShowMeteoSyn passes feature flags from ProgramManagement
 * to ShowClimateDlg and reports success only when the returned path exists on disk.
 * GetMeteoFileForID maps a location ID to its file path through IMeteoSynApi, and GetMeteoName
 * reads the display name from a file's header.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.MeteoSyn;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.IoC;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.Common;
using BravoMex.Common;

namespace QuareTix.PV.Main.Meteo
{
    public class MeteoSynPresenter
    {
        #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShowMeteoSyn(Location loc, out string newMeteoFile)
        {
            newMeteoFile = ShowClimateDlg(loc, ProgramManagement.Features.FullMeteoSyn, ProgramManagement.Features.GenerateMeteo);
            // Both checks are needed: an empty path means nothing was chosen, and File.Exists
            // rejects a path with no file behind it.
            return (!string.IsNullOrEmpty(newMeteoFile) && File.Exists(newMeteoFile));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ShowClimateDlg(Location loc, bool fullMeteoSyn, bool generateMeteo)
        {
            using (MeteoSynShell meteoShell = QuareTix.PV.IoC.IoCFactory.Resolve<QuareTix.MeteoSyn.MeteoSynShell>())
            {
                meteoShell.ShowDialog();
                // Read after ShowDialog returns and before the using block disposes the shell.
                string wbvSelected = meteoShell.selectedLocation.FileName;
                return wbvSelected;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMeteoFileForID(Guid id)
        {
            IMeteoSynApi meteoSyn = IoCFactory.Resolve<IMeteoSynApi>();
            Location loc = meteoSyn.GetLocation(id);
            // An unknown ID gives an empty string instead of null.
            return loc != null ? loc.FileName : string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMeteoName(string meteoFile)
        {
            var header = WbvHeaderReader.GetHeader(meteoFile);
            return header.Name;
        }
        #endregion
    }
}
