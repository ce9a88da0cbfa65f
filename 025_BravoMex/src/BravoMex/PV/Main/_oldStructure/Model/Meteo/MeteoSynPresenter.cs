/*
 * Lets the user pick a climate file in a dialog shell resolved from the IoC container, looks up a
 * stored location by its id, and reads the display name from a weather file header.
 */
using QuareTix.MeteoSyn;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.IoC;
using System;
using System.Windows;
using System.Windows.Controls;
using BravoMex.Common;

namespace BravoMex.PV.Main._oldStructure.Model.Meteo
{
    public class MeteoSynPresenter
    {
        /// <summary>
        /// Открыть окно выбора клим файла  и возвратить имя обратно
        /// </summary>
        public bool ShowMeteoSyn(Location loc, out string newMeteoFile)
        {
            newMeteoFile = ShowClimateDlg(loc);
            // Success needs both a non-empty path and an existing file, so a cancelled or stale
            // selection returns false while newMeteoFile still holds whatever the dialog gave
            // back.
            return !string.IsNullOrEmpty(newMeteoFile) && System.IO.File.Exists(newMeteoFile); 
        }

        public string ShowClimateDlg(Location loc)
        {
            using (MeteoSynShell mss = IoCFactory.Resolve<MeteoSynShell>())
            {
                mss.ShowDialog();

                // Read inside the using block, before the shell is disposed.
                string filename = mss.selectedLocation.FileName;
                return filename;
            }
        }

        /// <summary>
        /// Ищим климат по id, который хранится в проекте
        /// </summary>
        public Location GetMeteoFileForID(Guid id)
        {
            IMeteoSynApi mm = IoCFactory.Resolve<IMeteoSynApi>();

            Location res = mm.GetLocation(id);

            if (res != null)
            {
                return res;
            }
            else
            {
                // An unknown id gives a fresh default Location rather than null.
                return new Location();
            }
        }


        public string GetMeteoName(string meteoFile)
        {
            WbvHeader hdr = WbvHeaderReader.GetHeader(meteoFile);
            return hdr.Name;
        }
    }
}
