/*
 * Drives the power optimizer entry view. It offers the optimizer modes for display, loads the view
 * settings for that entry type, and shows at most one of two extra property groups. Which group is
 * visible follows the ID of the selected company and is rechecked whenever SelectedCompany
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewPowerOptimizerBusinessLogic : DbEntryViewProductBaseWithEtaCurveBusinessLogic<ProductPowerOptimizerViewModel<ProductsPowerOptimizer>, ProductsPowerOptimizer>
    {
        #region Fields
        private Dictionary<Enum, string> _powerOptimizerModes;
        private Visibility _zalbeRaPropertiesVisibility;
        private Visibility _tigoPropertiesVisibility;
        #endregion


        #region CTOR.
        
        public DbEntryViewPowerOptimizerBusinessLogic() : base(PublicViewId.DbEntryViewPowerOptimizerWindow)
        {
            if (IsInDesignMode) { return; }

            IsLoading = true;

            PowerOptimizerModes = EnumExtensions.GetEnumDictionaryForDisplay(typeof(PowerOptimizerMode));
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.PowerOptimizer];

            PropertyChanged += OnPropertyChanged;
            // The base constructor has already chosen a company before this handler exists, so
            // CheckSelectedCompany is called once here to match the visibility to it.
            CheckSelectedCompany();

            IsLoading = false;
        }

        #endregion


        #region Properties
        public Dictionary<Enum, string> PowerOptimizerModes
        {
            get { return _powerOptimizerModes; }
            set { Set(ref _powerOptimizerModes, value); }
        }
        public Visibility ZalbeRaPropertiesVisibility { get => _zalbeRaPropertiesVisibility; set => Set(ref _zalbeRaPropertiesVisibility, value); }
        public Visibility TigoPropertiesVisibility { get => _tigoPropertiesVisibility; set => Set(ref _tigoPropertiesVisibility, value); }
        #endregion


        #region Private Methods
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedCompany))
            {
                CheckSelectedCompany();
            }
        }

        private void CheckSelectedCompany()
        {
            // Both groups start collapsed, so switching to any other company hides whatever was
            // shown before.
            TigoPropertiesVisibility = Visibility.Collapsed;
            ZalbeRaPropertiesVisibility = Visibility.Collapsed;

            // Ist ZalbeRa gewählt
            if (SelectedCompany.Id == new Guid("6bf1a8ba-431b-49f9-9643-52462d7b2d67"))
            {
                // Returning keeps the other group collapsed.
                ZalbeRaPropertiesVisibility = Visibility.Visible;
                return;
            }
            // This second fixed ID shows the other group. With neither ID both groups stay
            // collapsed.
            if (SelectedCompany.Id == new Guid("dc571c34-4555-44fc-a668-c3d3c3d00628"))
            {
                TigoPropertiesVisibility = Visibility.Visible;
                return;
            }

        }

        #endregion
    }
}
