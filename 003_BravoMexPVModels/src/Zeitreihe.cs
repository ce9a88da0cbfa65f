/*
 * Time-series entry of a report diagram with a Von/Bis range, a label, an Id that
 * DiagrammeditorForReport matches, and curve ids mapped to colors, starting empty.
 */
namespace BravoMex.PV.Models {
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class Zeitreihe {
        public Zeitreihe() {
            this.CurveIds = new Dictionary<string, Color>();
        }

        public DateTime Von { get; set; }

        public DateTime Bis { get; set; }

        public string Beschriftung { get; set; }

        public Guid Id { get; set; }

        public Dictionary<string, Color> CurveIds { get; set; }
    }
}
