/*
 * Renders the charts marked as part of a report to numbered PNG files in a given directory and
 * maps each chart id to a report image pointing at its file. CreateDiagramImages builds the path
 * and entry, and CreateChart draws and saves the bitmap, logging failures instead of throwing.
 * Dispose releases ReportData when it is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BravoMex.PV.Models;
using QuareTix.PV.Main.PvField;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Presentation;
using BravoMex.PV.Models.OldModels;
using QuareTix.Common.Logger;

namespace BravoMex.PV.GUI
{
    public partial class PresentationPresenter : IDisposable
    {
        private Dictionary<ChartId, ReportImage> CreateDiagramImages(List<ChartDTO> charts, string pDir, string name)
        {
            Dictionary<ChartId, ReportImage> retval = new Dictionary<ChartId, ReportImage>();

            // The counter only advances for included charts, so files run name_chart1, name_chart2
            // and so on without gaps.
            int i = 1;
            foreach (ChartDTO chart in charts.Where(c => c.IsPartOfReport))
            {
                ReportImage reportImage = new ReportImage(Path.Combine(pDir, $"{name}_chart{i}.png"), chart.Titel);
                
                CreateChart(chart, reportImage.FilePath);
                
                // Dictionary.Add throws if two included charts share an Id.
                retval.Add(chart.Id, reportImage);
                i++;
            }
            
            return retval;
        }

        private void CreateChart(ChartDTO c, string path)
        {
            if (c == null) return;

            try
            {
                Bitmap bmp = new ChartPV().CreateBitmapForExport(c, 3);
                bmp?.Save(path);
                bmp?.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Error($"Error in {nameof(CreateChart)}()", ex);
            }
        }

        #region Dispose Pattern --

        public void Dispose() =>
            ReportData?.Dispose();

        #endregion -- Dispose Pattern
    }
}
