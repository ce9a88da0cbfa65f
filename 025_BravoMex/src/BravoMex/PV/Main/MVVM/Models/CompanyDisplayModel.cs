namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents a class that displays company information.
    /// </summary>
    public class CompanyDisplayModel
    {
        /// <summary>
        /// Enumerates the possible states of the company display.
        /// </summary>
        public enum State
        {
            /// <summary>
            /// The values start at 1, so a State left at its default of 0 matches none of the named
            /// members.
            /// </summary>
            SystemDatabaseEntry = 1,
            OwnDatabaseEntryAndInDatabase = 2,
            Else = 3
        }

        /// <summary>
        /// There is no constructor, so Company stays null until it is assigned.
        /// </summary>
        private BravoMex.PV.Models.ViewModels.CompanyViewModel<BravoMex.PV.Models.Company> _company;
        private State _companyState;

        /// <summary>
        /// Gets or sets the company view model.
        /// </summary>
        public BravoMex.PV.Models.ViewModels.CompanyViewModel<BravoMex.PV.Models.Company> Company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// Gets or sets the state of the company.
        /// </summary>
        public State CompanyState
        {
            get { return _companyState; }
            set { _companyState = value; }
        }

        /// <summary>
        /// Gets the name of the company.
        /// </summary>
        public string CompanyName
        {
            get
            {
                // The null-conditional operator returns null instead of throwing while Company has
                // not been set.
                return Company?.Name;
            }
        }
    }
}
