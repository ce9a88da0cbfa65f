/*
 * Keeps the ordered list of protective devices for one circuit position, chosen once by the
 * category passed to the constructor. The GUI reorders, adds, deletes and edits entries by list
 * index and reads them back as fresh wrapper objects. When a device is added, some types get a
 * default info text: the cable controller turns a current into a characteristic, and the current
 * is worked out differently for each category. The category also chooses which device types the
 * GUI may offer and which default slot in the settings and cable model SaveAsDefault writes to
 * before saving the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PV.Main.Cable;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Presenters
{
    /// <summary>
    /// The presenter for security safety devices. Is be used for all fuses etc.
    /// </summary>
    public class SecurityDevicePresenter
    {
        // Fields
        private readonly CableController cableController;
        /// <summary>
        /// Fixed at construction; it chooses the current calculation, the selectable device list
        /// and the default slot used when saving.
        /// </summary>
        private readonly SecurityDeviceCategory securityDeviceCategory;
        // Properties
        public SecurityDeviceCategory SecurityDeviceCategory => this.securityDeviceCategory;

        /// <summary>
        /// Each read builds a new list from the current Data, so callers see the order as it is at
        /// the moment of the read.
        /// </summary>
        public List<SecurityDeviceGui> DataGui => this.GetDataGui();

        public List<SecurityDevice> Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        private List<SecurityDevice> data;

        /// <summary>
        /// The presenter for security safety devices
        /// </summary>
        public SecurityDevicePresenter(CableController cableController, SecurityDeviceCategory securityDeviceCategory)
        {
            // Starts with an empty list so that adding and moving work before any list is assigned
            // through Data.
            this.Data = new List<SecurityDevice>();
            this.cableController = cableController;
            this.securityDeviceCategory = securityDeviceCategory;
        }

        /// <summary>
        /// moves the device up (in the list and so the openning order)
        /// </summary>
        public void MoveElementUp(int index)
        {
            // The first entry cannot move up any further. Any other index outside the list makes
            // the indexer below throw.
            if (index == 0)
            {
                return;
            }

            SecurityDevice tempItem = this.Data[index];
            this.Data.RemoveAt(index);
            // After the removal the list is one shorter, so the target index - 1 is clamped into
            // the smaller list. Example with 3 items and index 2: removal leaves 2 items, and the
            // item is inserted at Min(1, Max(0, 1)) = 1.
            this.Data.Insert(Math.Min(this.Data.Count - 1, Math.Max(0, index - 1)), tempItem);
        }

        /// <summary>
        /// moves the device down (in the list and so the openning order)
        /// </summary>
        public void MoveElementDown(int index)
        {
            // The last entry cannot move down any further.
            if (index == this.Data.Count - 1)
            {
                return;
            }

            SecurityDevice tempItem = this.Data[index];
            this.Data.RemoveAt(index);
            // The list is one shorter now. If the item was second to last, its new place is past
            // the current end, which Insert cannot reach through the clamp, so it is appended.
            // Example with 4 items and index 2: removal leaves 3 items, 2 == 2, and the item ends
            // up at index 3.
            if (index == this.Data.Count - 1)
            {
                this.Data.Add(tempItem);
            }
            else
            {
                // Example with 4 items and index 1: removal leaves 3 items, and the item is
                // inserted at Min(2, 2) = 2, one place further down.
                this.Data.Insert(Math.Min(this.Data.Count - 1, Math.Max(0, index + 1)), tempItem);
            }
        }

        /// <summary>
        /// Adds a new device to the end of the collection.
        /// </summary>
        public void AddElement(PlanElementType type)
        {
            // Only Fi and Lsonly get a default InfoText here. Every other type is added with
            // whatever the SecurityDevice constructor sets.
            var fuse = new SecurityDevice(type);
            switch (type)
            {
                    case PlanElementType.Fi:
                    {
                        // A residual current device gets its characteristic from the current for
                        // this category.
                        fuse.InfoText = this.cableController.GetRccbCharacteristic(this.GetElectricalCurrent());
                        break;
                    }

                    case PlanElementType.Lsonly:
                    {
                        // Lsonly gets a text only in the three feed-meter categories and
                        // AfterInverter. In BeforeInverter, Dc and String its InfoText is left
                        // unset by this code.
                        switch (this.SecurityDeviceCategory)
                        {
                            case SecurityDeviceCategory.AfterFeedMeterIn:
                            case SecurityDeviceCategory.BeforeFeedMeterInOut:
                            case SecurityDeviceCategory.AfterFeedMeterInOut:
                            {
                                // In the feed-meter positions, false is passed for both flags.
                                fuse.InfoText = this.cableController.GetCircuitBreakerCharacteristic(this.GetElectricalCurrent(), false, false);
                                break;
                            }


                            case SecurityDeviceCategory.AfterInverter:
                            {
                                // After the inverter, the transformer flag comes from the selected
                                // inverter's database record. This chain needs a selected
                                // inverter.
                                var withTransformer = this.cableController.SelectedInverter.Data.Inverter.Data.DbInverter.WithTransformer;
                                fuse.InfoText = this.cableController.GetCircuitBreakerCharacteristic(this.GetElectricalCurrent(), withTransformer, false);
                                break;
                            }
                        }
                        break;
                    }
            }

            // The device is always appended at the end, whatever its type.
            this.Data.Add(fuse);
        }

        /// <summary>
        /// Calculates the electrical current -> cable.Info.SelectedModules...
        /// </summary>
        private double GetElectricalCurrent()
        {
            // Returns the current that the characteristic lookups in AddElement are based on.
            switch (this.SecurityDeviceCategory)
            {
                case SecurityDeviceCategory.AfterFeedMeterIn:
                case SecurityDeviceCategory.BeforeFeedMeterInOut:
                case SecurityDeviceCategory.AfterFeedMeterInOut:
                {
                    // Feed-meter positions carry the output of every used inverter together.
                    var inverters = this.cableController.AllInverter.UsedInverters;
                    var result = 0d;
                    foreach (var inverter in inverters)
                    {
                        // Each inverter model counts as many times as it is installed. Example: 10
                        // A with quantity 2 plus 5 A with quantity 1 gives 25. With no used
                        // inverters the sum is 0.
                        result += this.cableController.GetMaxCurrentAc(inverter) * inverter.Data.Quantity;
                    }
                    return result;
                }

                // with inverter
                case SecurityDeviceCategory.BeforeInverter:
                case SecurityDeviceCategory.AfterInverter:
                {
                    // Positions next to an inverter use only the selected inverter's maximum AC
                    // current, without its quantity.
                    var selectedInverter = this.cableController.SelectedInverter;
                    return this.cableController.GetMaxCurrentAc(selectedInverter);
                }

                case SecurityDeviceCategory.Dc:
                {
                    // DC uses the STC current of the selected MPP tracker configuration, taken
                    // from the per-module STC current table.
                    return this.cableController.SelectedMPPTrackerConfiguration.GetStcCurrent(this.cableController.moduleAreaList.ModuleSTCCurrentDict);
                }

                case SecurityDeviceCategory.String:
                {
                    // A single string carries an equal share of the tracker's STC current.
                    // Example: 18 A over 2 strings gives 9 A.
                    return this.cableController.SelectedMPPTrackerConfiguration.GetStcCurrent(this.cableController.moduleAreaList.ModuleSTCCurrentDict) / this.cableController.GetAmountStrings(this.cableController.SelectedMPPTrackerConfiguration);
                }

                default:
                    {
                        // Any other category yields 0 as the current passed to the lookups.
                        return 0;
                    }
            }

        }

        /// <summary>
        /// Deletes (and therefore also moves up) all devices after a device is deleted
        /// </summary>
        public void DeleteItem(int index)
        {
            // RemoveAt shifts every later entry up by one index, which changes their order
            // positions.
            this.Data.RemoveAt(index);
        }

        /// <summary>
        /// Updates the text (InfoText)
        /// </summary>
        public bool UpdateText(int index, string value)
        {
            // Returns false when the text is unchanged, so the caller can tell whether anything
            // was modified.
            if (value == this.Data[index].InfoText)
            {
                return false;
            }

            this.Data[index].InfoText = value;
            return true;
        }

        /// <summary>
        /// Gets the data for the gui.
        /// </summary>
        /// <returns></returns>
        private List<SecurityDeviceGui> GetDataGui()
        {
            var result = new List<SecurityDeviceGui>();
            foreach (var fuse in this.Data)
            {
                var item = new SecurityDeviceGui(fuse);
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Gets the security devices which can be selected for the current category.
        /// </summary>
        public List<SecurityDeviceGui> GetDevicesDc()
        {
            // Serves every category, not only Dc. All categories except BeforeInverter get the
            // full choice list, and each call builds new device objects.
            switch (this.SecurityDeviceCategory)
            {
                case SecurityDeviceCategory.AfterFeedMeterIn:
                case SecurityDeviceCategory.BeforeFeedMeterInOut:
                case SecurityDeviceCategory.AfterFeedMeterInOut:
                case SecurityDeviceCategory.AfterInverter:
                case SecurityDeviceCategory.Dc:
                case SecurityDeviceCategory.String:
                {
                    return new List<SecurityDeviceGui>
                    {
                        this.GetSecurityDeviceGui(PlanElementType.Acb2PPanasonic),
                        this.GetSecurityDeviceGui(PlanElementType.Acb2PMasterPraTi),
                        this.GetSecurityDeviceGui(PlanElementType.Acb3PPanasonic),
                        this.GetSecurityDeviceGui(PlanElementType.Fi),
                        this.GetSecurityDeviceGui(PlanElementType.Lsonly),

                        this.GetSecurityDeviceGui(PlanElementType.LsoPanasonic),
                        this.GetSecurityDeviceGui(PlanElementType.MasterPraTi),
                        this.GetSecurityDeviceGui(PlanElementType.MasterPratm),
                        this.GetSecurityDeviceGui(PlanElementType.Nh00Gg),
                        this.GetSecurityDeviceGui(PlanElementType.Nh00GgGraphite),

                        this.GetSecurityDeviceGui(PlanElementType.Neozede),
                        this.GetSecurityDeviceGui(PlanElementType.Diazed),
                        this.GetSecurityDeviceGui(PlanElementType.None),
                        this.GetSecurityDeviceGui(PlanElementType.Sonderlsoff2P),
                        this.GetSecurityDeviceGui(PlanElementType.Sonderlsoff3P),

                        this.GetSecurityDeviceGui(PlanElementType.PuBlack),
                        this.GetSecurityDeviceGui(PlanElementType.Pusilver),
                        this.GetSecurityDeviceGui(PlanElementType.Pugold),
                        this.GetSecurityDeviceGui(PlanElementType.S800),
                        this.GetSecurityDeviceGui(PlanElementType.Gglock)
                    };
                }

               // Before the inverter only a reduced set of device types plus None can be chosen.
               case SecurityDeviceCategory.BeforeInverter:
                {
                    //The seletion is limited
                    return new List<SecurityDeviceGui>
                    {
                        this.GetSecurityDeviceGui(PlanElementType.Acb2PKhausPanasonic),
                        this.GetSecurityDeviceGui(PlanElementType.Acb2PMasterPratiNsx),
                        this.GetSecurityDeviceGui(PlanElementType.Acb3PKhausPanasonic),
                        this.GetSecurityDeviceGui(PlanElementType.Fikhaus),
                        this.GetSecurityDeviceGui(PlanElementType.LsonlyKhaus),

                        this.GetSecurityDeviceGui(PlanElementType.MasterPratiTm),
                        this.GetSecurityDeviceGui(PlanElementType.MasterPratiXtnp),
                        this.GetSecurityDeviceGui(PlanElementType.MasterPratiHcabMcbNhss),
                        this.GetSecurityDeviceGui(PlanElementType.MasterPratiHcabXttmNsx),

                        this.GetSecurityDeviceGui(PlanElementType.None)
                    };
                }


                default:
                    {
                        // Any category not handled above throws, passing the category as the
                        // actual value.
                        throw new ArgumentOutOfRangeException("Danger!", this.SecurityDeviceCategory, null);
                    }
            }
        }

        /// <summary>
        /// Gets the security device as gui object.
        /// </summary>
        private SecurityDeviceGui GetSecurityDeviceGui(PlanElementType planElementType)
        {
            // Creates a fresh device of the given type, so its defaults come from the
            // SecurityDevice constructor and not from the list.
            return new SecurityDeviceGui(new SecurityDevice(planElementType));
        }

        /// <summary>
        /// Saves the current SFDs as default
        /// </summary>
        public void SaveAsDefault()
        {
            // Writes the list into both the settings object and the cable model's matching default
            // slot, then saves the settings.
            switch (this.SecurityDeviceCategory)
            {
                case SecurityDeviceCategory.AfterFeedMeterIn:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_AfterFeedMeterIn = this.Data;
                    this.cableController.AllCablesModel.DefaultSecurityDevices_AfterFeedMeterIn = this.Data;
                    break;
                }

                case SecurityDeviceCategory.BeforeFeedMeterInOut:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_BeforeFeedMeterInOut = this.Data;
                    this.cableController.AllCablesModel.DefaultSecurityDevices_BeforeFeedMeterInOut = this.Data;
                    break;
                }

                case SecurityDeviceCategory.AfterFeedMeterInOut:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_AfterFeedMeterInOut = this.Data;
                    this.cableController.AllCablesModel.DefaultSecurityDevices_AfterFeedMeterInOut = this.Data;
                    break;
                }

                case SecurityDeviceCategory.AfterInverter:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_AfterInverter = this.Data;
                    this.cableController.AllCablesModel.DefaultSecurityDevices_AfterInverter = this.Data;
                    break;
                }

                case SecurityDeviceCategory.BeforeInverter:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_BeforeInverter = this.Data;
                    this.cableController.AllCablesModel.DefaultSecurityDevices_BeforeInverter = this.Data;
                    break;
                }

                //Should never happen!
                case SecurityDeviceCategory.Dc:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_Dc = this.Data;
                    this.cableController.AllCablesModel.DefaultSecurityDevices_Dc = this.Data;
                    break;
                }

                //Should never happen!
                case SecurityDeviceCategory.String:
                {
                    ProgramManagement.Ini.DefaultSecurityDevices.SecurityDevices_String = this.Data;
                    this.cableController.AllCablesModel.DefaultSecurityDevices_String = this.Data;
                    break;
                }

                default:
                    // An unknown category throws before Save, so nothing is persisted in that
                    // case.
                    throw new ArgumentOutOfRangeException();
            }

            // Runs only after both assignments have succeeded, so the saved settings include the
            // new defaults.
            ProgramManagement.Ini.Save();
        }

    }
}
