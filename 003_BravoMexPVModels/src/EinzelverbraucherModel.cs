/*
 * Wraps a single-consumer record so that only its Data object takes part in JSON serialization,
 * and copies another record into that object field by field. The wrapper constructor creates Data
 * first, which Assign depends on, since it writes into Data instead of replacing it. Scalars are
 * copied by value, Values goes through its own Copy method, and each nested list property gets a
 * new outer list that shares its inner lists with the source.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// With OptIn, only members marked JsonProperty are serialized, so Data is the single JSON
    /// member of this wrapper.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class EinzelverbraucherModel
    {
        public EinzelverbraucherModel()
        {
            Data = new EinzelverbraucherModelData();
        }

        [JsonProperty]
        public EinzelverbraucherModelData Data { get; set; }

        /// <summary>
        /// einzelData must be non-null, and so must its Values and its four nested list properties:
        /// a null Values throws NullReferenceException at Copy, and a null list throws
        /// ArgumentNullException from the List constructor. If an exception is thrown partway, the
        /// fields set before it keep their new values. Because inner lists are shared, changing an
        /// element of an inner timer list through one object is seen through the other, while
        /// adding or removing whole rows is not.
        /// </summary>
        public void Assign(EinzelverbraucherModelData einzelData)
        {

            Data.Id = einzelData.Id;
            Data.Name = einzelData.Name;
            Data.UpdatedAt = einzelData.UpdatedAt;
            Data.IsUserDefined = einzelData.IsUserDefined;
            Data.Values = einzelData.Values.Copy();
            Data.AlleTageGleich = einzelData.AlleTageGleich;
            // The current list is replaced by a new one holding the source entries. The inner lists
            // are shared with the source, not copied.
            Data.BenutzungenProStunde = new List<List<int>>(einzelData.BenutzungenProStunde);
            Data.CreatedAt = einzelData.CreatedAt;
            Data.IsDauerverbraucher = einzelData.IsDauerverbraucher;
            // Same replace behaviour: the inner lists of the yearly timer are shared with
            // einzelData.
            Data.Jahresschaltuhr = new List<List<bool>>(einzelData.Jahresschaltuhr);
            Data.Jahresstrombedarf = einzelData.Jahresstrombedarf;
            Data.Leistung = einzelData.Leistung;
            Data.NutzungsdauerOrStrombedarf = einzelData.NutzungsdauerOrStrombedarf;
            Data.NutzungsdauerOrStrombedarfisActive = einzelData.NutzungsdauerOrStrombedarfisActive;
            Data.StandbyLeistung = einzelData.StandbyLeistung;
            Data.StundenOrMinuten = einzelData.StundenOrMinuten;
            Data.Tag = einzelData.Tag;
            Data.Typ = einzelData.Typ;
            Data.WeitereEinschraenkungTyp1 = einzelData.WeitereEinschraenkungTyp1;
            Data.WeitereEinschraenkungTyp3 = einzelData.WeitereEinschraenkungTyp3;
            Data.schaltetAlle = einzelData.schaltetAlle;
            // Both timer lists are replaced and share their inner lists with the source, just like the
            // yearly timer.
            Data.ZeitschaltuhrTyp1 = new List<List<bool>>(einzelData.ZeitschaltuhrTyp1);
            Data.ZeitschaltuhrTyp3 = new List<List<bool>>(einzelData.ZeitschaltuhrTyp3);
        }
    }

    /// <summary>
    /// Carries no JsonObject attribute, so Newtonsoft serializes every public property here by
    /// default when the wrapper writes Data.
    /// </summary>
    public class EinzelverbraucherModelData : IConsumption
    {
        /// <summary>
        /// Internal constructor; all collections start empty and non-null.
        /// </summary>
        internal EinzelverbraucherModelData()
        {
            // Every collection starts non-null, so a freshly built wrapper can be the target of
            // Assign straight away.
            Values = new ConsumptionListModel(false);
            ZeitschaltuhrTyp1 = new List<List<bool>>();
            ZeitschaltuhrTyp3 = new List<List<bool>>();
            Jahresschaltuhr = new List<List<bool>>();
            BenutzungenProStunde = new List<List<int>>();
        }
        public string Name { get; set; }
        public ConsumptionListModel Values { get; set; }
        public Guid Id { get; set; }
        public bool IsUserDefined { get; set; }
        public DateTime UpdatedAt { get; set; }
        public DateTime CreatedAt { get; set; }
        public List<List<bool>> ZeitschaltuhrTyp1 { get; set; }
        public List<List<bool>> Jahresschaltuhr { get; set; }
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
    }
}
