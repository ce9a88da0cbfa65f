using System;

namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Window model for a DBpv account. The mode is fixed at construction, while DbUserId and Name
    /// stay open for the dialog to fill in.
    /// </summary>
    public class DbUserIdEditWindowModel
    {
        #region Public properties

        /// <summary>
        /// Holds the editing mode of the window.
        /// </summary>
        public enum DbUserIdEditMode
        {
            /// <summary>
            /// The default mode is to allow adding a new DB UserId world-wide to DBpv.
            /// Version numbers are automatically set and increased.
            /// ValidateManually can be set to false to disable validating the DbUserId.
            /// </summary>
            AddNew = 0,
            /// <summary>
            /// This requires to validate and verify the DbUserId by querying DBpv.
            /// After that one can add entries to the existing DbUserId which are synchronized through DBpv.
            /// </summary>
            AddExisting = 1,
            /// <summary>
            /// One can change the display name of one's DBpv account.
            /// </summary>
            EditName = 2
        }

        /// <summary>
        /// Holds the editing mode of the window.
        /// </summary>
        public DbUserIdEditMode Mode
        {
            get
            {
                return _mode;
            }
        }
        /// <summary>
        /// Readonly, so a window never switches between adding and renaming once it is created.
        /// </summary>
        protected readonly DbUserIdEditMode _mode;

        /// <summary>
        /// The user's DbUserId he wants to add.
        /// Only available if not running in EditName mode.
        /// </summary>
        public string DbUserId { get; set; }

        /// <summary>
        /// The user's user name.
        /// </summary>
        public string Name { get; set; }

        #endregion

        #region Ctor

        /// <summary>
        /// The mode cannot be changed later, so a different mode needs a new model instance.
        /// </summary>
        public DbUserIdEditWindowModel(DbUserIdEditMode mode)
		{
			_mode = mode;
		}

        #endregion
    }
}
