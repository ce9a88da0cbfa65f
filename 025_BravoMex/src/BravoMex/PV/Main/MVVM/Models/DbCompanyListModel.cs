namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents a model for a list of companies in the database.
    /// </summary>
    public class DbCompanyListModel
    {
        /// <summary>
        /// These values are fixed at construction, and none of them is checked for null.
        /// </summary>
        private readonly BravoMex.PV.Models.Company _company;
        private readonly DbProductListAccessMode _accessMode;
        private readonly ProgramManagement.Interfaces.IDbUsers _dbUsers;

        /// <summary>
        /// Initializes a new instance of the <see cref="DbCompanyListModel"/> class.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="dbUsers">The database users.</param>
        public DbCompanyListModel(BravoMex.PV.Models.Company company, DbProductListAccessMode accessMode, ProgramManagement.Interfaces.IDbUsers dbUsers)
        {
            // The constructor stores the references as passed; the company and the database users
            // object remain shared with the caller.
            _company = company;
            _accessMode = accessMode;
            _dbUsers = dbUsers;
        }

        /// <summary>
        /// Gets the company.
        /// </summary>
        public BravoMex.PV.Models.Company Company
        {
            get
            {
                return _company;
            }
        }

        /// <summary>
        /// Gets the access mode.
        /// </summary>
        public DbProductListAccessMode AccessMode
        {
            get
            {
                return _accessMode;
            }
        }

        /// <summary>
        /// Gets the database users.
        /// </summary>
        public ProgramManagement.Interfaces.IDbUsers DbUsers
        {
            get
            {
                return _dbUsers;
            }
        }
    }
}
