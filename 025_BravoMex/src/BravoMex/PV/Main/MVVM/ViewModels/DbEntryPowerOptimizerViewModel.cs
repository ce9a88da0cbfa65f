/*
 * Holds the power-optimizer fields of a product database entry for an edit view, with eta-curve
 * handling supplied by its base class. Each entity-backed setter writes to Model.DbEntry and then
 * to its backing field through Set. The constructor copies the stored values in Initialize, which
 * also starts the eta curves, and then reads the view settings. It then decides which
 * company-specific field groups are shown by comparing SelectedCompany.Id with two fixed Guids. A
 * PropertyChanged handler repeats that decision whenever SelectedCompany changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    using DB.Entities.Database;
    using Infrastructure.Resources.Translation;
    using Models.Validation;
    using Models.Enums;
    using Models;
    using GalaSoft.MvvmLight.Command;
    using Infrastructure.Messenger.Tokens;
    using Infrastructure.Messenger.Messages;
    using Infrastructure.Messenger;
    using Models.Extensions;
    using GalaSoft.MvvmLight.Messaging;
    using DB;
    using Infrastructure.DataStorage;
    using ProgramManagement;
    using Infrastructure.Common;
    using BravoMex.Infrastructure.Shared.Extensions;
    using BravoMex.PV.Models.Configs.Gui;

    /// <summary>
    /// Typed on ProductsPowerOptimizer, so Model.DbEntry is that entity. InitEtaCurves and
    /// SelectedCompany come from the base chain.
    /// </summary>
    public class DbEntryPowerOptimizerViewModel :
       DbEntryProductBaseWithEtaCurveViewModel<ProductsPowerOptimizer>
    {
        private bool _moduleIntegrated;
        public bool ModuleIntegrated
        {
            get { return _moduleIntegrated; }
            set
            {
                Model.DbEntry.ModuleIntegrated = value;
                Set(ref _moduleIntegrated, value);
            }
        }

        private PowerOptimizerMode _powerOptimizerMode;
        public PowerOptimizerMode PowerOptimizerMode
        {
            get { return _powerOptimizerMode; }
            set
            {
                Model.DbEntry.PowerOptimizerMode = value;
                Set(ref _powerOptimizerMode, value);
            }
        }

        /// <summary>
        /// Choice list for the PowerOptimizerMode selector; it is view-only and never stored in the
        /// entity.
        /// </summary>
        private Dictionary<Enum, string> _powerOptimizerModes;
        public Dictionary<Enum, string> PowerOptimizerModes
        {
            get { return _powerOptimizerModes; }
            set { Set(ref _powerOptimizerModes, value); }
        }

        private double _ratedDCOutputPower;
        public double RatedDCOutputPower
        {
            get { return _ratedDCOutputPower; }
            set
            {
                Model.DbEntry.RatedDCOutputPower = value;
                Set(ref _ratedDCOutputPower, value);
            }
        }

        private double _maxInputCurrent;
        public double MaxInputCurrent
        {
            get { return _maxInputCurrent; }
            set
            {
                Model.DbEntry.MaxInputCurrent = value;
                Set(ref _maxInputCurrent, value);
            }
        }

        private double _maxInputVoltage;
        public double MaxInputVoltage
        {
            get { return _maxInputVoltage; }
            set
            {
                Model.DbEntry.MaxInputVoltage = value;
                Set(ref _maxInputVoltage, value);
            }
        }

        private double _maxOutputCurrent;
        public double MaxOutputCurrent
        {
            get { return _maxOutputCurrent; }
            set
            {
                Model.DbEntry.MaxOutputCurrent = value;
                Set(ref _maxOutputCurrent, value);
            }
        }

        private double _maxOutputVoltage;
        public double MaxOutputVoltage
        {
            get { return _maxOutputVoltage; }
            set
            {
                Model.DbEntry.MaxOutputVoltage = value;
                Set(ref _maxOutputVoltage, value);
            }
        }

        private double _vocReduction;
        public double VocReduction
        {
            get { return _vocReduction; }
            set
            {
                Model.DbEntry.VocReduction = value;
                Set(ref _vocReduction, value);
            }
        }

        private double _u_MPP_Min;
        public double U_MPP_Min
        {
            get { return _u_MPP_Min; }
            set
            {
                Model.DbEntry.U_MPP_Min = value;
                Set(ref _u_MPP_Min, value);
            }
        }

        private double _u_MPP_Max;
        public double U_MPP_Max
        {
            get { return _u_MPP_Max; }
            set
            {
                Model.DbEntry.U_MPP_Max = value;
                Set(ref _u_MPP_Max, value);
                // Also announces U_MPP_Min as changed, so bindings on the minimum are re-read
                // whenever the maximum moves, even though U_MPP_Min's own value is untouched.
                RaisePropertyChanged(nameof(U_MPP_Min));
            }
        }

        private double _maxMismatch;
        public double MaxMismatch
        {
            get { return _maxMismatch; }
            set
            {
                Model.DbEntry.MaxMismatch = value;
                Set(ref _maxMismatch, value);
            }
        }

        /// <summary>
        /// Bound to the fields shown only when ZalbeRaPropertiesVisibility is Visible.
        /// </summary>
        private bool _zalberaIndOP;
        public bool ZalbeRaIndOP
        {
            get { return _zalberaIndOP; }
            set
            {
                Model.DbEntry.ZalbeRaIndOP = value;
                Set(ref _zalberaIndOP, value);
            }
        }

        private double _maxOutputCurrentATThirdpartyInverter;
        public double ZalbeRaMaxOutputCurrentAtThirdPartyInverter
        {
            get { return _maxOutputCurrentATThirdpartyInverter; }
            set
            {
                Model.DbEntry.ZalbeRaMaxOutputCurrentAtThirdPartyInverter = value;
                Set(ref _maxOutputCurrentATThirdpartyInverter, value);
            }
        }

        /// <summary>
        /// View-only flag that is not stored in the entity; within this class only
        /// SetProductVisibility assigns it.
        /// </summary>
        private Visibility _zalbeRaPropertiesVisibility;
        public Visibility ZalbeRaPropertiesVisibility
        {
            get { return _zalbeRaPropertiesVisibility; }
            set { Set(ref _zalbeRaPropertiesVisibility, value); }
        }

        /// <summary>
        /// View-only flag like the one above, also assigned only by SetProductVisibility.
        /// </summary>
        private Visibility _tigoPropertiesVisibility;
        public Visibility TigoPropertiesVisibility
        {
            get { return _tigoPropertiesVisibility; }
            set { Set(ref _tigoPropertiesVisibility, value); }
        }

        /// <summary>
        /// Passes the power-optimizer CRUD handshake token to the base. Initialize dereferences
        /// Model.DbEntry immediately, so the entity must be set up by then.
        /// </summary>
        public DbEntryPowerOptimizerViewModel():
            base(HandshakeToken.DbEntryPowerOptimizerCrudView)
        {
            ViewModelLocatorHelper.AssertViewModelIsRegistered(ViewModelLocator.DbEntryPowerOptimizerCrudKeyPage);
            Initialize();

            // Settings for this view are looked up by DbEntryType.PowerOptimizer after the fields
            // have been copied.
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.PowerOptimizer];

            // Runs once here before the handler below is attached, so the initial visibility comes
            // from the company selected at construction.
            SetProductVisibility();

            // Reacts only when the changed property is SelectedCompany; notifications for every
            // other property name pass through without effect.
            PropertyChanged += (a, b) =>
            {
                if (b.PropertyName == nameof(SelectedCompany))
                    SetProductVisibility();
            };
        }

        /// <summary>
        /// Starts with both groups collapsed and turns on at most one, because the two Guids
        /// differ. Any other company leaves both hidden. Example: a company whose Id equals the
        /// first Guid ends with ZalbeRaPropertiesVisibility Visible and TigoPropertiesVisibility
        /// Collapsed. SelectedCompany must not be null here, since its Id is read directly.
        /// </summary>
        private void SetProductVisibility()
        {
            TigoPropertiesVisibility = Visibility.Collapsed;
            ZalbeRaPropertiesVisibility = Visibility.Collapsed;

            // The Guid is parsed again on each call and compared by value, so any company object
            // carrying that Id matches.
            if (SelectedCompany.Id == Guid.Parse("aed3d1fa-96e6-471b-89a3-afae2e018ab2"))
            {
                ZalbeRaPropertiesVisibility = Visibility.Visible;
            }
            if (SelectedCompany.Id == Guid.Parse("e3d6f2b6-31a3-43bb-acb7-fb02fea5bfa8"))
            {
                TigoPropertiesVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same copy pattern as the other entry view models: every value goes through its property
        /// setter while IsLoading is true.
        /// </summary>
        private void Initialize()
        {
            IsLoading = true;
            //---properties---//
            PowerOptimizerMode = Model.DbEntry.PowerOptimizerMode;
            // Built from the PowerOptimizerMode enum type rather than a fixed list; like the other
            // choice lists, it is not stored in the entity.
            PowerOptimizerModes = EnumExtensions.GetEnumDictionaryForDisplay(typeof(PowerOptimizerMode));
            ModuleIntegrated = Model.DbEntry.ModuleIntegrated;
            RatedDCOutputPower = Model.DbEntry.RatedDCOutputPower;
            MaxInputCurrent = Model.DbEntry.MaxInputCurrent;
            MaxInputVoltage = Model.DbEntry.MaxInputVoltage;
            MaxOutputCurrent = Model.DbEntry.MaxOutputCurrent;
            MaxOutputVoltage = Model.DbEntry.MaxOutputVoltage;
            VocReduction = Model.DbEntry.VocReduction;
            U_MPP_Min = Model.DbEntry.U_MPP_Min;
            U_MPP_Max = Model.DbEntry.U_MPP_Max;
            MaxMismatch = Model.DbEntry.MaxMismatch;

            // Copied whatever company is selected, so these values stay in the view model and
            // entity even while their fields are collapsed.
            ZalbeRaIndOP = Model.DbEntry.ZalbeRaIndOP;
            ZalbeRaMaxOutputCurrentAtThirdPartyInverter = Model.DbEntry.ZalbeRaMaxOutputCurrentAtThirdPartyInverter;

            IsLoading = false;

            // Called only after IsLoading is back to false, unlike the field copies above; the
            // eta-curve setup itself lives in the base class.
            InitEtaCurves();
        }
    }
}
