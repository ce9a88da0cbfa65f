using System;
using BravoMex.Simulation.MathHelpers;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Evaluates dy/dx = f(x) either from polynomial coefficients or from a delegate; the
    /// polynomial takes precedence when both could apply, and with neither set diff returns 0.
    /// </summary>
    public class DiffEquation
    {
        /// <summary>
        /// Speichert die einzelnen Polynomkoeffizienten (an^n + ... + b + ...+ c + ... + m0)
        /// </summary>
        private readonly double[] DiffPolynom;
        private readonly DiffFunction DiffFunc;

        /// <summary>
        /// Berechnet die Differentialfunktion an der Stelle x
        /// </summary>
        /// <param name="x">Stelle x</param>
        /// <returns>Funktionswert der Differentialgleichung an der Stelle x</returns>
        public double diff(double x)
        {
            double wertDiff = 0.0;
            if (DiffPolynom != null)
            {
                for (int i = 0; i < DiffPolynom.Length; i++)
                {
                    // Coefficient index equals the power of x, so DiffPolynom[0] is the constant
                    // term; {1, 2} gives 1 + 2x, which is 5 at x = 2.
                    wertDiff += DiffPolynom[i] * Math.Pow(x, i);
                }
            }
            else if (DiffFunc != null)
            {
                wertDiff = DiffFunc(x);
            }
            return wertDiff;
        }

        public DiffEquation(double[] pol)
        {
            DiffPolynom = pol;
        }

        public DiffEquation(DiffFunction function)
        {
            DiffFunc = function;
        }

        /// <summary>
        /// Bestimmung der StepSize nach dem Runge-Kutta-Verfahren
        /// aus Gerald, Whealy: Applied Numeric Analysis, Addison Wesley, 1999, Seite 271 f
        /// Diese Funktion liefert die maximal möglich StepSize (d.h. es muss entweder h oder h/2 verwendet werden) 
        /// abhängig vom Überlagerungsfaktor
        /// </summary>
        public double StepSize_RungeKutta(double x, double h)
        {
            // The slope at x is compared with the slope one Euler step ahead; a sign change means
            // the step overshoots, so h is halved.
            double k0;
            double k1;
            double h_soll = 1.0;

            k0 = diff(x);
            do
            {
                k1 = diff(x + k0 * h);
                // A negative or zero product halves h.
                if (k0 * k1 <= 0.0)
                    h = h / 2.0;
            }
            while ((k0 * k1 <= 0.0) && (h > h_soll));

            // Leaving the loop with opposite or zero slopes means even h <= 1 did not keep the
            // sign, which is reported as an exception.
            if (k0 * k1 <= 0.0)
                throw new Exception("keine Konvergenz möglich");

            return h;
        }
        /// <summary>
        /// Berechnung der Funktion mit Schrittweitensteuerung nach RUNGE-KUTTA (IST-SOLL-Vergleich)
        /// aus Gerald, Whealy: Applied Numeric Analysis, Addison Wesley, 1999, Seite 273 f
        /// 
        /// 
        /// Diese Funktion liefert die solle-stepsize für die nächste Runde (h_soll) und den y_Wert für den nächsten x-Wert )
        /// der Funktion abhängig von der Überlagerungsfaktor (e_soll) für einen vorgegebenen Schritt(h_ist) von x.
        /// </summary>
        /// <returns>Funktion: Two-step Iteration Startbdingung false</returns>
        public bool RungeKutta(double x, double h_ist, out double h_soll, double e_soll, out double y)
        {
            // Step doubling: one full step is compared with two half steps, and the difference
            // serves as the error estimate.
            double y_ist, y_ist1, y_ist11;
            double e_ist;

            y_ist = inc_rk(x, h_ist);
            y_ist1 = inc_rk(x, h_ist / 2.0);
            // The second half step starts from the value of the first, so the input x is treated
            // as the state y of an autonomous equation.
            y_ist11 = inc_rk(y_ist1, (h_ist / 2.0));

            e_ist = y_ist11 - y_ist;
            // The exponent 0.25 suits a fourth-order method; for example e_soll/e_ist = 16 gives
            // h_soll = 0.95 * 2 * h_ist = 1.9 * h_ist.
            if (e_ist != 0.0)
                h_soll = 0.95 * h_ist * Math.Pow(Math.Abs(e_soll / e_ist), 0.25);
            else
                h_soll = 5.0 * h_ist;
            // The more accurate two-half-step result is returned even when the step is rejected;
            // callers must check the bool before accepting y.
            y = y_ist11;
            if (Math.Abs(e_ist) > Math.Abs(e_soll))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Classic fourth-order Runge-Kutta increment with weights 1, 2, 2, 1 divided by 6.
        /// </summary>
        private double inc_rk(double x, double h)
        {
            double k0 = diff(x);
            double k1 = diff(x + k0 * h / 2.0);
            double k2 = diff(x + k1 * h / 2.0);
            double k3 = diff(x + k2 * h);
            double k = (k0 + 2.0 * k1 + 2.0 * k2 + k3) / 6.0;
            return x + k * h;
        }
        /// <summary>
        /// Bestimmung der StepSize nach dem Euler-Cauchy-Verfahren
        /// aus Gerald, Whealy: Applied Numeric Analysis, Addison Wesley, 1999, Seite 269 f
        /// </summary>
        public double StepSize_EulerExplizit(double x, double h)
        {
            // Needs a polynomial with at least two coefficients; the value -2/a1 is only positive
            // when the linear coefficient is negative.
            return -2.0 / DiffPolynom[1];
        }
        /// <summary>
        /// Berechnung der Funktion mit Schrittweitensteuerung nach EULER (IST-SOLL-Vergleich)
        /// Diese Funktion liefert die solle-stepsize für die nächste Runde (h_soll) und den y(Wert für den nächsten x-Wert der Funktion
        /// abhängig von der Überlagerungsfaktor (e_soll) für einen vorgegebenen Schritt(h_ist) von x.
        /// aus Gerald, Whealy: Applied Numeric Analysis, Addison Wesley, 1999, Seite 269 f (Solle Stepsize)
        /// Formel 6.1.1
        /// </summary>
        /// <returns>Funktion: Two-step Iteration Startbdingung false</returns>
        public bool EulerExplizit(double x, double h_ist, out double h_soll, double e_soll, out double y)
        {
            double y_ist, y_ist1, y_ist11;
            double e_ist;

            y_ist = inc_euler_cauchy(x, h_ist);
            y_ist1 = inc_euler_cauchy(x, h_ist / 2.0);
            y_ist11 = inc_euler_cauchy(y_ist1, h_ist / 2.0);

            e_ist = y_ist11 - y_ist;
            // The linear ratio matches a first-order method; when the error is exactly zero the
            // step size is kept unchanged.
            if (e_ist != 0.0)
                h_soll = 0.9 * h_ist / 2.0 * Math.Abs(e_soll / e_ist);
            else
                h_soll = h_ist;
            // Unlike RungeKutta, this returns the single full-step value, not the two-half-step
            // result.
            y = y_ist;
            if (Math.Abs(e_ist) > Math.Abs(e_soll))
                return false;
            else
                return true;
        }

        private double inc_euler_cauchy(double x, double h)
        {
            return x + h * diff(x);
        }

        /// <summary>
        /// Bestimmung der StepSize nach dem Euler-Cauchy-Verfahren
        /// aus Gerald, Whealy: Applied Numeric Analysis, Addison Wesley, 1999, Seite 269 f
        /// </summary>
        public double StepSize_EulerImplizit(double x, double h)
        {
            return -2.0 / DiffPolynom[1];
        }

        /// <summary>
        /// Berechnung der Funktion mit Schrittweitensteuerung nach EULER (IST-SOLL-Vergleich)
        /// Diese Funktion liefert die solle-stepsize für die nächste Runde (h_soll) und den y-Wert für den nächsten x-Wert der Funktion
        /// abhängig von der Überlagerungsfaktor (e_soll) für einen vorgegebenen Schritt(h_ist) von x.
        /// aus Gerald, Whealy: Applied Numeric Analysis, Addison Wesley, 1999, Seite 267 f
        /// </summary>
        /// <returns>Funktion: Two-step Iteration Startbdingung false</returns>
        public bool EulerImplizit(double x, double h_ist, out double h_soll, double e_soll, out double y)
        {
            double y_ist, y_ist1, y_ist11;
            double e_ist;

            y_ist = inc_euler_implizit(x, h_ist);
            y_ist1 = inc_euler_implizit(x, h_ist / 2.0);
            y_ist11 = inc_euler_implizit(y_ist1, h_ist / 2.0);

            e_ist = y_ist11 - y_ist;
            // When the error is exactly zero the step size is kept unchanged.
            if (e_ist != 0.0)
                h_soll = 0.9 * h_ist / 2.0 * Math.Abs(e_soll / e_ist);
            else
                h_soll = h_ist;
            y = y_ist;
            if (Math.Abs(e_ist) > Math.Abs(e_soll))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Formel 6.1.3
        /// </summary>
        private double inc_euler_implizit(double x, double h)
        {
            // Solves y_new = y + h*(a0 + a1*y_new) in closed form, which is only valid for
            // polynomials of degree at most 1.
            if (DiffPolynom != null)
                return (x + h * DiffPolynom[0]) * 1.0 / (1.0 - h * DiffPolynom[1]);
            else if (DiffFunc != null)
                return 0.0;
            // A DiffEquation with neither a polynomial nor a delegate ends here.
            throw new Exception();
        }
    }
}
