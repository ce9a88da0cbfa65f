/*
 * Merges a bill-of-materials section from the project XML into the model. It adds value entries
 * and fixed entries only when their ID is not yet present, so the first occurrence wins and
 * existing model entries are kept. Regular list entries are always appended, with no duplicate
 * check. A null section leaves the model unchanged.
 */
using System.Linq;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    public class LoadStuecklistenModel
    {
        internal static void Load(StuecklistenModel model, PVDataStueckliste xml)
        {
            if (xml == null)
            {
                return;
            }

            if (xml.StuecklistenWerte != null)
            {
                for (int i = 0; i < xml.StuecklistenWerte.Length; i++)
                {
                    PVDataStuecklisteStuecklistenWerte data = xml.StuecklistenWerte[i];

                    // Duplicate IDs, whether already in the model or repeated in the XML, keep the
                    // first entry; later ones are skipped.
                    if (!model.StuecklistenWerte.ContainsKey(data.ID))
                    {
                        StuecklistenData insertData = new StuecklistenData(data.IsVisible, data.Artikelnummer);
                        model.StuecklistenWerte.Add(data.ID, insertData);
                    }
                }
            }

            if (xml.FixierteListe != null)
            {
                for (int i = 0; i < xml.FixierteListe.Length; i++)
                {
                    PVDataStuecklisteFixierteListe[] fixierteListe = xml.FixierteListe;
                    // A linear scan of the fixed list for each XML entry. It also catches IDs
                    // added earlier in this same loop.
                    bool containsIdInModel = System.Linq.Enumerable.Where(model.FixierteListe, anEntry => anEntry.ID == fixierteListe[i].ID).Count() > 0;
                    if (!containsIdInModel)
                    {
                        StuecklistenEntry entry = new StuecklistenEntry();
                        entry.ID = fixierteListe[i].ID;
                        entry.Einheit = fixierteListe[i].Einheit;
                        entry.Hersteller = fixierteListe[i].Hersteller;
                        entry.IsEigenerDatensatz = fixierteListe[i].IsEigenerDatensatz;
                        entry.IsFixiert = fixierteListe[i].IsFixiert;
                        entry.IsVisible = fixierteListe[i].IsVisible;
                        entry.Menge = fixierteListe[i].Menge;
                        entry.Position = fixierteListe[i].Position;
                        entry.Positionsbezeichnung = fixierteListe[i].Positionsbezeichnung;
                        entry.Artikelnummer = fixierteListe[i].Artikelnummer;
                        entry.Bezeichner = fixierteListe[i].Bezeichner;

                        model.FixierteListe.Add(entry);
                    }
                }
            }

            if (xml.Liste != null)
            {
                // These entries are appended without an ID check, so loading twice into the same
                // model duplicates them.
                for (int i = 0; i < xml.Liste.Length; i++)
                {
                    PVDataStuecklisteListe element = xml.Liste[i];

                    StuecklistenEntry entry = new StuecklistenEntry();
                    entry.ID = element.ID;
                    entry.Einheit = element.Einheit;
                    entry.Hersteller = element.Hersteller;
                    entry.IsEigenerDatensatz = element.IsEigenerDatensatz;
                    entry.IsFixiert = element.IsFixiert;
                    entry.IsVisible = element.IsVisible;
                    entry.Menge = element.Menge;
                    entry.Position = element.Position;
                    entry.Positionsbezeichnung = element.Positionsbezeichnung;
                    entry.Artikelnummer = element.Artikelnummer;
                    entry.Bezeichner = element.Bezeichner;

                    model.Liste.Add(entry);
                }
            }
        }
    }
}
