using System;

namespace BravoMex.PV.ProjectModel.Enums
{
    public static class DatabaseAccessFlags
    {
    /// <summary>
    /// Database Entry filter flags - Include database entries
    /// </summary>
    [Flags]
    public enum IncludeFlags
    {
        None = 0,
        /// <summary>
        /// The combined mask sets the low 28 bits, so it covers every single Sub flag below and any
        /// added later up to bit 27; testing with HasFlag on a single flag still works for it.
        /// </summary>
        SubEntriesAll = 0x0FFFFFFF, // includes all subentries
        SubCompany = 0x00000001, // includes Companies as subentry
        SubCountry = 0x00000002, // includes Countries as subentry
        SubTariffConceptsAndRangeValues = 0x00000004, // includes supply concepts and thier range values as subentry
        SubPowerOptimizer = 0x00000008, // includes poweroptimizers of PV-Modules as subentry
        SubBattery = 0x00000010, // includes batteries of batteriyesystems and battery inverters as subentry
        BatterySoCMin = 0x00000020, // includes the minimum state of charge of batteries
        NominalModulePowerModified = 0x00000040, // includes the modified nominal power of PV modules
        LastDatabase = 0x00000080, // includes the entries of the last database
        OnlyAvaible = 0x00000100, // only available entries
        IncludeVersion = 0x00000200, // includes the version of the entries
        IncludeHidden = 0x00000400, // includes hidden entries
        All = SubEntriesAll,
        Default = None,
    }

    /// <summary>
    /// Database Entry filter flags - Order the database entries
    /// </summary>
    [Flags]
    public enum OrderFlags
    {
        None = 0,
        /// <summary>
        /// Order flags are bits, but combining two sort keys has no meaning shown here; set one at
        /// a time.
        /// </summary>
        OrderByNominalPower = 1,        //!< Order by PVModul.NominalPower. same as OrderAutomatically for Inverter and BatteryGridConnection
        OrderByACPowerRating = 2,       //!< Order by Inverter.ACPowerRating. same as OrderAutomatically
        OrderBySpecifiedOutputPower = 4, //!< Order by SpecifiedOutputPower of Zusatzgenerator. same as OrderAutomatically
        OrderByImportWithNameCaseInsensitive = 8, //!< Order by import, then by name ignoring case
        OrderByProductName = 16,
        OrderByPriceAscending = 32,
        OrderByNone = None,
    }

    /// <summary>
    /// Database Entry filter flags - Exclude database entries
    /// </summary>
    [Flags]
    public enum ExcludeFlags
    {
        None = 0,
        UnavailableEntries = 1,                             //!< Obsolete database entries exlude
        /// <summary>
        /// This flag and the next one together exclude both kinds of power optimizer.
        /// </summary>
        ModuleIntegratedPowerOptimizers = 2,                //!< Module integratet database entries exlude
        NoneModuleIntegratedPowerOptimizers = 4,            //!< Not module integratet database entries exlude
        ExceptWhenLoginUserIsInTeam = 8,                    //!< Excluded entries are kept when the logged-in user is in the team
        ExcludeMicroinverter = 16,
        NoWritingRights = 32,
        IgnoreVersionValidity = 64,
        HavingLeadingVersion = 128,
        ExcludeForDropdown = 256,
        ExcludeDeleted = 512,
        ExcludeDeactivatedProducts = UnavailableEntries,
    }

    /// <summary>
    /// Database Entry filter flags - Miscellaneous
    /// </summary>
    [Flags]
    public enum MiscFlags
    {
        None = 0,
        /// <summary>
        /// Only changes how names are built for display; the stored entry is untouched.
        /// </summary>
        NameModificationCarWithChargingTechnology = 1,      //!< Appends the EAuto charging technology characteristink to its name
        ExcludeProductHidden = 2,                           //!< Hidden products exclude
        OnlyGroup10 = 4,                                    //!< Only entries of group 10
        InverterBaseOnly = 8,
    }
    }
}
