namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    using QuareTix.Common;

    /// <summary>
    /// Holds information about the programmer of the program.
    /// </summary>
    public class CompanyInformation : ICompany
    {
        #region Properties

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The Address.
        /// </value>
        public string Address1 { get; set; }

        /// <summary>
        /// Gets or sets the address2.
        /// </summary>
        /// <value>
        /// The Address2.
        /// </value>
        public string Address2 { get; set; }

        /// <summary>
        /// Gets or sets the address3.
        /// </summary>
        /// <value>
        /// The Address3.
        /// </value>
        public string Address3 { get; set; }

        /// <summary>
        /// Gets or sets the company.
        /// </summary>
        /// <value>
        /// The Company.
        /// </value>
        public string Company { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The Email.
        /// </value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>
        /// The Fax.
        /// </value>
        public string Fax { get; set; }

        /// <summary>
        /// Gets or sets the internet.
        /// </summary>
        /// <value>
        /// The Internet.
        /// </value>
        public string Internet { get; set; }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>
        /// The Phone.
        /// </value>
        public string Phone { get; set; }

        #endregion
    }
}
