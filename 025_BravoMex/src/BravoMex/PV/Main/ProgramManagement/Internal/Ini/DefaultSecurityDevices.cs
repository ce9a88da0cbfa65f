/*
 * Presents the lists of DefaultSecurityDeviceData as SecurityDevice objects and seeds default
 * devices into them. Every property getter converts the stored tuples with
 * SecurityDevice.GetListSecurityDevices, and every setter converts back with
 * GetListSecurityDeviceIds, so the tuple lists in Data are the only stored state. The default
 * helpers read a list, change it and assign it back through the setter, which is what makes the
 * change reach Data. Load and Save delegate to Data, and CopyTo pushes the lists into an
 * AllCablesModel and its nested inverter and MPP tracker models.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    class DefaultSecurityDevices: Interfaces.IDefaultSecurityDevices
    {
        readonly DefaultSecurityDeviceData data;

        public DefaultSecurityDevices()
        {
            // Data must exist before the property setters below run, because each setter writes
            // into it.
            data = new DefaultSecurityDeviceData();

            SecurityDevices_BeforeConsumer = new List<SecurityDevice>();
            SecurityDevices_AfterConsumer = new List<SecurityDevice>();
            SecurityDevices_BeforeInverter = new List<SecurityDevice>();
            SecurityDevices_AfterInverter = new List<SecurityDevice>();
            SecurityDevices_Dc = new List<SecurityDevice>();
            SecurityDevices_String = new List<SecurityDevice>();

            // Defaults are added in the constructor so a fresh instance already holds them; a
            // later Load can replace them.
            AddDefaultInsulationMonitor();
            AddDefaultSupressorVariantsConsumers();
        }

        /// <summary>
        /// get access to internal data object wihch can be deserialized and serialized easily
        /// </summary>
        public DefaultSecurityDeviceData Data
        {
            get { return data; }

        }

        public List<SecurityDevice> SecurityDevices_BeforeConsumer
        {
            get
            {
                return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_BeforeConsumer);
            }
            set
            {
                Data.SecurityDevices_BeforeConsumer = SecurityDevice.GetListSecurityDeviceIds(value);
            }
        }

        public List<SecurityDevice> SecurityDevices_AfterConsumer
        {
            get
            {
                return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_AfterConsumer);
            }
            set
            {
                Data.SecurityDevices_AfterConsumer = SecurityDevice.GetListSecurityDeviceIds(value);
            }
        }

        public List<SecurityDevice> SecurityDevices_BeforeInverter
        {
            get
            {
                return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_BeforeInverter);
            }
            set
            {
                Data.SecurityDevices_BeforeInverter = SecurityDevice.GetListSecurityDeviceIds(value);
            }
        }

        public List<SecurityDevice> SecurityDevices_AfterInverter
        {
            get
            {
                return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_AfterInverter);
            }
            set
            {
                Data.SecurityDevices_AfterInverter = SecurityDevice.GetListSecurityDeviceIds(value);
            }
        }

        public List<SecurityDevice> SecurityDevices_Dc
        {
            get
            {
                return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_Dc);
            }
            set
            {
                Data.SecurityDevices_Dc = SecurityDevice.GetListSecurityDeviceIds(value);
            }
        }

        public List<SecurityDevice> SecurityDevices_String
        {
            get
            {
                return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_String);
            }
            set
            {
                Data.SecurityDevices_String = SecurityDevice.GetListSecurityDeviceIds(value);
            }
        }

        #region load & save

        /// <summary>
        /// data.Load replaces the lists and so drops the constructor defaults, unless the
        /// DefaultSecurityDevicesConsumers element is missing. With isOldIniFrom the defaults are
        /// added again, and since each helper checks DeviceType first, a device already loaded is
        /// not added twice.
        /// </summary>
        public void Load(XElement parent, bool isOldIniFrom)
        {
            data.Load(parent);
            if (isOldIniFrom)
            {
                AddDefaultInsulationMonitor();
                AddDefaultSupressorVariantsConsumers();
            }
        }

        public void Save(XElement parent)
        {
            data.Save(parent);
        }

        /// <summary>
        /// Each right-hand side goes through a getter, so every target is assigned the result of
        /// its own GetListSecurityDevices call. Every inverter model gets the inverter-side lists,
        /// and every MPP tracker model under it gets the Dc and String lists.
        /// </summary>
        public void CopyTo(AllCablesModel allCablesModel)
        {
            allCablesModel.DefaultSecurityDevices_BeforeInverter = this.SecurityDevices_BeforeInverter;
            allCablesModel.DefaultSecurityDevices_AfterInverter = this.SecurityDevices_AfterInverter;
            allCablesModel.DefaultSecurityDevices_Dc = this.SecurityDevices_Dc;
            allCablesModel.DefaultSecurityDevices_String = this.SecurityDevices_String;

            allCablesModel.SecurityDevices_BeforeConsumer = this.SecurityDevices_BeforeConsumer;
            allCablesModel.SecurityDevices_AfterConsumer = this.SecurityDevices_AfterConsumer;

            foreach (CablesPerInverterModel cpim in allCablesModel.Data.ListOfCablesPerInverter)
            {
                cpim.SecurityDevices_AfterInverter = this.SecurityDevices_AfterInverter;
                cpim.SecurityDevices_BeforeInverter = this.SecurityDevices_BeforeInverter;
                foreach (CablesPerMppTrackerModel cpmtm in cpim.Data.ListOfCablesPerMppTrackers)
                {
                    cpmtm.SecurityDevices_Dc = this.SecurityDevices_Dc;
                    cpmtm.SecurityDevices_String = this.SecurityDevices_String;
                }
            }
        }

        #endregion region

        /// <summary>
        /// Appends a SecurityDevice of type ResidualCurrentDevice to the before-consumer list
        /// unless an entry of that DeviceType is already there. Matching uses DeviceType only, so
        /// an existing entry with another Descriptor or PriceId also counts.
        /// </summary>
        private void AddDefaultInsulationMonitor()
        {
            var listBeforeConsumer = this.SecurityDevices_BeforeConsumer;
            var defItem = new SecurityDevice(PlanElementType.ResidualCurrentDevice);
            if (listBeforeConsumer.All(x => x.DeviceType != defItem.DeviceType))
            {
                listBeforeConsumer.Add(defItem);
            }
            this.SecurityDevices_BeforeConsumer = listBeforeConsumer;
        }
        /// <summary>
        /// Inserts the two surge protection variants at the front of the after-consumer list when
        /// their DeviceType is missing. Because the ground variant is inserted second, a list [X]
        /// becomes [SurgeProtectionDevice_ground, SurgeProtectionDevice, X].
        /// </summary>
        private void AddDefaultSupressorVariantsConsumers()
        {
            var list = this.SecurityDevices_AfterConsumer;

            var defItem = new SecurityDevice(PlanElementType.SurgeProtectionDevice);
            if (list.All(x => x.DeviceType != defItem.DeviceType))
            {
                list.Insert(0, defItem);
            }

            var defItem2 = new SecurityDevice(PlanElementType.SurgeProtectionDevice_ground);
            if (list.All(x => x.DeviceType != defItem2.DeviceType))
            {
                list.Insert(0, defItem2);
            }

            this.SecurityDevices_AfterConsumer = list;
        }
    }
}
