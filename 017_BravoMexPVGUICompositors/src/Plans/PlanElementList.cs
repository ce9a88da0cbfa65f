using SharpDX;
using System;
using System.Collections.Generic;
using System.Drawing;
using BravoMex.PV.Models;
using RectangleF = System.Drawing.RectangleF;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Represents a list for plan elements.
    /// </summary>
    public class PlanElementList : List<PlanElement>
    {
        /// <summary>
        /// Cached bounding box; an all-zero rectangle means "not computed yet", so every change to
        /// the list resets it to that value.
        /// </summary>
        RectangleF boundingBox;

        /// <summary>
        /// Creates a new instance of a list for plan elements.
        /// </summary>
        public PlanElementList()
        {
            boundingBox = new RectangleF();
        }

        /// <summary>
        /// Adds an element to the list.
        /// </summary>
        /// <param name="e">A plan element.</param>
        public new void Add(PlanElement e)
        {
            // Invalidate the cache before adding, so the next BoundingBox read recomputes over the
            // new element.
            this.boundingBox = new RectangleF();
            base.Add(e);
        }

        /// <summary>
        /// Adds elements to the list.
        /// </summary>
        /// <param name="elements">An entry of plan elements.</param>
        public new void AddRange(IEnumerable<PlanElement> elements)
        {
            this.boundingBox = new RectangleF();
            base.AddRange(elements);
        }

        /// <summary>
        /// Clears the list.
        /// </summary>
        public new void Clear()
        {
            this.boundingBox = new RectangleF();
            base.Clear();
        }

        /// <summary>
        /// Shifts all list elements by the translated vector.
        /// </summary>
        /// <param name="translationVector">A translation vector.</param>
        public void Translate(Vector2 translationVector)
        {
            foreach (var planElement in this)
            {
                // Moving elements changes the extent, so the cached box is reset after the loop.
                planElement.OrtsVector += translationVector;
            }
            this.boundingBox = new RectangleF();
        }

        /// <summary>
        /// Moves all list elements so that the bounding box begins at point (0,0).
        /// </summary>
        public void MoveToZero()
        {
            // An empty list has no box to align, so nothing moves.
            if (this.Count > 0)
            {
                float translateX = this.BoundingBox.Left;
                float translateY = this.BoundingBox.Top;
                // Example: a box starting at (12, -5) shifts every element by (-12, 5), putting
                // its top-left corner at (0, 0).
                Translate(new Vector2(-translateX, -translateY));
            }
        }

        /// <summary>
        /// Scales all list elements by a factor.
        /// </summary>
        /// <param name="factor">The scaling factor.</param>
        public void Scale(float factor)
        {
            Scale(this, factor);
            this.boundingBox = new RectangleF();
        }


        /// <summary>
        /// Gets a bounding box of plan elements.
        /// </summary>
        public RectangleF BoundingBox
        {
            get
            {
                // A plan whose true box is all zero (e.g. a single point at the origin) is
                // recomputed on every read, because that value doubles as the "not computed"
                // marker.
                if (this.boundingBox == new RectangleF())
                {
                    this.boundingBox = GetBoundingBox();
                }
                return this.boundingBox;
            }
        }

        /// <summary>
        /// Gets an aspect ratio (width/height) of a plan.
        /// </summary>
        public float AspectRatio
        {
            // A zero or negative height gives positive infinity instead of dividing by zero.
            get { return this.BoundingBox.Height > 0 ? this.BoundingBox.Width / this.BoundingBox.Height : Single.PositiveInfinity; }
        }

        private RectangleF GetBoundingBox()
        {
            BoundingBox boundingBox = new BoundingBox();
            foreach (var planElement in this)
            {
                BoundingBox box = planElement.Box();
                // The first box seeds the merge; merging it with an empty default box would
                // wrongly pull the origin into the result.
                if (boundingBox == default(BoundingBox))
                {
                    boundingBox = planElement.Box();
                }
                else
                {
                    boundingBox = SharpDX.BoundingBox.Merge(boundingBox, box);
                }
            }
            // An empty list yields a zero rectangle, which the BoundingBox getter then treats as
            // "not computed".
            return new RectangleF(boundingBox.Minimum.X, boundingBox.Minimum.Y, boundingBox.Maximum.X - boundingBox.Minimum.X, boundingBox.Maximum.Y - boundingBox.Minimum.Y);
        }


        /// <summary>
        /// Scales an entry of plan elements by a factor.
        /// </summary>
        /// <param name="elements">An entry of plan elements.</param>
        /// <param name="factor">The scaling factor.</param>
        public static void Scale(List<PlanElement> elements, float factor)
        {
            foreach (PlanElement e in elements)
            {
                // Scaling is about the origin: positions, polygon points and sizes are all
                // multiplied, so a factor of 2 moves an element at (10, 4) to (20, 8) and doubles
                // its size.
                e.OrtsVector *= factor;
                if (e is PlanPolygon p)
                {
                    for (int i = 0; i < p.Polygon.Count; i++)
                    {
                        p.Polygon[i] *= factor;
                    }
                }
                if (e is PlanText t)
                {
                    t.Dimension *= factor;
                }
                if (e is PlanCircle c)
                {
                    c.Dimension *= factor;
                }
                if (e is PlanBlock b)
                {
                    // Blocks hold their own element lists, which are scaled recursively so nested
                    // content keeps its proportions.
                    Scale(b.PlanElements, factor);
                }
            }
        }
    }
}
