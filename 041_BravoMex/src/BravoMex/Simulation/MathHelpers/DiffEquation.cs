/*
 * Integrates an autonomous first-order equation y' = f(y), where f is either a polynomial with
 * coefficients pol (constant term first) or a delegate, both evaluated through diff. Each public
 * stepper takes the current value x and a step h_ist and compares one full step with two half
 * steps. It reports through its bool whether that gap is within e_soll and suggests the next step
 * in h_soll. The StepSize_ methods give a starting step, and the Euler ones need pol with at least
 * two coefficients.
 */
using System;

namespace BravoMex.Simulation.MathHelpers
{
    public class DiffEquation
    {
        private double[] pol;
        private DiffFunction function;
        /// <summary>
        /// Sums pol[i]*x^i, so pol {1,-2} at x=3 gives 1-6=-5. With neither pol nor a delegate set,
        /// it returns 0.
        /// </summary>
        public double diff(double x)
        {
            double erg = 0;
            if (this.pol != null)
            {
                for (int i = 0; i < pol.Length; i++)
                {
                    erg += pol[i] * Math.Pow(x, i);
                }
            }
            else if (this.function != null)
            {
                erg = function(x);
            }
            return erg;
        }
        public DiffEquation(double[] pol)
        {
            this.pol = pol;
        }
        public DiffEquation(DiffFunction function)
        {
            this.function = function;
        }

        /// <summary>
        /// Halves h while diff changes sign or reaches zero between x and x + diff(x)*h, and stops
        /// once h is no longer above 1. If a sign change is still there, it throws. Example:
        /// starting at h=8 with a persistent sign change, h goes 4, 2, 1 and then throws.
        /// </summary>
        public double StepSize_RungeKutta(double x, double h) //Hilfsmethode zum RungeKuttaVerfahren
        {
            double werta, wertb;
            double eps = 1;
            werta = diff(x);
            do
            {
                wertb = diff(x + werta * h);
                if (werta * wertb <= 0)
                    h = h / 2;
            }
            while (werta * wertb <= 0 && h > eps);
            if (werta * wertb <= 0)
                throw new Exception("Functionswert zu Null Werden");
            return h;
        }

        /// <summary>
        /// Step doubling: the gap m3 between one RK4 step and two half steps estimates the local
        /// error. For this fourth-order method the step is scaled by 0.95*(e_soll/|m3|)^(1/4), and
        /// a zero gap makes it five times larger. y is the two-half-step value and is set even when
        /// false is returned.
        /// </summary>
        public bool RungeKutta(double x, double h_ist, out double h_soll, double e_soll, out double y)//Berechnung des RungeKuttaVerfahrens
        {
            double m1, m3;
            double y1, y2;       //Ausgangswerte
            y1 = RungeKuttaStep(x, h_ist);
            m1 = RungeKuttaStep(x, h_ist / 2);
            y2 = RungeKuttaStep(m1, h_ist / 2);
            m3 = y2 - y1;
            if (m3 != 0) //Schrittweite simultan anpassen
                h_soll = 0.95 * h_ist * Math.Pow(Math.Abs(e_soll / m3), (double)1 / 4);
            else
                h_soll = 5 * h_ist;
            y = y2;
            if (Math.Abs(m3) > Math.Abs(e_soll))
                return false;
            return true;
        }

        private double RungeKuttaStep(double x, double h)
        {
            double k1, k2, k3, k4, phi, y;
            // Classic fourth-order Runge-Kutta slopes. Since f depends only on the value, x here
            // is the current value and not time.
            k1 = diff(x); //Rechenschritt 1
            k2 = diff(x + k1 * h / 2); //Rechenschritt 2
            k3 = diff(x + k2 * h / 2); //Rechenschritt 3
            k4 = diff(x + k3 * h);  //Rechenschritt 4
            phi = (k1 + 2 * k2 + 2 * k3 + k4) / 6; //Steigung für N. Schritt
            y = x + phi * h;  //Fkt.wert für N. Schritt
            return y;
        }

        /// <summary>
        /// For linear f(y) = pol[0] + pol[1]*y with pol[1] negative, -2/pol[1] is the largest step
        /// at which explicit Euler stays stable. The arguments x and h are ignored.
        /// </summary>
        public double StepSize_EulerExplizit(double x, double h) //Hilfsmethode zum EulerExplizit Verfahren
        {
            return -2D / pol[1];
        }

        public bool EulerExplizit(double x, double h_ist, out double h_soll, double e_soll, out double y)//Berechnung des EulerExplizit Verfahren
        {
            double fEXPLIZIT_half;
            fEXPLIZIT_half = EulerExplicitStep(x, h_ist);
            double fHalfStep = EulerExplicitStep(x, h_ist / 2);
            double fOnlyOneCalcPerf = EulerExplicitStep(fHalfStep, h_ist / 2) - fEXPLIZIT_half;

            // The scale factor is linear in e_soll/error, matching a first-order method. Unlike
            // RungeKutta, y is the single full step, not the two half steps.
            if (fOnlyOneCalcPerf != 0)//adapt Schrittweite simultan
                h_soll = 0.9 * h_ist / 2 * Math.Abs(e_soll / fOnlyOneCalcPerf);
            else
                h_soll = h_ist;
            y = fEXPLIZIT_half;
            if (Math.Abs(fOnlyOneCalcPerf) > Math.Abs(e_soll))
                return false;
            return true;
        }

        private double EulerExplicitStep(double xValue, double hValue)
        {
            return xValue + hValue * diff(xValue);
        }

        /// <summary>
        /// Returns the same bound as StepSize_EulerExplizit and likewise ignores x and h.
        /// </summary>
        public double StepSize_EulerImplizit(double x, double h) //Hilfsmethode zum EulerImplizit Verfahren
        {
            return -2D / pol[1];
        }

        /// <summary>
        /// Euler - implizit - Ein Schritt
        /// </summary>
        /// <param name="x">Abszessenwert</param>
        /// <param name="h_ist">Schrittweite</param>
        /// <param name="h_soll">verbesserte Schrittweite</param>
        /// <param name="e_soll">zulässiger Fehler</param>
        /// <param name="y">Fkt.wert</param>
        /// <returns></returns>        
        public bool EulerImplizit(double x, double h_ist, out double h_soll, double e_soll, out double y)
        {
            double fImplicitHalfH = EulerImplicitStep(x, h_ist);

            double fHalfStep = EulerImplicitStep(x, h_ist / 2);
            double fOnlyOne = EulerImplicitStep(fHalfStep, h_ist / 2);

            double error = fOnlyOne - fImplicitHalfH;


            // When error is 0, the step width is kept.
            if (error != 0)
                h_soll = 0.9 * h_ist / 2 * Math.Abs(e_soll / error);//adapt stepwidth
            else
                h_soll = h_ist;

            // As in EulerExplizit, y is the full-step value.
            y = fImplicitHalfH;
            if (Math.Abs(error) > Math.Abs(e_soll)) return false; //Fehler nicht in Toleranzbereich

            return true;
        }
        private double EulerImplicitStep(double xValue, double hValue)
        {
            if (pol != null)
            {
                // Implicit Euler solved exactly for linear f: y_new = y + h*(pol[0] +
                // pol[1]*y_new) rearranges to this form. For example, pol {0,-1}, y=1 and h=0.5
                // give 1/1.5 ≈ 0.667.
                return (xValue + hValue * pol[0]) * (1 / (1 - hValue * pol[1]));
            }
            if (this.function != null)
            {
                return 0;
            }
            else throw new Exception("Eine der Funktionen scheint nicht definiert zu sein.");
        }
    }

}
