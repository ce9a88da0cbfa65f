using System.Collections.Generic;

namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Datenmodel einer Vergleichstabelle
    /// </summary>
    public class ProjektvergleichModel : List<Zeile>
    {
        #region Properties

        /// <summary>
        /// Bezeichnung der 1. Spalte
        /// </summary>
        public string Dateiname1
        {
            get
            {
                return _dateiname1;
            }
            set
            {
                _dateiname1 = value;
            }
        }
        private string _dateiname1;

        /// <summary>
        /// Bezeichnung der 2. Spalte
        /// </summary>
        public string Dateiname2
        {
            get
            {
                return _dateiname2;
            }
            set
            {
                _dateiname2 = value;
            }
        }
        private string _dateiname2;

        /// <summary>
        /// Bezeichnung der 3. Spalte
        /// </summary>
        public string Dateiname3
        {
            get
            {
                return _dateiname3;
            }
            set
            {
                _dateiname3 = value;
            }
        }
        private string _dateiname3;

        /// <summary>
        /// Bezeichnung der 4. Spalte
        /// </summary>
        public string Dateiname4
        {
            get
            {
                return _dateiname4;
            }
            set
            {
                _dateiname4 = value;
            }
        }
        private string _dateiname4;

        /// <summary>
        /// Bezeichnung der 5. Spalte
        /// </summary>
        public string Dateiname5
        {
            get
            {
                return _dateiname5;
            }
            set
            {
                _dateiname5 = value;
            }
        }
        private string _dateiname5;

        #endregion

        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ProjektvergleichModel()
        {
            // Empty headers rather than null, so unused columns show blank.
            Dateiname1 = string.Empty;
            Dateiname2 = string.Empty;
            Dateiname3 = string.Empty;
            Dateiname4 = string.Empty;
            Dateiname5 = string.Empty;
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// Einfügen einer Überschriftszeile (oder Rückgabe der bereits vorhandenen Zeile)
        /// </summary>
        /// <param name="ID">Bezeichner</param>
        /// <param name="text">Anzeigetext</param>
        /// <param name="zeilenNummer">Einfügeposition</param>
        /// <returns>Zeile</returns>
        public ZeilenDTO InsertHeader(string ID, string text, int zeilenNummer)
        {
            ZeilenDTO per = new ZeilenDTO();
            //falls die Überschrift (mit entsprechender ID) bereits vorhanden ist, soll sie wiederverwendet werden
            //es wird jedoch nur dann weitergesucht, wenn die Überschrift nicht am erwarteten Zeilenplatz ist.
            if (ID != "" && Count > zeilenNummer)
            {
                // A header already at the expected row is left to the text check below, which
                // reuses it when its Text1 matches.
                if (this[zeilenNummer].ID != ID)
                {
                    //Das Erweitern der ersten Überschrift kann zur verfrühten (falschen) Erkennung führen.
                    //Daher stehen die restlichen Überschriften an einer fixierten Zeilenummer.
                    for (int i = zeilenNummer; i < Count; i++)
                    {
                        Zeile z = this[i];
                        if (z.ID == ID)
                        {
                            per.Zeile = z;
                            per.Zeilennummer = i;
                            return per;
                        }
                    }
                }
            }
            per.Zeilennummer = zeilenNummer;
            //falls der passende/erwartete Eintrag bereits vorhanden ist, soll er wiederverwendet werden
            if (Count > zeilenNummer)
            {
                Zeile z = this[zeilenNummer];
                if (z.Text1 == text)
                {
                    z.ID = ID;
                    per.Zeile = z;
                    return per;
                }
            }
            //Neue Überschrift anlegen
            Zeile newZeile = new Zeile();
            newZeile.Text1 = text;
            // Inserting shifts every later row down by one, so stored row indexes after this
            // position go stale.
            Insert(zeilenNummer, newZeile);
            newZeile.ID = ID;
            per.Zeile = newZeile;
            return per;
        }

        #endregion
    }

    /// <summary>
    /// Result of InsertHeader: the row and the index it actually occupies.
    /// </summary>
    public class ZeilenDTO
    {
        public Zeile Zeile;
        public int Zeilennummer;
    }

    /// <summary>
    /// Datenstruktur für eine Zeile in einer Vergleichstabelle
    /// </summary>
    public class Zeile
    {
        /// <summary>
        /// ID für die funktionale Verknüpfung
        /// </summary>
        public string ID;
        /// <summary>
        /// Einfügen eines Wertes in Abhängigkeit vom Index.
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="Wert"></param>
        public void InsertVal(int idx, string Wert)
        {
            if (idx == 0)
            {
                Wert1 = Wert;
            }
            if (idx == 1)
            {
                Wert2 = Wert;
            }
            if (idx == 2)
            {
                Wert3 = Wert;
            }
            if (idx == 3)
            {
                Wert4 = Wert;
            }
            if (idx == 4)
            {
                Wert5 = Wert;
            }
        }

        /// <summary>
        /// Bezeichnung
        /// </summary>
        public string Text1
        {
            get
            {
                return _text1;
            }
            set
            {
                _text1 = value;
            }
        }
        private string _text1;

        /// <summary>
        /// Wert 1
        /// </summary>
        public string Wert1
        {
            get
            {
                return _wert1;
            }
            set
            {
                _wert1 = value;
            }
        }
        private string _wert1;

        /// <summary>
        /// Wert 2
        /// </summary>
        public string Wert2
        {
            get
            {
                return _wert2;
            }
            set
            {
                _wert2 = value;
            }
        }
        private string _wert2;

        /// <summary>
        /// Wert 3
        /// </summary>
        public string Wert3
        {
            get
            {
                return _wert3;
            }
            set
            {
                _wert3 = value;
            }
        }
        private string _wert3;

        /// <summary>
        /// Wert 4
        /// </summary>
        public string Wert4
        {
            get
            {
                return _wert4;
            }
            set
            {
                _wert4 = value;
            }
        }
        private string _wert4;

        /// <summary>
        /// Wert 5
        /// </summary>
        public string Wert5
        {
            get
            {
                return _wert5;
            }
            set
            {
                _wert5 = value;
            }
        }
        private string _wert5;
    }
}
