/*
 * Draws and exports plans. PaintPlan returns a Bitmap, and four export calls write DXF, PNG, PDF
 * or SVG files for a given PlanType. The Mit flags, drawing style, pen width and bitmap size
 * properties shape the drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BravoMex.Infrastructure.Common.Enums;

namespace QuareTix.PV.Main.Plan
{
    public interface IPlanPresenter
    {
        #region Methoden
        /// <summary>
        /// Takes no arguments, so everything it draws comes from the presenter's settable state
        /// such as Type, PlanAusfuehrung and the Mit flags.
        /// </summary>
        Bitmap PaintPlan();

        void CalculateBitmapSize(float desiredMaxSize);

        void ExportToDxf(string dxfFileName, PlanType type);

        void ExportToPng(string fileName, PlanType type);

        void ExportToPdf(string pdfFileName, PlanType type);

        void ExportToSvg(string svgFileName, PlanType type);

        /// <summary>
        /// Takes the PlanType directly, unlike PaintPlan, which depends on the Type property.
        /// </summary>
        void GeneratePlan(PlanType typ);
        #endregion


        #region Eigenschaften
        bool MitZeichungsrahmen { get; set; }
        ConsumersDrawingOption ConsumersDrawingOption { get; set; }
        PlanZeichenStil PlanAusfuehrung { get; set; }  
        bool MitBemassungen { get; set; }
        bool MitVSchaltText { get; set; }
 
        bool MitSperrflaechen {get; set; }
        bool MitAktivenBauwerken { get; set; }
        bool MitUmgebung { get; set; }
        bool MitSchwarzWeissStrPl { get; set; }
        bool MitSchwarzWeissMassPl { get; set; }

        PlanType Type { get; set; }
        float PenWidth { get; set; }
        string CurrentPath { get; set; }
        float WidthBitmap { get; set; }
        float HeightBitmap { get; set; }


        /// <summary>
        /// The three plan dictionaries map string to string and are settable, so a caller can
        /// replace each one whole.
        /// </summary>
        Dictionary<string, string> Bemassungsplaene { get; set; }

        Dictionary<string, string> Strangplaene { get; set; }

        Dictionary<string, string> Uebersichtsplaene { get; set; }

        
        #endregion
    }
}
