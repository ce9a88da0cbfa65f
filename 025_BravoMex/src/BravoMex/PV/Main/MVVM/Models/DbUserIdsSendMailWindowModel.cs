using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents a model for the DbUserIdsSendMailWindow.
    /// </summary>
    public class DbUserIdsSendMailWindowModel
    {
        /// <summary>
        /// There is no initializer, so DbUserIds is null until a list is assigned; consumers should
        /// check it before enumerating.
        /// </summary>
        private List<DbUserIdEntry> _dbUserIds;

        /// <summary>
        /// Gets or sets the list of DbUserIdEntry objects.
        /// </summary>
        public List<DbUserIdEntry> DbUserIds
        {
            get
            {
                return _dbUserIds;
            }
            set
            {
                _dbUserIds = value;
            }
        }
    }
}
