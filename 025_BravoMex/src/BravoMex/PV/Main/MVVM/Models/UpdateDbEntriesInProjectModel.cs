/*
 * Bundles the inputs for updating a project's DB entries: the user id entries, the old and new
 * entry lists, and a 3D-system flag, all fixed at construction.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class UpdateDbEntriesInProjectModel
    {
        #region Public properties

        public IEnumerable<DbUserIdEntry> UserIds
        {
            get
            {
                return _userIds;
            }
        }
        protected readonly IEnumerable<DbUserIdEntry> _userIds;

        public List<DbEntry> OldDbEntries
        {
            get
            {
                return _oldDbEntries;
            }
        }
        protected List<DbEntry> _oldDbEntries;

        public List<DbEntry> NewDbEntries
        {
            get
            {
                return _newDbEntries;
            }
        }
        protected List<DbEntry> _newDbEntries;

        public bool Is3dSystem
        {
            get
            {
                return _is3dSystem;
            }
        }
        protected readonly bool _is3dSystem;

        #endregion

        #region Ctor

        /// <summary>
        /// Each argument is stored as given, with no null check, so the lists stay shared: changes
        /// the caller makes to them show through OldDbEntries and NewDbEntries, and the other way
        /// round.
        /// </summary>
        public UpdateDbEntriesInProjectModel(IEnumerable<DbUserIdEntry> userIds, List<DbEntry> oldDbEntries, List<DbEntry> newDbEntries, bool is3dSystem)
        {
            _userIds = userIds;
            _oldDbEntries = oldDbEntries;
            _newDbEntries = newDbEntries;
            _is3dSystem = is3dSystem;
        }

        #endregion
    }
}
