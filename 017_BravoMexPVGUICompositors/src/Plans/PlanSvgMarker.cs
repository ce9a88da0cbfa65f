/*
 * Produces SVG marker definitions and the url(#id) references that lines use to point at them.
 * GetCustomMarker builds a black arrow marker and a black semicircle marker. Their ids are the
 * ones GetMarkerUri returns for Arrow and SemiCircleIn. GetDefinedMarker takes a document's
 * definition list and adds a recoloured copy of each marker, giving each copy the original id with
 * "Color" appended. GetMarkerIdColor rewrites a reference so it points at that copy, and the list
 * GetDefinedMarker returns is where those ids are defined.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using QuareTix.Common;
using Svg;
using Svg.DataTypes;
using Svg.Transforms;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    internal class PlanSvgMarker
    {
        /// <summary>
        /// Maps a line-end marker kind to its reference. None gives an empty id and so "url(#)",
        /// and any value outside the four listed cases throws ArgumentOutOfRangeException.
        /// </summary>
        public static Uri GetMarkerUri(LineMarker lineMarker)
        {
            var id = string.Empty;
            switch (lineMarker)
            {
                case LineMarker.None:
                    id = string.Empty;
                    break;
                case LineMarker.Circle:
                    id = "JunctionCircle";
                    break;
                case LineMarker.SemiCircleIn:
                    id = "JunctionSemiCircle";
                    break;
                case LineMarker.Arrow:
                    id = "JunctionArrow";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(lineMarker), lineMarker, null);
            }

            return CreateMarkerUri(id);
        }

        /// <summary>
        /// Turns "url(#X)" into "url(#XColor)", the id GetDefinedMarker gives the recoloured copy.
        /// Keeps the text after the first "#" and drops the last character, the closing ")". For
        /// "url(#)" the id is empty, so no suffix is added and "url(#)" comes back.
        /// </summary>
        public static Uri GetMarkerIdColor(Uri markerUri)
        {
            var markerString = markerUri.OriginalString;
            // IndexOf returns -1 when there is no "#", so adding 1 makes the cut start at 0 and
            // the whole string is kept. For "url(#JunctionArrow)" the cut removes "url(#" and
            // leaves "JunctionArrow)".
            var markerStringFromStartId = markerString.Remove(0, markerString.IndexOf("#", StringComparison.Ordinal) + 1);
            // At least one character must remain after the "#". For "url(#" the remainder is
            // empty, so Remove is called at index -1 and throws.
            var removeTrailingChart = markerStringFromStartId.Remove(markerStringFromStartId.Length - 1, 1);
            if (!removeTrailingChart.IsEmpty())
            {
                removeTrailingChart += "Color";
            }

            return CreateMarkerUri(removeTrailingChart);
        }

        /// <summary>
        /// Builds a relative Uri because "url(#id)" is a reference, not an absolute address.
        /// GetMarkerUri and GetMarkerIdColor both come through here, so they produce the same
        /// format.
        /// </summary>
        private static Uri CreateMarkerUri(string id)
        {
            return new Uri($"url(#{id})", UriKind.Relative);
        }

        /// <summary>
        /// Returns a deep copy of the document's definition list with recoloured marker copies
        /// appended. New children are added only to the copy.
        /// </summary>
        public Svg.SvgDefinitionList GetDefinedMarker(SvgDocument document, Color legendColor)
        {
            var defList = document.Children.GetSvgElementOf<SvgDefinitionList>();
            // Copying first lets the loop below read the original list while markers are added to
            // the copy, so the collection being iterated is never changed.
            var markerDef = (SvgDefinitionList)defList.DeepCopy();
            foreach (var child in defList.Children)
            {
                // Matches the exact type, so only SvgMarker itself is taken, not subclasses. Other
                // definitions reach the result only through the copy made above.
                if (child == null || child.GetType() != typeof(SvgMarker))
                {
                    continue;
                }

                var marker = (SvgMarker)child.DeepCopy();
                marker.ID += "Color";

                // Checks the original list, so a marker whose "Color" variant is already defined
                // there is not added a second time.
                if (defList.Children.Any(element => element.ID == marker.ID))
                {
                    continue;
                }
                
                // Markers without children, or whose first child is not exactly an SvgPath, are
                // skipped and get no coloured copy. Only the first child of a marker is ever
                // recoloured.
                if (!marker.Children.Any())
                {
                    continue;
                }

                if (marker.Children.First().GetType() != typeof(SvgPath))
                {
                    continue;
                }

                var path = (SvgPath)marker.Children.First();
                path.ID += "Color";

                // Fill and stroke take the legend colour only where they are painted. A None fill
                // or stroke stays None, so the shape keeps its outline-only or solid look.
                if (path.Fill != SvgPaintServer.None)
                {
                    path.Fill = new SvgColourServer(legendColor);
                }

                if (path.Stroke != SvgPaintServer.None)
                {
                    path.Stroke = new SvgColourServer(legendColor);
                }
                else
                {
                    path.StrokeWidth = 0;
                }

                markerDef.Children.Add(marker);
            }

            return markerDef;
        }

        /// <summary>
        /// Builds the definition list with id "DefInjectionPoints" holding the arrow and semicircle
        /// markers. Each call creates new objects.
        /// </summary>
        public Svg.SvgDefinitionList GetCustomMarker()
        {
            var markerDefinitionList = new SvgDefinitionList
            {
                ID = "DefInjectionPoints"
            };

            var markers = new List<SvgMarker>
            {
                CreateJunctionArrowMarker(),
                CreateJunctionSemiCircleMarker()
            };

            foreach (var marker in markers)
            {
                markerDefinitionList.Children.Add(marker);
            }

            return markerDefinitionList;
        }

        private SvgMarker CreateJunctionArrowMarker()
        {
            var arrowPath = new SvgPath
            {
                ID = "JunctionArrowPath",
                Fill = new SvgColourServer(Color.Black),
                PathData = SvgPathBuilder.Parse("M 1.8301887e-9,5 10,0 1.8301887e-9,-5 0,0 Z")
            };
            (arrowPath.Transforms ??= new SvgTransformCollection()).Add(new SvgScale(0.6f));

            // StrokeWidth units scale the 5 by 5 marker box by the width of the line it sits on.
            // Automatic orientation turns the marker along the line's direction at that vertex,
            // and RefX and RefY of 0 place the path's origin on the vertex.
            var markerArrow = new SvgMarker
            {
                ID = "JunctionArrow",
                MarkerUnits = SvgMarkerUnits.StrokeWidth,
                MarkerWidth = 5,
                MarkerHeight = 5,
                RefX = 0,
                RefY = 0,
                Orient = new SvgOrient {IsAuto = true},
            };
            markerArrow.Children.Add(arrowPath);

            return markerArrow;
        }

        private SvgMarker CreateJunctionSemiCircleMarker()
        {
            var semicirclePath = new SvgPath
            {
                ID = "JunctionSemiCirclePath",
                Fill = new SvgColourServer(Color.Black),
                PathData = SvgPathBuilder.Parse("M 10 0 A 4 4 0 0 1 8 3.4641016 A 4 4 0 0 0 8 -3.4641016 A 4 4 0 0 1 10 0 z ")
            };
            (semicirclePath.Transforms ??= new SvgTransformCollection()).Add(new SvgScale(0.4f));
            // This translation is added after the scale, so under SVG transform-list rules it
            // works in the path's already scaled coordinates.
            semicirclePath.Transforms.Add(new SvgTranslate(7.4f, 1));

            // Uses the same box, units, reference point and orientation as the arrow marker, so
            // both size and turn the same way on a line of any width.
            var markerSemiCircle = new SvgMarker
            {
                ID = "JunctionSemiCircle",
                MarkerUnits = SvgMarkerUnits.StrokeWidth,
                MarkerWidth = 5,
                MarkerHeight = 5,
                RefX = 0,
                RefY = 0,
                Orient = new SvgOrient {IsAuto = true},
            };
            markerSemiCircle.Children.Add(semicirclePath);

            return markerSemiCircle;
        }
    }
}
