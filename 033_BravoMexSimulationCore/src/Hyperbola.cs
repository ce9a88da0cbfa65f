namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Diese Klasse berechnet zu drei Stützstellen einen hyperbolischen Verlauf. Gedacht ist sie für 
    /// die Berechnung von Leistung in Abhängigkeit der Einstrahlung. y = (a + x * a3)/b;
    /// </summary>
    public class Hyperbola
    {
        /// <summary>
        /// Speichert für die drei Stützstellen die x-Koordinaten
        /// </summary>
        public double[] xWerte;

        /// <summary>
        /// Speichert für die drei Stützstellen die y-Koordinaten
        /// </summary>
        public double[] yWerte;

        /// <summary>
        /// Konstruiert ein Objekt
        /// </summary>
        /// <param name="XWerteIn">x-Stützstellen (0: xlvl, 1: xPmpLvl, 2: xMax)</param>
        /// <param name="YWerteIn">y-Stützstellen (0: Leistung bei Leistungsnennbedingungen, 1: 0.98 * LNB * pmpLvl/lvl, 2: 0.98 * Leistung * xMax/xlvl)</param>
        public Hyperbola(double[] XWerteIn, double[] YWerteIn)
        {
            // The arrays are stored by reference, so changes made by the caller later also change
            // the curve; both need at least three entries.
            xWerte = XWerteIn;
            yWerte = YWerteIn;
        }

        /// <summary>
        /// Funktion um Y für einen bestimmten Wert x zu berechnen
        /// </summary>
        /// <param name="xValue">Gesuchter x-Wert</param>
        /// <returns>Berechneter y-Wert für xValue</returns>
        public double GetY(double xValue)
        {
            double[] x = xWerte;
            double[] y = yWerte;

            // The curve passes through all three support points; the result is infinite or NaN
            // where the denominator is zero, for example with equal x values.
            return (y[0] * ((y[2] - y[1]) * (x[2] - x[0]) * (xValue - x[1]) + y[1] * (x[2] - x[1]) * (xValue - x[0])) + y[2] * y[1] * (x[1] - x[2]) * (xValue - x[0]))
                / ((x[2] - x[0]) * (y[2] - y[1]) * (xValue - x[1]) + (x[1] - x[2]) * (xValue - x[0]) * (y[2] - y[0]));
        }
    }
}
