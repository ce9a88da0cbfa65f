/*
 * Stores and evaluates the cable data for one MPP tracker: a DC main line and a string line, each
 * with a length, a cross-section, a material id and a list of protective-device tuples, plus a
 * connection-type id for the DC line. CablesPerMppTrackerModelData keeps the raw state, with enums
 * held as id strings and devices held as (type id, device id, count) tuples.
 * CablesPerMppTrackerModel wraps one Data instance. On every get or set it converts ids to and
 * from enums and tuples to and from SecurityDevice objects. Its resistance and cross-section
 * methods pass the stored length, cross-section and material to CableCalculations.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Newtonsoft.Json;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Raw, persistable state only; typed enum and device views are provided by
    /// CablesPerMppTrackerModel.
    /// </summary>
    public class CablesPerMppTrackerModelData
    {
        /// <summary>
        /// Mppt Feldtyp: Guid des zugehörigen Mppt. worauf sich die Daten der Strängen (CablesPerMppTrackerString auf der Ebene darunter) beziehen.
        /// </summary>
        private Guid _correspondingMppTrackerGuid;

        /// <summary>
        /// DC-Hauptleitung: Kabellänge
        /// </summary>
        private ValueForGui<double> _cableLength_Dc;

        /// <summary>
        /// DC-Hauptleitung: Kabelquerschnitt
        /// </summary>
        private ValueForGui<double> _crossSection_Dc;

        /// <summary>
        /// DC-Hauptleitung: Kabelmaterial für Hauptleitung
        /// </summary>
        private string _material_Dc_Id;

        /// <summary>
        /// DC-Hauptleitung: Anschlussart von PV-Gruppe an PV-Hauptsammelleitung
        /// </summary>
        private string _dcConnectionTypeId;

        /// <summary>
        /// DC-Hauptleitung: die Sicherungseinrichtungen. Nur für den Plus-Strang relevant. Wird im Modul GCB bzw. Modul T-Plug gepflegt.
        /// </summary>
        private List<(string deviceTypeId, string deviceId, int countDevice)> _securityDevices_Dc;

        /// <summary>
        /// Strang: Kabellänge
        /// </summary>
        private ValueForGui<double> _cableLength_String;

        /// <summary>
        /// Strang: Kabelquerschnitt
        /// </summary>
        private ValueForGui<double> _crossSection_String;

        /// <summary>
        /// Strang: Kabelmaterial
        /// </summary>
        private string _material_String_Id;

        /// <summary>
        /// Strang: die Sicherungseinrichtungen.
        /// </summary>
        private List<(string deviceTypeId, string deviceId, int countDevice)> _securityDevices_String;

        /// <summary>
        /// Leaves every field at its default: Guid.Empty, null ValueForGui members, null lists and
        /// null ids. The wrapper's calculation methods dereference these values, so they need them
        /// filled in first.
        /// </summary>
        public CablesPerMppTrackerModelData()
        {
        }

        /// <summary>
        /// Delegates to InitializeData; the material ids and the connection-type id stay null until
        /// they are set.
        /// </summary>
        public CablesPerMppTrackerModelData(Guid correspondingMppTrackerGuid)
        {
            InitializeData(correspondingMppTrackerGuid);
        }

        /// <summary>
        /// The ids are assigned here because InitializeData does not touch them. The device lists
        /// created here are replaced by fresh empty lists inside InitializeData.
        /// </summary>
        public CablesPerMppTrackerModelData(
            string dcConnectionTypeId,
            string materialDcId,
            string materialStringId,
            Guid correspondingMppTrackerGuid)
        {
            _securityDevices_Dc = new List<(string deviceTypeId, string deviceId, int countDevice)>();
            DcConnectionTypeId = dcConnectionTypeId;
            Material_Dc_Id = materialDcId;

            _securityDevices_String = new List<(string deviceTypeId, string deviceId, int countDevice)>();
            Material_String_Id = materialStringId;

            InitializeData(correspondingMppTrackerGuid);
        }

        /// <summary>
        /// Sets the tracker Guid, creates empty device lists for both lines and builds the four
        /// ValueForGui defaults. Each ValueForGui constructor takes two resource-selecting lambdas;
        /// for cross-sections the first picks a line-specific text and the second a general one.
        /// </summary>
        private void InitializeData(Guid correspondingMppTrackerGuid)
        {
            CorrespondingMppTrackerGuid = correspondingMppTrackerGuid;

            _securityDevices_Dc = new List<(string deviceTypeId, string deviceId, int countDevice)>();

            // Length defaults to 0 m within 0 to 1000 and is tagged with Quantity.Laenge, which
            // the cross-section values do not get.
            CableLength_Dc = new ValueForGui<double>(resources => Resources.RS_Kabellaenge,
                                                     resources => Resources.RS_Kabellaenge)
            {
                Min = 0,
                Max = 1000,
                UnitText = "m",
                Quantity = Quantity.Laenge,
                Value = 0
            };

            // Cross-section defaults to 4 mm² within a range of 1 to 1500.
            CrossSection_Dc = new ValueForGui<double>(resources => Resources.RS_KabelquerschnittDerDCHauptleitung,
                                                      resources => Resources.RS_Kabelquerschnitt)
            {
                Min = 1,
                Max = 1500,
                UnitText = "mm²",
                Value = 4
            };

            _securityDevices_String = new List<(string deviceTypeId, string deviceId, int countDevice)>();

            CableLength_String = new ValueForGui<double>(resources => Resources.RS_Kabellaenge,
                                                         resources => Resources.RS_Kabellaenge)
            {
                Min = 0,
                Max = 1000,
                UnitText = "m",
                Quantity = Quantity.Laenge,
                Value = 0
            };

            CrossSection_String = new ValueForGui<double>(resources => Resources.RS_KabelquerschnittDerStringleitung,
                                                          resources => Resources.RS_Kabelquerschnitt)
            {
                Min = 1,
                Max = 1500,
                UnitText = "mm²",
                Value = 4
            };
        }

        public Guid CorrespondingMppTrackerGuid
        {
            get => _correspondingMppTrackerGuid;
            set => _correspondingMppTrackerGuid = value;
        }

        public ValueForGui<double> CableLength_Dc
        {
            get => _cableLength_Dc;
            set => _cableLength_Dc = value;
        }

        public ValueForGui<double> CrossSection_Dc
        {
            get => _crossSection_Dc;
            set => _crossSection_Dc = value;
        }

        public string Material_Dc_Id
        {
            get => _material_Dc_Id;
            set => _material_Dc_Id = value;
        }

        public string DcConnectionTypeId
        {
            get => _dcConnectionTypeId;
            set => _dcConnectionTypeId = value;
        }

        /// <summary>
        /// The setter replaces the list reference; the wrapper's SecurityDevices_Dc setter writes
        /// through here after converting to tuples.
        /// </summary>
        public List<(string deviceTypeId, string deviceId, int countDevice)> SecurityDevices_Dc
        {
            get => _securityDevices_Dc;
            set => _securityDevices_Dc = value;
        }

        public ValueForGui<double> CableLength_String
        {
            get => _cableLength_String;
            set => _cableLength_String = value;
        }

        public ValueForGui<double> CrossSection_String
        {
            get => _crossSection_String;
            set => _crossSection_String = value;
        }

        public string Material_String_Id
        {
            get => _material_String_Id;
            set => _material_String_Id = value;
        }

        public List<(string deviceTypeId, string deviceId, int countDevice)> SecurityDevices_String
        {
            get => _securityDevices_String;
            set => _securityDevices_String = value;
        }
    }

    #region CablesPerMppTrackerModel

    /// <summary>
    /// With OptIn, only members marked JsonProperty are serialized, so only Data is written. The
    /// enum and device properties below are computed views over Data and carry no state of their
    /// own.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CablesPerMppTrackerModel
    {
        [JsonProperty()] public CablesPerMppTrackerModelData Data;

        /// <summary>
        /// Data must be created first, because the following setters write their id strings into
        /// it. After construction the connection type is None, so GetGetResistance_Dc returns 0
        /// until that changes.
        /// </summary>
        public CablesPerMppTrackerModel(Guid correspondingMppTrackerGuid)
        {
            Data = new CablesPerMppTrackerModelData(correspondingMppTrackerGuid);

            DcConnectionType = DcConnectionType.None;

            Material_Dc = CableCalculations.CableMaterial.Copper;
            Material_String = CableCalculations.CableMaterial.Copper;
        }

        /// <summary>
        /// DC-Hauptleitung: Material für Kabel
        /// </summary>
        public CableCalculations.CableMaterial Material_Dc
        {
            // Each read converts the stored id string to the enum; each write stores the enum's id
            // string, so Data stays the single source of truth.
            get => Data.Material_Dc_Id.GetEnumValueByIdString<CableCalculations.CableMaterial>();
            set => Data.Material_Dc_Id = value.GetIdStringByEnumValue<CableCalculations.CableMaterial>();
        }

        /// <summary>
        /// DC-Hauptleitung: List of security devices
        /// </summary>
        public List<SecurityDevice> SecurityDevices_Dc
        {
            // Data stores tuples, so changes made to the returned SecurityDevice list persist only
            // when the list is assigned back through this setter, which converts it to id tuples.
            get { return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_Dc); }
            set { Data.SecurityDevices_Dc = SecurityDevice.GetListSecurityDeviceIds(value); }
        }

        /// <summary>
        /// DC-Hauptleitung 
        /// 
        /// Anschlussart: 
        /// ohne Anschluss, gCB, T-Plug, SPD T-Plug, SPD gCB  
        /// </summary>
        public DcConnectionType DcConnectionType
        {
            // Backed by DcConnectionTypeId in Data, converted the same way as the materials.
            get => Data.DcConnectionTypeId.GetEnumValueByIdString<DcConnectionType>();
            set => Data.DcConnectionTypeId = value.GetIdStringByEnumValue<DcConnectionType>();
        }

        /// <summary>
        /// is true if gCB connection type
        /// </summary>
        public bool DcConnection_GCB => DcConnectionType == DcConnectionType.GCB || DcConnectionType == DcConnectionType.GCB_spd;

        /// <summary>
        /// is true if none
        /// </summary>
        public bool DcConnection_None => DcConnectionType == DcConnectionType.None;

        /// <summary>
        /// is true if T-plug connection type
        /// </summary>
        public bool DcConnection_TPlug => DcConnectionType == DcConnectionType.TPlug ||
                                          DcConnectionType == DcConnectionType.TPlug_spd;

        /// <summary>
        /// gets the resistance of the cable for dc.
        /// </summary>
        /// <returns></returns>
        public double GetGetResistance_Dc()
        {
            // With no connection, the DC main line adds no resistance; for example, a stored
            // length of 50 m with type None still yields 0.
            if (DcConnection_None) return 0;

            // For any other connection type, the stored DC length and cross-section and the
            // material enum decide the result.
            return CableCalculations.GetResistance(cableLength: Data.CableLength_Dc.Value,
                                                   cableCrossSection: Data.CrossSection_Dc.Value,
                                                   cableMaterial: Material_Dc);
        }

        /// <param name="current"></param>
        /// <param name="referencePower"></param>
        /// <returns></returns>
        public double GetCrossSection_Dc(double current, double referencePower)
        {
            // Unlike the resistance method, this does not check the connection type. It returns a
            // cross-section computed from the stored DC length, the given current and reference
            // power, and the material, and it does not write the result into CrossSection_Dc.
            return CableCalculations.GetCableCrossSectionByRelativeLosses(cableLength: Data.CableLength_Dc.Value,
                                                                          current: current,
                                                                          referencePower: referencePower,
                                                                          cableMaterial: Material_Dc);
        }

        /// <summary>
        /// Material
        /// </summary>
        public CableCalculations.CableMaterial Material_String
        {
            get => Data.Material_String_Id.GetEnumValueByIdString<CableCalculations.CableMaterial>();
            set => Data.Material_String_Id = value.GetIdStringByEnumValue<CableCalculations.CableMaterial>();
        }

        /// <summary>
        /// List of security devices
        /// </summary>
        public List<SecurityDevice> SecurityDevices_String
        {
            get { return SecurityDevice.GetListSecurityDevices(Data.SecurityDevices_String); }
            set { Data.SecurityDevices_String = SecurityDevice.GetListSecurityDeviceIds(value); }
        }

        /// <summary>
        /// gets the resistance of the cable
        /// </summary>
        /// <returns></returns>
        public double GetResistance_String()
        {
            // The string line has no connection-type check, so the result always comes from the
            // stored string length and cross-section, including the default length of 0.
            return CableCalculations.GetResistance(cableLength: Data.CableLength_String.Value, 
                                                   cableCrossSection: Data.CrossSection_String.Value,
                                                   cableMaterial: Material_String);
        }

        /// <param name="current"></param>
        /// <param name="referencePower"></param>
        /// <returns></returns>
        public double GetCrossSection_String(double current, double referencePower)
        {
            // Same calculation as GetCrossSection_Dc but using the string line's length and
            // material; the caller must store the result if it is needed.
            return CableCalculations.GetCableCrossSectionByRelativeLosses(cableLength: Data.CableLength_String.Value, 
                                                                          current: current, 
                                                                          referencePower: referencePower, 
                                                                          cableMaterial: Material_String);
        }
    }

    #endregion CablesPerMppTrackerModel
}
