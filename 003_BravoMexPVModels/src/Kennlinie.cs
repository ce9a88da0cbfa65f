/*
 * Kennlinie entry of a report diagram: HasIV and HasPV flags, a timestamp as int and as string, a
 * start date, a label, an Id that DiagrammeditorForReport matches, and named curves mapped to a
 * curve id and color.
 */
namespace BravoMex.PV.Models {
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class Kennlinie {
        /// <summary>
        /// CurveIds starts empty rather than null on a new instance.
        /// </summary>
        public Kennlinie() {
            this.CurveIds = new Dictionary<string, KeyValuePair<string, Color>>();
        }

        public bool HasIV { get; set; }

        public bool HasPV { get; set; }

        public int Timestamp { get; set; }

        public string Timestring { get; set; }

        public string Beschriftung { get; set; }

        public Guid Id { get; set; }

        /// <summary>
        /// Key:  PV, ShadeFractionIrradiance, Nullshading
        /// Value:  curveId, color
        /// </summary>
        public Dictionary<string, KeyValuePair<string, Color>> CurveIds { get; set; }

        public DateTime Startdate { get; set; }
    }
}
