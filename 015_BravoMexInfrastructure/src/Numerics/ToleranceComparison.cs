/*
 * Compares doubles with an absolute tolerance, either one stored in an instance, with presets for
 * values and distances, or one passed to the static forms that do the work.
 */
using System;

namespace BravoMex.Infrastructure.Numerics
{
	public class ToleranceComparison
	{
		public const double DefaultToleranceForValues = 1e-10;
		public const double DefaultToleranceForDistances = 0.0001;

		public static ToleranceComparison ForValues()
		{
			return new ToleranceComparison(DefaultToleranceForValues);
		}

		public static ToleranceComparison ForDistances()
		{
			return new ToleranceComparison(DefaultToleranceForDistances);
		}

		public double Tolerance { get; }

		public ToleranceComparison(double tolerance)
		{
			// Zero or negative tolerance throws, so an instance never compares exactly.
			if (tolerance <= 0) throw new ArgumentOutOfRangeException(nameof(tolerance), tolerance, $"Tolerance value must be strictly positive.");

			Tolerance = tolerance;
		}

		public bool IsLessThan(double value1, double value2) { return IsLessThan(value1, value2, Tolerance); }
		public bool IsLessThanOrEqualTo(double value1, double value2) { return IsLessThanOrEqualTo(value1, value2, Tolerance); }
		public bool AreEqual(double value1, double value2) { return AreEqual(value1, value2, Tolerance); }
		public bool IsGreaterThanOrEqualTo(double value1, double value2) { return IsGreaterThanOrEqualTo(value1, value2, Tolerance); }
		public bool IsGreaterThan(double value1, double value2) { return IsGreaterThan(value1, value2, Tolerance); }

		/// <summary>
		/// A value counts as less only when it is below value2 by more than the tolerance; with
		/// 0.0001, IsLessThan(1.0, 1.00005) is false and AreEqual is true.
		/// </summary>
		public static bool IsLessThan(double value1, double value2, double tolerance) { return value1 < (value2 - tolerance); }
		public static bool IsLessThanOrEqualTo(double value1, double value2, double tolerance) { return value1 <= (value2 + tolerance); }
		public static bool AreEqual(double value1, double value2, double tolerance) { return Math.Abs(value1 - value2) <= tolerance; }
		/// <summary>
		/// Defined as negations, so for any pair exactly one of IsLessThan and
		/// IsGreaterThanOrEqualTo holds.
		/// </summary>
		public static bool IsGreaterThanOrEqualTo(double value1, double value2, double tolerance) { return !IsLessThan(value1, value2, tolerance); }
		public static bool IsGreaterThan(double value1, double value2, double tolerance) { return !IsLessThanOrEqualTo(value1, value2, tolerance); }
	}
}
