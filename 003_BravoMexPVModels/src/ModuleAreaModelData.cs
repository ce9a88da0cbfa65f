/*
 * Holds the editable inputs of one module area: its id and name, a set of sub-models (module,
 * losses, tracking, roof, shading, bifaciality, degradation), GUI value objects with their ranges
 * and defaults, and a few status flags. Only the internal constructor that takes an id and a name
 * fills these in; the public parameterless one leaves every reference null. Every property except
 * the generator power is a plain read-write pass-through to its field, with no checks and no
 * change notification, so callers can swap any sub-model or input object wholesale.
 */
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Linq.Expressions;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.ProjectModel;

namespace BravoMex.PV.Models
{
    public class ModuleAreaModelData
    {
        private Guid _id;
        private string _name;
        private PvModuleModel _pvModuleModel;
        private PvModuleLossesModel _pvModuleLossesModel;
        private PvTrackingModel _pvTrackingModel;
        private Roof2DModel _roof2DModel;
        private ShadingModel _shadingModel;
        private BifacialityModel _bifacialityModel;
        private PvModuleDegradationModel _pvModuleDegradationModel;
        private ValueForGui<double> _ratioPVToConsumption;
        private ValueForGui<int> _EinbausituationDirekt;
        /// <summary>
        /// Readonly and exposed only through a getter, so it is set in the internal constructor
        /// alone; an instance made with the parameterless constructor keeps it null for good, and
        /// no caller can replace it.
        /// </summary>
        private readonly ValueForGui<double> _generatorleistung;
        private PvSystemDesignType _referenceValueType;
        private bool _hasPhotoplan;
        private bool _isWarning;
        private bool _hatImportiertEnModuleGewechselt;
        private ValueForGui<int> _modulanzahlDirektEingabe;
        private ValueForGui<int> _modulausrichtungDirektEingabe;
        private ValueForGui<int> _modulneigungDirektEingabe;
        private ValueForGui<double> _ownConsumption;

        /// <summary>
        /// Leaves all sub-models and inputs null, the flags false and PvSystemDesignType at its
        /// enum's zero value; code using this constructor must assign the sub-models before reading
        /// them, since no property guards against null.
        /// </summary>
        public ModuleAreaModelData()
        {
        }

        /// <summary>
        /// Each call creates new sub-model and input objects, so two areas built this way never
        /// share state and editing one leaves the other unchanged.
        /// </summary>
        internal ModuleAreaModelData(Guid anId, string name)
        {
            Id = anId;
            Name = name;
            PvModuleModel = new PvModuleModel();
            PvTrackingModel = new PvTrackingModel();
            Roof2DModel = new Roof2DModel();
            ShadingModel = new ShadingModel();
            PvModuleLossesModel = new PvModuleLossesModel();
            BifacialityModel = new BifacialityModel();
            PvModuleDegradationModel = new PvModuleDegradationModel();
            // Tilt input limited to 0 through 90 degrees, starting at 30.
            ModulneigungDirekteEingabe = new ValueForGui<int>(p => Resources.RS_Neigung)
            {
                Min = 0,
                Max = 90,
                Value = 30,
                UnitText = "°"
            };
            // Orientation in degrees from -90 to 360 (north facing is 360, as the tracking
            // defaults set it), defaulting to 180.
            ModulausrichtungDirekteEingabe = new ValueForGui<int>(p => Resources.RS_Ausrichtung)
            {
                Min = -90,
                Max = 360,
                UnitText = "°",
                Value = 180
            };
            // Only a label delegate is given here; no range, unit or starting value is set, unlike
            // the other direct inputs.
            EinbausituationDirekteEingabe = new ValueForGui<int>(p => Resources.RS_Einbausituation);
            // Module count input limited to 1 through 999, starting at 18.
            ModulanzahlDirekteEingabe = new ValueForGui<int>(
                p => Resources.RS_Modulanzahl)
            {
                Min = 1,
                Max = 999,
                Value = 18
            };
            IsWarning = false;
            PvSystemDesignType = PvSystemDesignType.Modulanzahl;
            // Written straight to the backing fields with the label-less constructor; the ratio
            // runs from 1 to 300 percent (default 65) and own consumption from 0 to 15000 kWh/a
            // (default 5000).
            _ratioPVToConsumption = new ValueForGui<double>
            {
                Min = 1,
                Max = 300,
                UnitText = "%",
                Value = 65
            };
            _ownConsumption = new ValueForGui<double>
            {
                Min = 0,
                Max = 15000,
                UnitText = "kWh/a",
                Value = 5000
            };
            // Built with three resource delegates instead of setting UnitText, and stored in the
            // readonly field, so this is its only assignment.
            _generatorleistung = new ValueForGui<double>(
                p => Resources.RS_GewuenschteGeneratorleistung,
                p => Resources.RS_GewuenschteGeneratorleistung,
                p => Resources.RS_kWp)
            {
                Min = 1,
                Max = 100,
                Value = 500
            };
            HasPhotoplan = false;
        }

        public Guid Id
        {
            get => _id;
            set => _id = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public PvModuleModel PvModuleModel
        {
            get => _pvModuleModel;
            set => _pvModuleModel = value;
        }

        public PvModuleLossesModel PvModuleLossesModel
        {
            get => _pvModuleLossesModel;
            set => _pvModuleLossesModel = value;
        }

        public PvTrackingModel PvTrackingModel
        {
            get => _pvTrackingModel;
            set => _pvTrackingModel = value;
        }

        public Roof2DModel Roof2DModel
        {
            get => _roof2DModel;
            set => _roof2DModel = value;
        }

        public ShadingModel ShadingModel
        {
            get => _shadingModel;
            set => _shadingModel = value;
        }

        public BifacialityModel BifacialityModel
        {
            get => _bifacialityModel;
            set => _bifacialityModel = value;
        }

        public PvModuleDegradationModel PvModuleDegradationModel
        {
            get => _pvModuleDegradationModel;
            set => _pvModuleDegradationModel = value;
        }

        public ValueForGui<double> RatioPVToConsumption
        {
            get => _ratioPVToConsumption;
            set => _ratioPVToConsumption = value;
        }

        public ValueForGui<int> EinbausituationDirekteEingabe
        {
            get => _EinbausituationDirekt;
            set => _EinbausituationDirekt = value;
        }

        public ValueForGui<double> GewuenschteGeneratorleistung => _generatorleistung;

        public PvSystemDesignType PvSystemDesignType
        {
            get => _referenceValueType;
            set => _referenceValueType = value;
        }

        public bool HasPhotoplan
        {
            get => _hasPhotoplan;
            set => _hasPhotoplan = value;
        }

        public bool IsWarning
        {
            get => _isWarning;
            set => _isWarning = value;
        }

        public bool HasImportedAndChangedModule
        {
            get => _hatImportiertEnModuleGewechselt;
            set => _hatImportiertEnModuleGewechselt = value;
        }

        public ValueForGui<int> ModulanzahlDirekteEingabe
        {
            get => _modulanzahlDirektEingabe;
            set => _modulanzahlDirektEingabe = value;
        }

        public ValueForGui<int> ModulausrichtungDirekteEingabe
        {
            get => _modulausrichtungDirektEingabe;
            set => _modulausrichtungDirektEingabe = value;
        }

        public ValueForGui<int> ModulneigungDirekteEingabe
        {
            get => _modulneigungDirektEingabe;
            set => _modulneigungDirektEingabe = value;
        }

        public ValueForGui<double> OwnConsumption
        {
            get => _ownConsumption;
            set => _ownConsumption = value;
        }
    }
}
