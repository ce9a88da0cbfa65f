/*
 * Decides which inverter wiring a project uses for results. It returns the plain wirings from
 * AllInverterModel unless the system has 3D and direct shading values, in which case the 3D
 * shading model builds the shaded set. Overloads can also force the plain set or read from another
 * ProjectModel. A size check compares the chosen wiring against inverter and MPP-tracker limits.
 */
#region

using System;
using System.Linq;

#endregion

namespace BravoMex.PV.Models
{
    public class VerschaltungsGetter
    {
        #region Fields

        private ProjectModel _model;
        /// <summary>
        /// Defaults of 20 inverters and 40 MPP trackers apply when the single-argument constructor
        /// is used.
        /// </summary>
        private int _maxInverters=20;
        private int _maxMppTrackers = 40;

        #endregion

        #region Constructors and Destructors

        public VerschaltungsGetter(ProjectModel model)
        {
            _model = model;
        }

        public VerschaltungsGetter(ProjectModel model, int maxInverters, int maxMpps)
        {
            _model = model;
            _maxInverters = maxInverters;
            _maxMppTrackers = maxMpps;
        }

        #endregion

        public int MaxNumberOfInverterForResults
        {
            get { return _maxInverters; }
        }


        public int MaxNumberOfMppTrackersForResults
        {
            get { return _maxMppTrackers; }
        }

        #region Public Methods and Operators

        public bool IsModelClassVerschaltung()
        {
            // True, meaning plain wiring, unless both 3D is available and direct shading values
            // exist.
            return !_model.SystemTypeInfo.Has3D || !_model.Visual3DModel.Data.HasDirectShadingValues;
        }

        public WRVerschaltungen GetVerschaltung()
        {
            if (!IsModelClassVerschaltung())
            {
                return _model.Visual3DModel.Data.Visual3DShadingModel.GetPvSystems();
            }
            return _model.AllInverterModel.Data.Verschaltungen;
        }

        public WRVerschaltungen GetVerschaltung(bool withoutShadows)
        {
            if (!withoutShadows)
            {
                return GetVerschaltung();
            }
            return _model.AllInverterModel.Data.Verschaltungen;

        }
       
        /// <summary>
        /// The plain-or-shaded decision still comes from the constructor's _model; only the wiring
        /// itself is read from the passed model.
        /// </summary>
        public WRVerschaltungen GetVerschaltung(ProjectModel model)
        {
            if (!IsModelClassVerschaltung())
            {
                return model.Visual3DModel.Data.Visual3DShadingModel.GetPvSystems();
            }
            return model.AllInverterModel.Data.Verschaltungen;
        }

        public WRVerschaltungen GetVerschaltung(ProjectModel model, bool withoutShadows)
        {
            if (!withoutShadows)
            {
                return GetVerschaltung(model);
            }
            return model.AllInverterModel.Data.Verschaltungen;

        }

        public bool MoreThanMaxInvertersOrMppTrackers(bool withoutShadow)
        {
            var verschaltung = GetVerschaltung(_model, withoutShadow);

            // MPP trackers are counted as Quantity times tracker count for each entry, so one
            // entry with Quantity 3 and 2 trackers counts 6. Exceeding this limit returns true
            // before inverters are counted.
            if (verschaltung.Sum(x => x.Sum(y => y.Data.Quantity*y.Data.ListOfMppTrackers.Count)) > MaxNumberOfMppTrackersForResults)
            {
                return true;
            }
            
            // Counts inverter entries, not their Quantity, so the entry above counts as one
            // inverter.
            return  verschaltung.SelectMany(verschaltung1 => verschaltung1).Count() >MaxNumberOfInverterForResults;
        }
        #endregion
    }
}
