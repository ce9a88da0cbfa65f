/*
 * Provides named palettes of fixed colors for lines, dots, bar edges, bars and areas, plus a
 * helper that swaps in a new alpha value. Each color is an expression-bodied property built from a
 * packed ARGB integer, so every read creates a fresh Color value rather than reading a stored
 * field. Line, Dot and Bar also return an ordered Selection list of eight colors, while BarEdge
 * and Area offer only their single properties.
 */
using System.Collections.Generic;
using System.Drawing;

namespace QuareTix.GeoTSol.Deklarationen
{
    public static class Colors
    {
        /// <summary>
        /// Keeps the red, green and blue of the given color and replaces only its alpha.
        /// Color.FromArgb throws ArgumentException when transparency is outside 0 to 255. For
        /// example, Transparent(128, Bar.Blue) gives Bar.Blue's RGB with alpha 128.
        /// </summary>
        public static Color Transparent(int transparency, Color color)
        {
            return Color.FromArgb(transparency, color.R, color.G, color.B);
        }

        /// <summary>
        /// Line and Dot use the same packed value for each color name, so changing one palette does
        /// not change the other.
        /// </summary>
        public static class Line
        {
            public static Color Red => Color.FromArgb(-1286042);
            public static Color Pink => Color.FromArgb(-1940784);
            public static Color Purple => Color.FromArgb(-6659116);
            public static Color DarkBlue => Color.FromArgb(-13671788);
            public static Color Blue => Color.FromArgb(-11689520);
            public static Color Turquoise => Color.FromArgb(-11878981);
            public static Color Green => Color.FromArgb(-10109594);
            public static Color Brown => Color.FromArgb(-5013681);
            public static Color Yellow => Color.FromArgb(-480220);

            /// <summary>
            /// Builds a new list on every call, so a caller may reorder or trim it without
            /// affecting later calls. Turquoise is the one defined color left out, giving eight
            /// entries.
            /// </summary>
            public static List<Color> Selection()
            {
                return new List<Color>
                {
                    Red, Pink, Purple, DarkBlue, Blue, Green, Brown, Yellow
                }; //List<Color> selection Linien Farben ///
            }
        }

        public static class Dot
        {
            public static Color Red => Color.FromArgb(-1286042);
            public static Color Pink => Color.FromArgb(-1940784);
            public static Color Purple => Color.FromArgb(-6659116);
            public static Color DarkBlue => Color.FromArgb(-13671788);
            public static Color Blue => Color.FromArgb(-11689520);
            public static Color Turquoise => Color.FromArgb(-11878981);
            public static Color Green => Color.FromArgb(-10109594);
            public static Color Brown => Color.FromArgb(-5013681);
            public static Color Yellow => Color.FromArgb(-480220);

            /// <summary>
            /// Like Line.Selection, this returns a fresh eight-entry list without Turquoise.
            /// </summary>
            public static List<Color> Selection()
            {
                return new List<Color>
                {
                    Red, Pink, Purple, DarkBlue, Blue, Green, Brown, Yellow
                }; // List<Color> selection Punkt Farben ///
            }
        }

        /// <summary>
        /// Ten colors, including Grey, with values differing from Bar's same-named colors, and no
        /// Selection list.
        /// </summary>
        public static class BarEdge
        {
            public static Color Red => Color.FromArgb(-1083010);
            public static Color Pink => Color.FromArgb(-1405219);
            public static Color Purple => Color.FromArgb(-5735974);
            public static Color DarkBlue => Color.FromArgb(-12094047);
            public static Color Blue => Color.FromArgb(-12543283);
            public static Color Turquoise => Color.FromArgb(-7285035);
            public static Color Green => Color.FromArgb(-8796550);
            public static Color Brown => Color.FromArgb(-4419740);
            public static Color Yellow => Color.FromArgb(-411579);
            public static Color Grey => Color.FromArgb(-4473926);
        }

        public static class Bar
        {
            public static Color Red => Color.FromArgb(-880235);
            public static Color Pink => Color.FromArgb(-1137180);
            public static Color Purple => Color.FromArgb(-4812832);
            public static Color DarkBlue => Color.FromArgb(-10451027);
            public static Color Blue => Color.FromArgb(-10901549);
            public static Color BrightBlue => Color.FromArgb(-6698524);
            public static Color Turquoise => Color.FromArgb(-5972259);
            public static Color Green => Color.FromArgb(-7417969);
            public static Color Brown => Color.FromArgb(-3826312);
            public static Color Yellow => Color.FromArgb(-342682);
            public static Color Grey => Color.FromArgb(-3881788);

            /// <summary>
            /// Unlike the Line and Dot lists, the second entry is Grey rather than Pink, and
            /// BrightBlue and Turquoise are left out.
            /// </summary>
            public static List<Color> Selection()
            {
                return new List<Color>
                {
                    Red, Grey, Purple, DarkBlue, Blue, Green, Brown, Yellow
                }; // List<Color> selection Bar Farben ///
            }
        }

        /// <summary>
        /// Uses the same eleven names as Bar with different values, and has no Selection list.
        /// </summary>
        public static class Area
        {
            public static Color Red => Color.FromArgb(-406064);
            public static Color Pink => Color.FromArgb(-535823);
            public static Color Purple => Color.FromArgb(-2901011);
            public static Color DarkBlue => Color.FromArgb(-4864039);
            public static Color Blue => Color.FromArgb(-5056789);
            public static Color BrightBlue => Color.FromArgb(-3349262);
            public static Color Turquoise => Color.FromArgb(-4726600);
            public static Color Green => Color.FromArgb(-4726600);
            public static Color Brown => Color.FromArgb(-2045001);
            public static Color Yellow => Color.FromArgb(-205145);
            public static Color Grey => Color.FromArgb(-1973791);
        }
    }
}
