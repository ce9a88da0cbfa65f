/*
 * Keeps the Zeitreihe, Carpetplot and Kennlinie entries of a report diagram in three lists and
 * renames or removes entries by Guid. Rename and Delete treat the three lists alike: each list is
 * scanned on its own. An Id found in more than one list is therefore handled in every list that
 * holds it, while an Id found nowhere changes nothing.
 */
namespace BravoMex.PV.Models {
    using System;
    using System.Collections.Generic;

    public class DiagrammeditorForReport {
        /// <summary>
        /// Starts all three lists empty so Rename and Delete can iterate a fresh instance; a list
        /// later set to null makes their foreach throw NullReferenceException.
        /// </summary>
        public DiagrammeditorForReport() {
            this.ZeitreihenListe = new List<Zeitreihe>();
            this.CarpetplotListe = new List<Carpetplot>();
            this.KennlinienListe = new List<Kennlinie>();
        }

        public List<Zeitreihe> ZeitreihenListe { get; set; }

        public List<Carpetplot> CarpetplotListe { get; set; }

        public List<Kennlinie> KennlinienListe { get; set; }

        public void Rename(Guid id, string beschriftung) {
            Zeitreihe zeitreihe_rename = null;
            // The loop has no break, so when several entries in one list share the id, only the
            // last one is kept; ids [A, B, A] rename only the third item.
            foreach (Zeitreihe zeitreihe_available in this.ZeitreihenListe) {
                if (zeitreihe_available.Id == id)
                    zeitreihe_rename = zeitreihe_available;
            }
            // With no match the list stays unchanged, and nothing reports that the id was missing.
            if (zeitreihe_rename != null)
                zeitreihe_rename.Beschriftung = beschriftung;

            Carpetplot carpetplot_rename = null;
            foreach (Carpetplot carpetplot_available in this.CarpetplotListe) {
                if (carpetplot_available.Id == id)
                    carpetplot_rename = carpetplot_available;
            }
            if (carpetplot_rename != null)
                carpetplot_rename.Beschriftung = beschriftung;

            Kennlinie kennlinie_rename = null;
            foreach (Kennlinie kennlinie_available in this.KennlinienListe) {
                if (kennlinie_available.Id == id)
                    kennlinie_rename = kennlinie_available;
            }
            if (kennlinie_rename != null)
                kennlinie_rename.Beschriftung = beschriftung;
        }

        public void Delete(Guid delete_id) {
            Zeitreihe zeitreihe_delete = null;
            foreach (Zeitreihe zeitreihe_available in this.ZeitreihenListe) {
                if (zeitreihe_available.Id == delete_id)
                    zeitreihe_delete = zeitreihe_available;
            }
            // Removal happens after the scan because changing a List<T> inside its own foreach
            // throws InvalidOperationException. Only one entry per list is removed, so a duplicate
            // id stays behind.
            if (zeitreihe_delete != null)
                this.ZeitreihenListe.Remove(zeitreihe_delete);

            Carpetplot carpetplot_delete = null;
            foreach (Carpetplot carpetplot_available in this.CarpetplotListe) {
                if (carpetplot_available.Id == delete_id)
                    carpetplot_delete = carpetplot_available;
            }
            if (carpetplot_delete != null)
                this.CarpetplotListe.Remove(carpetplot_delete);

            Kennlinie kennlinie_delete = null;
            foreach (Kennlinie kennlinie_available in this.KennlinienListe) {
                if (kennlinie_available.Id == delete_id)
                    kennlinie_delete = kennlinie_available;
            }
            if (kennlinie_delete != null)
                this.KennlinienListe.Remove(kennlinie_delete);
        }
    }
}
