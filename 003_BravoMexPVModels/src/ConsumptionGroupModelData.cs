/*
 * Describes one consumption group: several lists of IConsumption entries, a surplus-consumption
 * model, a SOC switch model, a load-shedding flag, a number and an identifier. Both constructors
 * create every list empty, so none is null after construction. The parameterless constructor
 * chains to number 1.
 */
using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class ConsumptionGroupModelData
    {
        #region Properties
        public int Number { get; set; }

        public bool HasLastabwurf { get; set; }

        public Guid Id { get; set; }

        public UeberschussverbrauchModel UeberschussVerbrauch { get; set; }

        public List<IConsumption> Einzelverbraucher { get; set; }

        public List<IConsumption> Lastprofil { get; set; }

        public List<IConsumption> ImportedLastprofil { get; set; }

        public List<IConsumption> EinzelverbraucherNeu { get; set; }

        public List<IConsumption> LastprofilNeu { get; set; }

        public List<IConsumption> NetMeteringVerbrauch { get; set; }

        public SocSwitchModel SocSwitchModel { get; set; }
        #endregion

        #region Constructor
        internal ConsumptionGroupModelData() : this(1)
        {
        }
        internal ConsumptionGroupModelData(int num)
        {
            SocSwitchModel = new SocSwitchModel();
            Einzelverbraucher = new List<IConsumption>();
            Lastprofil = new List<IConsumption>();
            ImportedLastprofil = new List<IConsumption>();
            NetMeteringVerbrauch = new List<IConsumption>();
            LastprofilNeu = new List<IConsumption>();
            EinzelverbraucherNeu = new List<IConsumption>();
            UeberschussVerbrauch = new UeberschussverbrauchModel();
            // Load shedding is switched on by default for every new group.
            HasLastabwurf = true;
            Number = num;
            // A new random Guid is created on each construction. Two groups built with the same
            // Number therefore still differ by Id.
            Id = Guid.NewGuid();
        }
        #endregion
    }
}
