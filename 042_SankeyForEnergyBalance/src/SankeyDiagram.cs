/*
 * Builds a Sankey diagram on a fixed-size white canvas and returns it as a bitmap. The constructor
 * creates the style manager and the assist object and hands the assist the laid-out canvas.
 * SankeyBitmap passes the three table lists to the assist, stores the generator area, then asks
 * the assist to draw and return the image. The two style helpers build TextBlock styles that share
 * the control's FontFamily.
 */
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using Visibility = System.Windows.Visibility;

namespace SankeyForEnergyBalance
{
    public class SankeyDiagram : Control
    {
        static SankeyDiagram()
        {
            // Points the default style key at this type, so WPF looks up a theme style for
            // SankeyDiagram instead of Control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SankeyDiagram), new FrameworkPropertyMetadata(typeof(SankeyDiagram)));
        }
        public double Flaeche;
        private Canvas diagramCanvas;
        public SankeyStyleManager styleManager;
        public SankeyDiagramAssist assist;
        /// <summary>
        /// Fixed pixel size; ClipToBounds cuts off anything drawn outside it.
        /// </summary>
        public readonly Canvas _canvas = new Canvas
        {
            Background = Brushes.White,
            Width = 2480,
            Height = 3508,
            UseLayoutRounding = true,
            SnapsToDevicePixels = true,
            ClipToBounds = true,
            VerticalAlignment = VerticalAlignment.Center
        };
        public int MinimumNodeHeight = 65;
        public int MaximumNodeHeight = 1000;
        public FontFamily FontFamily = new FontFamily("Tahoma");
        public SankeyDiagram()
        {
            styleManager = new SankeyStyleManager(this);
            // The assist takes the style manager, so styleManager must be created first. The
            // assist must exist before CreateCanvas, which sets its DiagramCanvas.
            assist = new SankeyDiagramAssist(this, styleManager);
            CreateCanvas();
        }
        public RenderTargetBitmap SankeyBitmap(List<List<string[]>> meteoTables, List<List<string[]>> pvTables, List<List<string[]>> wrTables,double Generatorflaeche)
        {
            assist.UpdateDiagram(meteoTables, pvTables, wrTables);
            // Flaeche is stored after UpdateDiagram but before CreateDiagram.
            Flaeche= Generatorflaeche;
            return assist.CreateDiagram();
        }
        public void CreateCanvas()
        {
            // Trigger the measure and arrange for the canvas
            _canvas.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            // Measuring with unlimited space, then arranging at the canvas's own Width and Height,
            // gives it a layout size without a parent.
            _canvas.Arrange(new Rect(0, 0, _canvas.Width, _canvas.Height));
            diagramCanvas = _canvas;
            assist.DiagramCanvas = diagramCanvas;
        }
        public Style GetStyleBlackBold(double FontSize)
        {
            Style popupStyle = new Style(typeof(TextBlock));
            popupStyle.Setters.Add(new Setter(TextBlock.FontFamilyProperty, FontFamily));
            popupStyle.Setters.Add(new Setter(TextBlock.FontSizeProperty, FontSize));
            // Only the bold style adds a 5-unit margin.
            popupStyle.Setters.Add(new Setter(TextBlock.MarginProperty, new Thickness(5)));
            popupStyle.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Black));
            popupStyle.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Bold));
            return popupStyle;
        }
        public Style GetStyleBlackNormal(double FontSize)
        {
            // Each call builds a new Style, so the font size is fixed per instance.
            Style popupStyle = new Style(typeof(TextBlock));
            popupStyle.Setters.Add(new Setter(TextBlock.FontFamilyProperty, FontFamily));
            popupStyle.Setters.Add(new Setter(TextBlock.FontSizeProperty, FontSize));
            popupStyle.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Black));
            popupStyle.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Normal));
            return popupStyle;
        }
    }
}
