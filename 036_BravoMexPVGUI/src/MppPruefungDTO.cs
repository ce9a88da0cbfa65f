/*
 * Gathers the inputs for checking one MPP tracker's current and power limits, which ValidateMppI
 * and ValidateMppPower read from their constructors. MaxStrom and MaxLeistung pick their source
 * from OneMpp: when it is false they read the MppWrapper totals, and when it is true they return
 * the plain DC maxima. Every member is a mutable property with no checks, so callers must fill the
 * ones a path reads before handing the object on.
 */
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using BravoMex.PV.ProjectModel;

namespace BravoMex.PV.GUI
{
    public class MppPruefungDTO
    {
        ModuleAreaModel _areaModel;

        public ModuleAreaModel AreaModel
        {
            get { return _areaModel; }
            set { _areaModel = value; }
        }
        double _maxDcCurrent;

        public double MaxDcCurrent
        {
            get { return _maxDcCurrent; }
            set { _maxDcCurrent = value; }
        }
        double _maxDcPower;

        public double MaxDcPower
        {
            get { return _maxDcPower; }
            set { _maxDcPower = value; }
        }
        double _maxDcVoltage;

        public double MaxDcVoltage
        {
            get { return _maxDcVoltage; }
            set { _maxDcVoltage = value; }
        }
        PvModuleModel _pvModuleModel;

        public PvModuleModel PvModuleModel
        {
            get { return _pvModuleModel; }
            set { _pvModuleModel = value; }
        }
        MPPTrackerConfiguration m_mpp;

        public MPPTrackerConfiguration MPP
        {
            get { return m_mpp; }
            set { m_mpp = value; }
        }
        MppWrapper _mppWrapper;

        public MppWrapper MppWrapper
        {
            get { return _mppWrapper; }
            set { _mppWrapper = value; }
        }
        /// <summary>
        /// Selects which source MaxStrom and MaxLeistung return.
        /// </summary>
        bool _oneMpp;

        public bool OneMpp
        {
            get { return _oneMpp; }
            set { _oneMpp = value; }
        }
        double _uleer;

        public double ULeer
        {
            get { return _uleer; }
            set { _uleer = value; }
        }

        /// <summary>
        /// With OneMpp false this reads MppWrapper, so MppWrapper must be set first or the getter
        /// throws a NullReferenceException.
        /// </summary>
        public double MaxStrom
        {
          get
          {
              if (!OneMpp)
                  return MppWrapper.MaxCurrent;
              else
                  return MaxDcCurrent;
          }
        }

        /// <summary>
        /// ValidateMppPower divides this value by 1000 to get kW. As with MaxStrom, MppWrapper must
        /// be set whenever OneMpp is false.
        /// </summary>
        public double MaxLeistung
        {
            get
            {
                if (!OneMpp)
                    return MppWrapper.MaxPower;
                else
                    return MaxDcPower;
            }
        }
    }
}
