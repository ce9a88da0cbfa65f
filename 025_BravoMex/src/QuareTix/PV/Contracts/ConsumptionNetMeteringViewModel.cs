/*
 * Holds net-metering consumption input for editing: a name, a yearly-value flag, a list of
 * 12-entry monthly arrays with a matching list of one-entry yearly arrays (one pair per tariff
 * period), a daily-load-profile flag and a generated-consumption item. SetAnzahlTarifzeiten keeps
 * both lists the same length, and the constructor starts with one tariff period. Copy loads from
 * NetMeteringConsumptionModelData using cloned arrays, while CopyViewModel builds a new data
 * object that takes the view model's own arrays. Each of the two calls CreateMap for its type pair
 * before Mapper.Map handles Item.
 */
using System.Collections.Generic;
using AutoMapper;
using QuareTix.PV.Main.Consumption;
using BravoMex.PV.Models;

namespace QuareTix.PV.Contracts
{
    public class ConsumptionNetMeteringViewModel
    {
        // input data
        public bool IsYearlyValue;
        private string _name;
        /// <summary>
        /// One single-entry array per tariff period, kept index-aligned with MonatsListe by
        /// SetAnzahlTarifzeiten.
        /// </summary>
        public List<double[]> YearlyValues;
        /// <summary>
        /// One 12-entry array per tariff period, so its Count is the tariff period count.
        /// </summary>
        public List<double[]> MonatsListe;
        public List<string> Tarifzeitennames;
        private bool _isTageslastprofil;
        private ConsumptionGeneratedViewModelItem _item;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public bool IsTageslastprofil
        {
            get { return _isTageslastprofil; }
            set { _isTageslastprofil = value; }
        }

        public ConsumptionGeneratedViewModelItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public int GetAnzahlTarifzeiten()
        {
            return MonatsListe.Count;
        }

        public void SetAnzahlTarifzeiten(int value)
        {
            // Grows or shrinks both lists at the end only; e.g. going from 1 to 3 appends two
            // zeroed monthly and two zeroed yearly arrays, going from 3 to 1 drops the last two of
            // each, and 0 empties both.
            while (MonatsListe.Count < value)
            {
                MonatsListe.Add(new double[12]);
                YearlyValues.Add(new double[1]);
            }
            while (MonatsListe.Count > value)
            {
                MonatsListe.RemoveAt(MonatsListe.Count - 1);
                YearlyValues.RemoveAt(YearlyValues.Count - 1);
            }
        }

        public ConsumptionNetMeteringViewModel()
        {
            IsYearlyValue = true;
            Name = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Neu;
            MonatsListe = new List<double[]>(12);
            YearlyValues = new List<double[]>(1);
            IsTageslastprofil = false;
            // Starts with one zeroed 12-month array and one zeroed yearly array.
            SetAnzahlTarifzeiten(1);
            Item = new ConsumptionGeneratedViewModelItem() { Id = System.Guid.Empty, Name = "Rechnung" };
        }

        /// <summary>
        /// The arrays are copied, so edits here leave the source data's arrays unchanged.
        /// </summary>
        public void Copy(NetMeteringConsumptionModelData data)
        {
            IsYearlyValue = data.IsYearlyValue;
            Name = data.Name;
            MonatsListe.Clear();
            MonatsListe.AddRange(data.MonatsListe.ConvertAll(values => (double[])values.Clone()));
            YearlyValues.Clear();
            YearlyValues.AddRange(data.YearlyValues.ConvertAll(values => (double[])values.Clone()));
            IsTageslastprofil = data.IsTageslastprofil;
            BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<GeneratedConsumptionModelData, ConsumptionGeneratedViewModelItem>();
            Item = Mapper.Map(data.Item, Item);
        }

        public void CopyViewModel(ref NetMeteringConsumptionModelData data)
        {
            // The caller's variable is replaced by this new object, and the lists below receive
            // this view model's array instances rather than copies, so edits on either side show
            // in both.
            data = new NetMeteringConsumptionModelData();
            data.IsYearlyValue = IsYearlyValue;
            data.Name = Name;
            data.MonatsListe.Clear();
            data.MonatsListe.AddRange(MonatsListe);
            data.YearlyValues.Clear();
            data.YearlyValues.AddRange(YearlyValues);
            data.IsTageslastprofil = IsTageslastprofil;
            BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<ConsumptionGeneratedViewModelItem, GeneratedConsumptionModelData>();
            data.Item = Mapper.Map(Item, data.Item);
        }
    }
}
