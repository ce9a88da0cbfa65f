/*
 * Carpet plot entry with a Von/Bis date range, a label, a single CurveId, and an Id that
 * DiagrammeditorForReport matches on.
 */
namespace BravoMex.PV.Models {
    using System;

    public class Carpetplot {
        public DateTime Von { get; set; }

        public DateTime Bis { get; set; }

        public string Beschriftung { get; set; }

        public Guid Id { get; set; }

        public string CurveId { get; set; }
    }
}
