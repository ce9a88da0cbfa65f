/*
 * Holds one shading sample: a time value with signed-byte horizontal and vertical parts, all set
 * together through the constructor.
 */
#region using


#endregion

namespace BravoMex.PV.Models
{
    public struct ShadingRate
    {
        public int Time;
        public sbyte Horizontal;
        public sbyte Vertical;

        public ShadingRate(int time, sbyte horizontal, sbyte vertical)
        {
            Time = time;
            Horizontal = horizontal;
            Vertical = vertical;
        }
    }
}
