/*
 * Backs the entry view for electric vehicles and charging stations. It takes the view settings
 * stored for that entry type from the program's INI data and offers the LadeTechnik enum as a
 * display dictionary for selection.
 */
using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewCarBusinessLogic : DbEntryViewProductBaseBusinessLogic<ProductCarAndStationViewModel<ProductsCarAndStation>, ProductsCarAndStation>
    {
        #region Fields
        private Dictionary<Enum, string> _ladeTechniken;
        #endregion


        #region CTOR.
        
        public DbEntryViewCarBusinessLogic() : base(PublicViewId.DbEntryViewCarAndStationWindow)
        {
            // In the designer no program data exist, so setup stops here.
            if (IsInDesignMode) { return; }

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ElectricVehicle];
            LadeTechniken = EnumExtensions.GetEnumDictionaryForDisplay(typeof(LadeTechnik));
        }

        #endregion


        #region Properties
        public Dictionary<Enum, string> LadeTechniken
        {
            get { return _ladeTechniken; }
            set { Set(ref _ladeTechniken, value); }
        }
        #endregion
    }
}
