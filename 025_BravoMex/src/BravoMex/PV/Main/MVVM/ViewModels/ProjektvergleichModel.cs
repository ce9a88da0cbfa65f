using System.Collections.Generic;

namespace BravoMex.PV.Main.MVVM.ViewModels {
  /// <summary>
  /// Rows of a project comparison; each project inserts its headers at expected positions so
  /// matching rows line up.
  /// </summary>
  public class ProjektvergleichModel:List<Zeile> {
    /// <summary>
    /// Scheut sich, ggf einen doppelten Header durch zu  schleifen.....
    /// </summary>
    public ZeilenDTO InsertHeader(string ID, string text, int zeilenNummer) {
      // Returns the row used and its index, which may lie after zeilenNummer when a matching ID is
      // found further down.
      var result = new ZeilenDTO();
      if (ID != ""
          && Count > zeilenNummer) // Vielleicht haben wir für diesen Spezifischen Header und Wert bereits einen Header eingezeichnet?
      {
        // When the row at zeilenNummer already has this ID it is not searched for; the text check
        // below then decides.
        if (this[zeilenNummer].ID != ID)//Wäre 'Doppelt'
          for (var i = zeilenNummer; i < Count; i++) {
            var r = this[i];
            if (r.ID == ID) {
              result.Zeile = r;
              result.Zeilennummer = i;
              return result;
            }
          }
      }

      // An empty ID skips the search, so rows are matched by text alone.
      result.Zeilennummer = zeilenNummer;
      if (Count > zeilenNummer) {
        var r = this[zeilenNummer];
        // Reuses a row with the same text and overwrites its ID, even if that row already had a
        // different one.
        if (r.Text1 == text)//Richtige Zeile, aber die ID war noch leer..passen wir an.
        {
          r.ID = ID;
          result.Zeile = r;
          return result;
        }
      }
      var neueZeile = new Zeile();
      neueZeile.Text1 = text;
      // Otherwise a new row is inserted, shifting later rows down by one; a zeilenNummer above
      // Count makes List.Insert throw.
      Insert(zeilenNummer, neueZeile);
      neueZeile.ID = ID;
      result.Zeile = neueZeile;
      return result;
    }
  }
  public class ZeilenDTO {
    public Zeile Zeile;
    public int Zeilennummer;
  }
  public class Zeile {
    public string ID;
    public string Text1 { get; set; }
    public string Wert1 { get; set; }
    public string Wert2 { get; set; }
    public string Wert3 { get; set; }
    public string Wert4 { get; set; }
    public string Wert5 { get; set; }

    /// <summary>
    /// Indexes 0 to 4 map to Wert1 to Wert5; any other index is ignored without error.
    /// </summary>
    public void InsertVal(int idx, string Wert) {
      if (idx == 0) Wert1 = Wert;
      if (idx == 1) Wert2 = Wert;
      if (idx == 2) Wert3 = Wert;
      if (idx == 3) Wert4 = Wert;
      if (idx == 4) Wert5 = Wert;
    }
  }
}
