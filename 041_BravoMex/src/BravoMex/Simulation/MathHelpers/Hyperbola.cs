/*
 * Evaluates the rational curve y = (a*x + b)/(c*x + d) through the first three points of xWerte
 * and yWerte, and ignores any further entries.
 */
namespace BravoMex.Simulation.MathHelpers
{
    public class Hyperbola
    {
        public double[] xWerte;
        public double[] yWerte;

        public Hyperbola(double[] XWerteIn, double[] YWerteIn)
        {
            xWerte = XWerteIn;
            yWerte = YWerteIn;
        }

        public double GetY(double xValue)
        {
            double[] xValues = xWerte;
            double[] yValues = yWerte;


            // Numerator and denominator are both linear in xValue. At xValue = xValues[0] the
            // second terms vanish and the rest cancels to yValues[0], and similar cancellation
            // gives yValues[1] and yValues[2] at the other two nodes. Where the denominator is
            // zero the result is infinite or NaN.
            return (yValues[0] *
                        (
                            (yValues[2] - yValues[1]) *
                            (xValues[2] - xValues[0]) *
                            (xValue - xValues[1]) + yValues[1] *
                            (xValues[2] - xValues[1]) *
                            (xValue - xValues[0])
                        )
                        +
                        yValues[2] *
                            yValues[1] *
                            (xValues[1] - xValues[2]) *
                            (xValue - xValues[0])
                    )

                    /

                    (
                        (xValues[2] - xValues[0]
                        ) *
                        (yValues[2] - yValues[1]
                        ) *
                        (xValue - xValues[1]
                        )
                        +
                        (
                            xValues[1] - xValues[2]
                        ) *
                        (xValue - xValues[0]) *
                        (yValues[2] - yValues[0])
                    );
        }
    }
}
