/*
 * Builds the combined AC panel for all inverters: three check boxes for FeedMeterIn,
 * FeedMeterInOut and the house connection, plus three security-device tables, each with its own
 * SecurityDevicePresenter on the shared CableController. Titles come from localized resources and
 * from PlanElementMapper, and two of them depend on whether a grid is present. Every control is
 * created, but only those the AllCablesModel marks as possible are added to the layout. The panel
 * stays visible only when AddedControlls is above zero. Ticking or unticking any box notifies the
 * parent ucCable through DataUpdated.
 */
using System.Windows.Forms;

using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.Plans;
using BravoMex.PV.GUI.Presenters;
using BravoMex.PV.GUI.Util;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Cable;

namespace BravoMex.PV.GUI.UserControls
{
    public partial class ucCableAcAll : ucSubCable
    {
        private readonly ucCable _mucCable;
        /// <summary>
        /// BuildUi reads its six Possible flags to decide which check boxes and tables go into the
        /// layout.
        /// </summary>
        private readonly AllCablesModel _allCablesModel;
        /// <summary>
        /// Initialize reads this flag, so the constructor must assign it before calling Initialize,
        /// as it does.
        /// </summary>
        private readonly bool _hasGrid;
        private readonly CableController _cableController;
        /// <summary>
        /// These flags give only the starting Checked states of the boxes. The fields are readonly
        /// and do not follow later clicks.
        /// </summary>
        private readonly bool _hasFeedMeterIn;
        private readonly bool _hasFeedMeterInOut;
        private readonly bool _hasHouseConnection;

        #region GroupBox text

        private string _groupBoxTextIntro;
        private string _groupBoxTextFeedMeterIn;
        private string _groupBoxTextFeedMeterInOut;
        private string _groupBoxTextHouseConnection;

        private string _groupBoxTextDistributor2Way;
        private string _groupBoxTextGenerator;
        private string _groupBoxTextFeedMeterInDistribution;

        #endregion GroupBox text


        #region Properties

        public CheckBox CheckBoxFeedMeterIn { get; private set; }
        public CheckBox CheckBoxFeedInOut { get; private set; }
        public CheckBox CheckBoxHouseConnection { get; private set; }

        public SecurityDevicePresenter Presenter_BeforeFeedMeterInOut { get; set; }
        public SecurityDevicePresenter Presenter_AfterFeedMeterInOut { get; set; }
        public SecurityDevicePresenter Presenter_AfterFeedMeterIn { get; set; }

        public ucCableSecurityDevices SecurityDevices_AfterFeedMeterInOut { get; set; }
        public ucCableSecurityDevices SecurityDevices_BeforeFeedMeterInOut { get; set; }
        public ucCableSecurityDevices SecurityDevices_AfterFeedMeterIn { get; set; }

        #endregion Properties

        public ucCableAcAll(ucCable ucCable, AllCablesModel allCablesModel, bool hasGrid, bool hasFeedMeterIn, bool hasFeedMeterInOut, bool hasHouseConnection, CableController cableController)
        {
            _mucCable = ucCable;
            _allCablesModel = allCablesModel;
            _hasGrid = hasGrid;
            _hasFeedMeterIn = hasFeedMeterIn;
            _hasFeedMeterInOut = hasFeedMeterInOut;
            _hasHouseConnection = hasHouseConnection;
            _cableController = cableController;
            // Initialize has to run before BuildUi, because BuildUi reads every title that
            // Initialize sets.
            Initialize();

            panelColor.BackColor = ProgramManagement.Gui.Colors.PlanAcAllColor;

            BuildUi();
        }

        private void Initialize()
        {
            var groupBoxText = Resources.RS_ACLeitung + " " + Resources.RS_AlleWechselrichter + " " + Resources.RS_ACLeitung2;
            this.ApplyLocalizedResources(groupBoxText);

            _groupBoxTextDistributor2Way = Resources.RS_SchaltzeichenNachZweirichtungszaehler;
            // With a grid, the generator table and the FeedMeterIn distribution table get the
            // meter-related titles. Without a grid, they use RS_SchaltzeichenAmGenerator and
            // RS_SchaltzeichenNachAcBus.
            _groupBoxTextGenerator = _hasGrid ? Resources.RS_SchaltzeichenVorZweirichtungszaehler : Resources.RS_SchaltzeichenAmGenerator;
            _groupBoxTextFeedMeterInDistribution = _hasGrid ? Resources.RS_SchaltzeichenNachEinspeisezaehler : Resources.RS_SchaltzeichenNachAcBus;

            // The check box labels come from plan element names rather than resource strings. The
            // house connection box takes the name of PlanElementType.Asfa.
            var elementMapper = new PlanElementMapper();
            _groupBoxTextFeedMeterIn = elementMapper.GetName(PlanElementType.FeedMeterIn);
            _groupBoxTextFeedMeterInOut = elementMapper.GetName(PlanElementType.FeedMeterInOut);
            _groupBoxTextHouseConnection = elementMapper.GetName(PlanElementType.Asfa);
        }

