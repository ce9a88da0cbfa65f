using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.Simulation.Core
{
	/// <summary>
	/// Step function over integer x where Y[j] holds from X[j] up to X[j+1]; the last value extends
	/// without end. jhi and IdxLow cache the last found interval to speed up increasing queries.
	/// </summary>
	public class PiecewiseConstantFunction
	{
		public int IdxLow;
		private string Identifier = "";
		private int Count = 0;
		private int[] X = null;
		private double[] Y = null, Y2 = null;
		private int jhi = 0;

		/// <summary>
		/// Create a new piecewise constant function object
		/// </summary>
		/// <param name="Identifier">Simple name to identify this function</param>
        /// <param name="Count">Number of points in the function (should always be greater than zero)</param>
		public PiecewiseConstantFunction(string Identifier, int Count)
		{
			// Count may grow by one later when a leading zero is inserted, so it is not the
			// caller's point count after setup.
			if (Count <= 0)
			{
				throw new Exception(Identifier + "The number of points in a function must be greater than zero.");
			}

            this.Count = Count;
            this.Identifier = Identifier;
		}

		/// <summary>
		/// Set the abscissa (x) coordinates of the function
		/// </summary>
		/// <param name="X">The array of x coordinates; if the first element is not "0", 0 will be added to the first</param>
		/// <remarks>
		/// The length of X must be the same as the number of elements given in the constructor.  The following must also
		/// be true:
		/// X[i+1] greater than X[i]  (i counts from 0 to n-1)
		/// where n is the number of points in the function
		/// </remarks>
		public void SetAbscissa(int[] X)
		{
			if (X.Length != Count)
            {
                throw new Exception(Identifier + "The number of coordinates does not match the number of points in the function.");
			}

			// Strict increase keeps every interval width positive, which the search and integrals
			// rely on.
			for (int i = 0; i < X.Length-1; i++)
			{
				if (X[i+1] <= X[i])
				{
                    throw new Exception(Identifier + "The x-values in X must be strictly increasing.");
				}
			}

			if (X[0] == 0)
			{
                this.X = new int[this.Count];
                X.CopyTo(this.X, 0);
			}
			else
			{
				// A point at 0 is prepended so that every x from 0 on falls in an interval.
				this.X = new int[this.Count + 1];
                this.X[0] = 0;
                X.CopyTo(this.X, 1);
			}
		}

		/// <summary>
		/// Set a set of ordinates (y) for a function
		/// </summary>
		/// <param name="Y">The array of y coordinates</param>
		/// <remarks>
		/// The following must be true:
		/// Y.length equals the number of coordinates given in the constructor
		/// </remarks>
		public void SetOrdinate(double[] Y)
		{
			if (Y.Length != Count)
			{
                throw new Exception(Identifier + "The number of ordinates does not match the number of points in the function.");
			}

			// SetAbscissa must run first; X.Length differs from Count only when a zero point was
			// prepended. Calling this twice after a prepend would compare against the grown Count.
			if (this.X.Length == Count)
			{
                this.Y = new double[this.Count];
                Y.CopyTo(this.Y, 0);
			}
			else
			{
                this.Count = this.Count + 1;
				this.Y = new double[this.Count];
                // The prepended interval before the first given x has value 0.
                this.Y[0] = 0;
                Y.CopyTo(this.Y, 1);
			}
		}

        /// <summary>
        /// Same as SetOrdinate but for two series sharing one abscissa, integrated together by
        /// GetIntegrals.
        /// </summary>
        public void SetOrdinates(double[] Y, double[] Y2)
        {
            if (Y.Length != Count)
            {
                throw new Exception(Identifier + "The number of ordinates does not match the number of points in the function.");
            }

            if (Y2.Length != Count)
            {
                throw new Exception(Identifier + "The number of ordinates does not match the number of points in the function.");
            }

            if (this.X.Length == Count)
            {
                this.Y = new double[this.Count];
                Y.CopyTo(this.Y, 0);

                this.Y2 = new double[this.Count];
                Y2.CopyTo(this.Y2, 0);
            }
            else
            {
                this.Count = this.Count + 1;
                this.Y = new double[this.Count];
                this.Y[0] = 0;
                Y.CopyTo(this.Y, 1);

                this.Y2 = new double[this.Count];
                this.Y2[0] = 0;
                Y2.CopyTo(this.Y2, 1);
            }
        }

		/// <summary>
		/// Get the integral of the piecewise constant function between two times
		/// </summary>
		/// <param name="X0">Initial time in the period of integration</param>
		/// <param name="X1">Final time in the period of integration</param>
		public double GetIntegral(int X0, int X1)
		{
			// IdxLow is set to the interval holding X0, so a later search starting below the
			// cached jhi can restart here instead of at 0.
			jsrch(X0);
            this.IdxLow = this.jhi;

		    // In the last interval, or when X1 falls in the same interval, the integral is one
		    // rectangle; e.g. Y = 2 over X0 = 3 to X1 = 7 gives 8.
		    if (this.jhi == this.Count - 1)
		    {
		        return (X1 - X0)*this.Y[this.jhi];
		    }

		    if (this.X[this.jhi + 1] >= X1)
		    {
		        return (X1 - X0)*this.Y[this.jhi];
		    }
		    // First part runs from X0 to the end of its interval, then full intervals are added
		    // until the one holding X1.
		    var integral = (this.X[this.jhi + 1] - X0)*this.Y[this.jhi];

		    while (this.jhi < this.Count-1)
			{
				this.jhi = this.jhi + 1;
				if (this.jhi == this.Count - 1)
				{
					return integral + (X1 - this.X[this.jhi]) * this.Y[this.jhi];
				}
				
                // Uses >= so an X1 exactly on a breakpoint ends in the earlier interval with a
                // zero-width remainder added.
                if (this.X[this.jhi + 1] >= X1)
				{
					return integral + (X1 - this.X[this.jhi]) * this.Y[this.jhi];
				}
				
                integral = integral + (this.X[this.jhi + 1] - this.X[this.jhi]) * this.Y[this.jhi];
			}
            throw new Exception("A value may have been requested outside the range of a function.");
		}

        /// <summary>
        /// Results are returned through the ref arguments; both series walk the same intervals.
        /// </summary>
        public void GetIntegrals(int X0, int X1, ref double integral, ref double integral2)
        {
            jsrch(X0);
            this.IdxLow = this.jhi;

            // Special case of last interval
            // If the interval of integration ends at the start of the last interval of the data we special case it
            // so that it doesn't try to search for x1 in the next interval (which means requesting the left limit
            // of a function).
            if (this.jhi == this.Count - 1 || this.X[this.jhi + 1] >= X1)
            {
                integral = (X1 - X0) * this.Y[this.jhi];
                integral2 = (X1 - X0) * this.Y2[this.jhi];
                return;
            }

            integral = (this.X[this.jhi + 1] - X0) * this.Y[this.jhi];
            integral2 = (this.X[this.jhi + 1] - X0) * this.Y2[this.jhi];

            while (this.jhi < this.Count - 1)
            {
                // advance the interval
                this.jhi = this.jhi + 1;

                if (this.jhi == this.Count - 1 || this.X[this.jhi + 1] >= X1)
                {
                    integral = integral + (X1 - this.X[this.jhi]) * this.Y[this.jhi];
                    integral2 = integral2 + (X1 - this.X[this.jhi]) * this.Y2[this.jhi];
                    return;
                }

                integral = integral + (this.X[this.jhi + 1] - this.X[this.jhi]) * this.Y[this.jhi];
                integral2 = integral2 + (this.X[this.jhi + 1] - this.X[this.jhi]) * this.Y2[this.jhi];
            }
            throw new Exception("A value may have been requested outside the range of a function.");
        }

		/// <summary>
		/// Search to find which interval a value lies in
		/// </summary>
		/// <param name="x"></param>
		private void jsrch(int x)
		{
			// Searching backwards is not done; if x lies before the cached interval, restart at
			// IdxLow when possible, otherwise at 0.
			if (this.X[this.jhi] > x)
			{
				if (this.X[this.IdxLow] <= x)
				{
					this.jhi = this.IdxLow;
				}
				else
				{
					this.jhi = 0;
				}
			}

            while (this.jhi < this.Count)
            {
                if (this.jhi == this.Count - 1) return;
                // Stops at the interval j with X[j] <= x < X[j+1]; x beyond the last point stays
                // in the last interval.
                if (this.X[this.jhi + 1] > x) return;
                this.jhi++;
            }

            throw new Exception("The search has returned an invalid interval.");
		}
	}
}
