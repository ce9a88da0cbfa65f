namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents a minimal database entry with favorite status.
    /// </summary>
    public class DbEntryMinimalWithFavorite : BravoMex.PV.Models.DbEntryMinimal
    {
        /// <summary>
        /// Both flags default to false; they add display state to the base entry and are not stored
        /// by the base class.
        /// </summary>
        private bool _isFavorite;
        private bool _isInProjectFileOnly;

        /// <summary>The company's city, searched by the company filter.</summary>
        public string City { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether the entry is marked as favorite.
        /// </summary>
        public bool IsFavorite
        {
            get
            {
                return _isFavorite;
            }
            set
            {
                _isFavorite = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the entry is present in the project file only.
        /// </summary>
        public bool IsInProjectFileOnly
        {
            get
            {
                return _isInProjectFileOnly;
            }
            set
            {
                _isInProjectFileOnly = value;
            }
        }
    }
}