        private void BuildUi()
        {
            CheckBoxFeedMeterIn = new CheckBox()
            {
                Text = _groupBoxTextFeedMeterIn,
                Checked = _hasFeedMeterIn
            };
            // The handler is attached only after the initializer has set Checked, so the starting
            // state does not trigger DataUpdated.
            AddEventHandler(CheckBoxFeedMeterIn);

            CheckBoxFeedInOut = new CheckBox()
            {
                Text = _groupBoxTextFeedMeterInOut,
                Checked = _hasFeedMeterInOut
            };
            AddEventHandler(CheckBoxFeedInOut);

            CheckBoxHouseConnection = new CheckBox()
            {
                Text = _groupBoxTextHouseConnection,
                Checked = _hasHouseConnection
            };
            AddEventHandler(CheckBoxHouseConnection);


            // All three presenters and tables are built whether or not they are shown, so the
            // public properties are non-null after construction.
            Presenter_AfterFeedMeterIn = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.AfterFeedMeterIn);
            SecurityDevices_AfterFeedMeterIn = new ucCableSecurityDevices(Presenter_AfterFeedMeterIn, _groupBoxTextFeedMeterInDistribution);

            Presenter_BeforeFeedMeterInOut = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.BeforeFeedMeterInOut);
            SecurityDevices_BeforeFeedMeterInOut = new ucCableSecurityDevices(Presenter_BeforeFeedMeterInOut, _groupBoxTextGenerator);

            Presenter_AfterFeedMeterInOut = new SecurityDevicePresenter(_cableController, SecurityDeviceCategory.AfterFeedMeterInOut);
            SecurityDevices_AfterFeedMeterInOut = new ucCableSecurityDevices(Presenter_AfterFeedMeterInOut, _groupBoxTextDistributor2Way);

            // Dependend on available controlls, add to the table
            if (_allCablesModel.FeedMeterInPossible)
            {
                // Each box and table is added only when its matching model flag is true. The boxes
                // are added first, then the tables in the order AfterFeedMeterIn,
                // BeforeFeedMeterInOut, AfterFeedMeterInOut, which differs from the order they
                // were built in.
                AddControllToTable(CheckBoxFeedMeterIn);
            }
            if (_allCablesModel.FeedMeterInOutPossible)
            {
                AddControllToTable(CheckBoxFeedInOut);
            }
            if (_allCablesModel.HouseConnectionPossible)
            {
                AddControllToTable(CheckBoxHouseConnection);
            }
            if(_allCablesModel.SecurityDevices_AfterFeedMeterInPossible)
            {
                AddTableSecurityDevices(SecurityDevices_AfterFeedMeterIn);
            }
            if (_allCablesModel.SecurityDevices_BeforeFeedMeterInOutPossible)
            {
                AddTableSecurityDevices(SecurityDevices_BeforeFeedMeterInOut);
            }
            if (_allCablesModel.SecurityDevices_AfterFeedMeterInOutPossible)
            {
                AddTableSecurityDevices(SecurityDevices_AfterFeedMeterInOut);
            }


            // Show or hide this Control, dependend on AddedTableItems or AddedControlls depending on existing controlls
            this.Visible = (AddedControlls > 0);
        }
        /// <summary>
        /// Removing the handler before adding it keeps it attached only once, even if this runs
        /// again for the same box. Removing a delegate that is not attached has no effect.
        /// </summary>
        private void AddEventHandler(CheckBox c)
        {
            c.CheckedChanged -= new System.EventHandler(this.DataUpdated);
            c.CheckedChanged += new System.EventHandler(this.DataUpdated);
        }
        /// <summary>
        /// A change in any of the three boxes goes straight to the parent's
        /// SetUserInputACLeitungAll. Neither the sender nor the event data is inspected.
        /// </summary>
        protected override void DataUpdated(object sender, System.EventArgs e)
        {
            _mucCable.SetUserInputACLeitungAll();
        }
    }
}
