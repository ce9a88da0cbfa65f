using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BravoMex.Common.UnitConversion.Internal
{
    /// <summary>
    /// Represents the dimension of units and quantities using the 7 SI base units.
    /// </summary>
    public class Dimension
    {
        /// <summary>
        /// Number of dimensional factors.
        /// </summary>
        public const Int32 Anzahl = 7;

        /// <summary>
        /// Length dimension (SI).
        /// </summary>
        public const Int32 Laenge = 0;

        /// <summary>
        /// Mass dimension (SI).
        /// </summary>
        public const Int32 Masse = 1;

        /// <summary>
        /// Time dimension (SI).
        /// </summary>
        public const Int32 Zeit = 2;

        /// <summary>
        /// Unit of current strength (SI) (Elektrische Stromstärke).
        /// </summary>
        public const Int32 Stromstaerke = 3;

        /// <summary>
        /// Temperature dimension (SI).
        /// </summary>
        public const Int32 Temperatur = 4;

        /// <summary>
        /// Amount of substance (SI).
        /// </summary>
        public const Int32 Stoffmenge = 5;

        /// <summary>
        /// Unit of luminous intensity (SI) (Lichtstärke).
        /// </summary>
        public const Int32 Lichtstaerke = 6;

        /// <summary>
        /// Initializes a new instance of the <see cref="Dimension"/> class from a defining string.
        /// </summary>
        /// <param name="text">Defining string, which is composed of <see cref="Anzahl"/> numbers, which are separated by a Character.</param>
        /// <param name="delimiter">The separator character.</param>
        public Dimension(string text, char delimiter)
        {
            // Capacity is set to Anzahl because Initialize always adds exactly that many factors.
            _factors = new List<int>(Anzahl);
            Initialize(text, delimiter);
        }

        /// <summary>
        /// The sequence is copied, but its length is not checked. Fewer than Anzahl factors make
        /// ToString throw, and a different count makes Equals false against any parsed dimension.
        /// </summary>
        public Dimension(IEnumerable<int> faktoren)
        {
            _factors = new List<int>(faktoren);
        }

        /// <summary>
        /// Gets the dimension with the specified index.
        /// </summary>
        /// <param name="i">Dimension.</param>
        /// <returns>Factor.</returns>
        public int this[int i]
        {
            // Use the index constants, for example Masse = 1. An index at or above the factor
            // count throws ArgumentOutOfRangeException.
            get { return _factors[i]; }
        }

        private readonly IList<Int32> _factors;

        /// <summary>
        /// Initializes the specified text.
        /// </summary>
        /// <param name="text">Defining string, which is composed of <see cref="Anzahl"/> numbers, which are separated by a Character.</param>
        /// <param name="delimiter">The separator character.</param>
        private void Initialize(string text, char delimiter)
        {
            // Extra fields after the seventh are ignored. Fewer than seven throws
            // IndexOutOfRangeException, and a non-integer field throws FormatException.
            var split = text.Split(delimiter);
            for (var i = 0; i < Anzahl; i++)
            {
                _factors.Add(int.Parse(split[i], CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The defining string, composed of <see cref="Anzahl"/> numbers, which are separated by a Character.
        /// </summary>
        /// <param name="delimiter">The separator character.</param>
        /// <returns></returns>
        public string ToString(char delimiter)
        {
            StringBuilder s = new StringBuilder();
            // Exactly Anzahl factors are written with no trailing delimiter, for example
            // "1,0,-2,0,0,0,0" for force.
            for (int i = 0; i < Anzahl ; i++)
            {
                s.Append(_factors[i]);
                if (i < (Anzahl - 1))
                    s.Append(delimiter);
            }
            return s.ToString();
        }

        /// <summary>
        /// Indicates whether the current dimension is equal to another dimension.
        /// </summary>
        /// <param name="other">A dimension to compare with this dimension.</param>
        /// <returns><c>true</c> if the current dimension is equal to the specified dimension; otherwise, <c>false</c>.</returns>
        public bool Equals(Dimension other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Dimensions are equal when the exponents match position by position, so lists of
            // different length are never equal.
            var sc = other._factors.SequenceEqual(_factors);

            return sc;
        }

        /// <summary>
        /// Indicates whether the current dimension is equal to another object.
        /// </summary>
        /// <param name="obj">An object to compare with this dimension.</param>
        /// <returns><c>true</c> if the current dimension is equal to the specified object; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // An exact type match is required, so a subclass instance never equals a Dimension.
            if (obj.GetType() != typeof(Dimension))
                return false;

            return Equals((Dimension)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// The hash code is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>A hash code for the current dimension.</returns>
        public override int GetHashCode()
        {
            // Overflow wraps silently. Equal factor sequences always give equal hashes, which
            // keeps this consistent with Equals. For example, {1,0,...} starts as 17*31+1 = 528.
            unchecked
            {
                var hash = 17;
                foreach (var factor in _factors)
                    hash = hash * 31 + factor;
                return hash;
            }
        }
    }
}
