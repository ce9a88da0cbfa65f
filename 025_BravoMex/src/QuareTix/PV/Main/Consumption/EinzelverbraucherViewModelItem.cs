/*
 * Describes a single consumer's settings and fills them with defaults when created. The
 * constructor builds fixed-size grids: two 7×24 bool schedules with the same preset slots, a 12×31
 * bool table set entirely to true, and a 7×24 int table of zeros. Code that reads them by index
 * therefore finds every slot present.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.PV.Main.Consumption
{
    public class EinzelverbraucherViewModelItem
    {
        public Guid Id { get; set; }
        public bool IsUserDefined { get; set; }
        public DateTime UpdatedAt { get; set; }
        public DateTime CreatedAt { get; set; }
        public List<List<bool>> ZeitschaltuhrTyp1 { get; set; }
        public List<List<bool>> Jahresschaltuhr { get; set; }
        public string Name { get; set; }
        public int Typ { get; set; }
        public double Leistung { get; set; }
        public double StandbyLeistung { get; set; }
        public double Jahresstrombedarf { get; set; }
        public bool IsDauerverbraucher { get; set; }
        public int schaltetAlle { get; set; }
        public int StundenOrMinuten { get; set; }
        public int WeitereEinschraenkungTyp1 { get; set; }
        public double NutzungsdauerOrStrombedarf { get; set; }
        public int NutzungsdauerOrStrombedarfisActive { get; set; }
        public bool AlleTageGleich { get; set; }
        public int Tag { get; set; }
        public List<List<int>> BenutzungenProStunde { get; set; }
        public int WeitereEinschraenkungTyp3 { get; set; }
        public List<List<bool>> ZeitschaltuhrTyp3 { get; set; }

        public EinzelverbraucherViewModelItem()
        {
            ZeitschaltuhrTyp1 = new List<List<bool>>();
            ZeitschaltuhrTyp3 = new List<List<bool>>();
            // The outer index runs 0–6 and the inner index 0–23. Each outer step creates two
            // separate lists, so changing ZeitschaltuhrTyp1 never alters ZeitschaltuhrTyp3.
            for (int x = 0; x < 7; x++)
            {
                List<bool> l1 = new List<bool>();
                List<bool> l2 = new List<bool>();
                for (int y = 0; y < 24; y++)
                {
                    // Eight of the 24 slots are on: the pairs 8–9, 12–13, 16–17 and 20–21. For
                    // example, slot 10 is false and slot 12 is true.
                    bool b = y == 8 || y == 9 || 
                        y == 12 || y == 13 ||
                        y == 16 || y == 17 ||
                        y == 20 || y == 21 ;

                    l1.Add(b);
                    l2.Add(b);
                }
                ZeitschaltuhrTyp1.Add(l1);
                ZeitschaltuhrTyp3.Add(l2);
            }
            // The name is the resource text followed by " 1", so every new instance starts with
            // the same name no matter how many already exist.
            Name = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Einzelverbraucher + " 1";
            Leistung = 0.0;
            Typ = 0;
            IsUserDefined = true;
            // Each construction draws a fresh Guid, so defaults made one after another get
            // distinct Ids even when their settings are identical.
            Id = Guid.NewGuid();
            UpdatedAt = DateTime.Now;
            Jahresschaltuhr = new List<List<bool>>();
            // A rectangular grid of 12 rows × 31 entries = 372 flags, all true; row length never
            // varies.
            for (int x = 0; x < 12; x++)
            {
                List<bool> l = new List<bool>();
                for (int y = 0; y < 31; y++)
                {
                    l.Add(true);
                }
                Jahresschaltuhr.Add(l);
            }

            StandbyLeistung = 0;
            Jahresstrombedarf = 0;
            IsDauerverbraucher = false;
            schaltetAlle = 2;
            StundenOrMinuten = 0;
            WeitereEinschraenkungTyp1 = 0;
            WeitereEinschraenkungTyp3 = 0;
            NutzungsdauerOrStrombedarf = 10;
            NutzungsdauerOrStrombedarfisActive = 0;
            AlleTageGleich = true;
            Tag = 0;
            // A 7 × 24 table of counts, all zero, with the same shape as the schedule grids above.
            BenutzungenProStunde = new List<List<int>>();
            for (int x = 0; x < 7; x++)
            {
                List<int> l = new List<int>();
                for (int y = 0; y < 24; y++)
                {
                    l.Add(0);
                }
                BenutzungenProStunde.Add(l);
            }
        }
    }
}
