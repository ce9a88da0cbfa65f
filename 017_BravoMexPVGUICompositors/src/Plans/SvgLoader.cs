using System;
using Svg;
using BravoMex.PV.GUI.Compositors.Properties;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Ermöglicht den Zugriff auf alle SVG-Elemente.
    /// Einmaliges Einlesen der umfangreichen SVG-Elemente-Datei.
    /// </summary>
    sealed class SvgLoader
    {
        /// <summary>
        /// Set once by the constructor; every caller shares this parsed document.
        /// </summary>
        internal SvgDocument SvgDocument { get; private set; }
        static SvgLoader _instance = null;
        public static SvgLoader Instance
        {
            get
            {
                // Lazy creation without locking, so the first access must not race across threads.
                if (_instance == null)
                {
                    _instance = new SvgLoader();
                }
                return _instance;
            }
        }
        private SvgLoader()
        {
            ReadSvgFileAndManipulate();
        }
        private void ReadSvgFileAndManipulate()
        {

            // Datei aus Resource lesen, und in String ablegen
            string svgString = Properties.Resources.CircuitSymbols;

            // Die wichtigen beiden Zeilen aus der Datei entfernen.
            // Falls der Inhalt nicht ersetzt wird, wird Exception geworfen: "svgVersioncs.Version is not yet supported for external SVGs".
            svgString = svgString.Replace("<?xml version=\"1.0\" encoding=\"utf - 8\"?>", string.Empty);
            // Both processing instructions are stripped before parsing; parsing fails if they
            // remain in the resource text.
            svgString = svgString.Replace("<?svgVersion=\"1.2\"?>", string.Empty);
            // Style Element einfügen
            svgString = svgString.Replace("<style>", "<style>" + PlanSvgDocument.SvgFont + "\r\n");

            // String in ein SvgDocument konvertieren
            SvgDocument = SvgDocument.FromSvg<SvgDocument>(svgString);
        }
    }
}
