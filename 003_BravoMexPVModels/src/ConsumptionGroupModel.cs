/*
 * Groups one consumption set's six lists of consumers and load profiles, counts them, names them,
 * copies them from another group and sums their series into one total. LastSummeW is a cache that
 * ConsumptionListModel's + operator rebuilds only when it is still null or HasChanged is true.
 * Code that edits the lists must therefore set HasChanged before the new total shows up. A rebuild
 * clears HasChanged and sets SumHasChanged, which is left for the caller to reset.
 */
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ConsumptionGroupModel
    {
        [JsonProperty]
        public ConsumptionGroupModelData Data { get; set; }

        public ConsumptionGroupModel(int num)
        {
            Data = new ConsumptionGroupModelData(num);
        }

        private bool _hasChanged;
        private bool _sumHasChanged;

        public bool HasChanged
        {
            get { return _hasChanged; }
            set { _hasChanged = value; }
        }

        public bool SumHasChanged
        {
            get { return _sumHasChanged; }
            set { _sumHasChanged = value; }
        }

        /// <summary>
        /// Display name is the resource text, a space and Data.Number; for group number 2 it ends
        /// in " 2".
        /// </summary>
        public string Name
        {
            get { return Resources.RS_Verbrauch + @" " + Data.Number; }
        }

        public int Anzahl
        {
            get
            {
                // Total entries over all six lists; for example, 2 single consumers plus 1 load
                // profile and nothing else gives 3.
                int num = Data.Einzelverbraucher.Count +
                       Data.Lastprofil.Count + Data.LastprofilNeu.Count +
                       Data.ImportedLastprofil.Count +
                       Data.NetMeteringVerbrauch.Count + Data.EinzelverbraucherNeu.Count;
                return num;
            }
        }

        private ConsumptionListModel _lastSummeW;
        public ConsumptionListModel LastSummeW
        {
            get
            {
                    // Rebuilt on first read or after HasChanged was set; otherwise the cached
                    // total is returned, even if the lists were edited meanwhile.
                    if (_lastSummeW == null || _hasChanged)
                    {
                    // Starts from the first list's sum and adds the others. Each + returns a new
                    // model, so the cache never refers to an entry's own Values object.
                    _lastSummeW = GetSumme(Data.Einzelverbraucher);
                    _lastSummeW += GetSumme(Data.Lastprofil);
                    _lastSummeW += GetSumme(Data.ImportedLastprofil);
                    _lastSummeW += GetSumme(Data.NetMeteringVerbrauch);
                    _lastSummeW += GetSumme(Data.LastprofilNeu);
                    _lastSummeW += GetSumme(Data.EinzelverbraucherNeu);
                    // SumHasChanged tells readers that a fresh total exists, and clearing
                    // HasChanged keeps later reads on the cache until the next edit is flagged.
                    SumHasChanged = true;
                    HasChanged = false;
                }
                return _lastSummeW;
            }
        }

        /// <summary>
        /// Numbers the Lastprofil and Einzelverbraucher entries from 1 in list order, so the third
        /// load profile gets the resource text plus " 3". The other four lists keep their names.
        /// </summary>
        public void SetNames()
        {
            var num = Data.Lastprofil.Count;
            for (int i = 0; i < num; i++)
            {
                Data.Lastprofil[i].Name = Resources.RS_Lastprofil + @" " + (i + 1);
            }

            num = Data.Einzelverbraucher.Count;
            for (int i = 0; i < num; i++)
            {
                Data.Einzelverbraucher[i].Name = Resources.RS_Einzelverbraucher + @" " + (i + 1);
            }
        }

        /// <summary>
        /// Copies the load-shedding flag and the SOC switch settings, then appends a copy of every
        /// entry in the six lists, each made through a new per-type model's Assign. Entries already
        /// in this group stay, so an exact copy needs an empty target group.
        /// </summary>
        public void Assign(ConsumptionGroupModel group)
        {
            Data.HasLastabwurf = group.Data.HasLastabwurf;
            Data.SocSwitchModel.Assign(group.Data.SocSwitchModel);

            foreach (var con in group.Data.Lastprofil)
            {
                DelphiConsumptionModel model = new DelphiConsumptionModel(false);
                model.Assign(con as DelphiConsumptionModelData);
                Data.Lastprofil.Add(model.Data);
            }

            foreach (var con in group.Data.Einzelverbraucher)
            {
                DelphiConsumptionModel model = new DelphiConsumptionModel(false);
                model.Assign(con as DelphiConsumptionModelData);
                Data.Einzelverbraucher.Add(model.Data);
            }

            foreach (var con in group.Data.ImportedLastprofil)
            {
                ImportedConsumptionModel model = new ImportedConsumptionModel();
                model.Assign(con as ImportedConsumptionModelData);
                Data.ImportedLastprofil.Add(model.Data);
            }

            foreach (var con in group.Data.LastprofilNeu)
            {
                GeneratedConsumptionModel model = new GeneratedConsumptionModel();
                model.Assign(con as GeneratedConsumptionModelData);
                Data.LastprofilNeu.Add(model.Data);
            }

            foreach (var consumptionModelData in group.Data.EinzelverbraucherNeu)
            {
                EinzelverbraucherModel model = new EinzelverbraucherModel();
                model.Assign(consumptionModelData as EinzelverbraucherModelData);
                Data.EinzelverbraucherNeu.Add(model.Data);
            }

            foreach (var consumptionModelData in group.Data.NetMeteringVerbrauch)
            {
                NetMeteringConsumptionModel model = new NetMeteringConsumptionModel();
                model.Assign(consumptionModelData as NetMeteringConsumptionModelData);
                Data.NetMeteringVerbrauch.Add(model.Data);
            }
        }

        /// <summary>
        /// Starts from a zero-filled series of the default length and adds each entry's Values. An
        /// empty list yields that zero series, and the + operator reconciles series of different
        /// lengths.
        /// </summary>
        private ConsumptionListModel GetSumme(List<IConsumption> listEv)
        {
            ConsumptionListModel valList = new ConsumptionListModel(true);
            foreach (var ev in listEv)
            {
                valList += ev.Values;
            }
            return valList;
        }
    }
}
