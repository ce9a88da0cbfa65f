/*
 * Holds the seven integer exponents of a quantity's dimension, one per base quantity, at the index
 * given by the constants Laenge through Lichtstaerke. The exponents come either from a delimited
 * string or from a copied sequence of integers. They are read by index and written back with
 * ToString(char), the reverse of the parsing. Equality compares the exponents in order, and the
 * hash is built from the same sequence, so equal dimensions hash alike.
 */
using System.Collections.Generic;
using System.Text;
using System;
using System.Linq;
using System.Globalization;

namespace QuareTix.Common.UnitConversion.Internal
{
    /// <summary>
    /// Wrapper-Klasse für die Dimension einer Größen
    /// </summary>
    public class Dimension
    {
        /// <summary>
        /// Number of exponents; ParseDimension reads exactly this many and ToString writes exactly
        /// this many, so the list must hold at least seven entries.
        /// </summary>
        public const int Count = 7;

        /// <summary>
        /// Positions in the exponent list, e.g. this[Masse] returns the exponent of mass.
        /// </summary>
        public const int Laenge = 0;
        public const int Masse = 1;
        public const int Zeit = 2;
        public const int Stromstaerke = 3;
        public const int Temperatur = 4;
        public const int Stoffmenge = 5;
        public const int Lichtstaerke = 6;

        /// <summary>
        /// Exponents in index order; filled once in a constructor and never changed afterwards.
        /// </summary>
        private readonly IList<int> faktoren;

        /// <summary>
        /// Konstruktor mit Zeichenkette
        /// </summary>
        /// <param name="text">Zeichenkette, welche die Dimension enthält</param>
        /// <param name="delimiter">Trennzeichen</param>
        public Dimension(string text, char delimiter)
        {
            faktoren = new List<int>(Count);
            ParseDimension(text, delimiter);
        }

        /// <summary>
        /// Konstruktor mit bestehender Liste von Faktoren
        /// </summary>
        /// <param name="faktoren">Liste der Faktoren</param>
        public Dimension(IEnumerable<int> faktoren)
        {
            this.faktoren = new List<int>(faktoren);
        }

        /// <summary>
        /// Retrieves the int value at the specified index.
        /// </summary>
        public int this[int i]
        {
            get
            {
                return faktoren[i];
            }
        }

        #region Internal workings

        /// <summary>
        /// Parses the first Count parts as invariant-culture integers, e.g. "1,0,-2,0,0,0,0" with
        /// ',' gives length 1 and time -2; fewer than seven parts throws IndexOutOfRangeException,
        /// extra parts are ignored and non-numeric parts throw FormatException.
        /// </summary>
        private void ParseDimension(string i, char o)
        {
            string[] t = i.Split(o);
            for (int u = 0; u < Dimension.Count; u++)
            {
                faktoren.Add(int.Parse(t[u], CultureInfo.InvariantCulture));
            }
        }
        #endregion

        public string ToString(char delimiter)
        {
            var res = new StringBuilder();
            for (var i = 0; i < Count; i++)
            {
                res.Append(faktoren[i]);
                // Delimiter only between values, so seven values give six delimiters and the
                // result parses back through the string constructor.
                if (i < (Count - 1)) res.Append(delimiter);
            }
            return res.ToString();
        }

        public bool Equals(Dimension other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Order matters: the same exponents at different indices are different dimensions.
            return other.faktoren.SequenceEqual(faktoren);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check, so an instance of a derived type never equals a Dimension.
            if (obj.GetType() != typeof (Dimension)) return false;
            return Equals((Dimension) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                // Overflow wraps inside unchecked; the result depends on every exponent and its
                // position.
                foreach (var f in faktoren) hash = hash * 31 + f;
                return hash;
            }
        }
    }
}
