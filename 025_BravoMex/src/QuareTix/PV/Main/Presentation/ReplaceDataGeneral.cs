/*
 * Plain field holders with no logic, gathering planner, customer, project and general texts plus
 * image and logo paths that are substituted into a FlowDocument. Every field starts null except
 * the address arrays.
 */
using System.Windows.Documents;


namespace QuareTix.PV.Main.Presentation
{
    //intern wichtig um andere richtige Daten in den FlowDocument zu ersetzen

    public class ReplaceDataSystemPlanner
    {
        public string Company;
        public string Address1;
        public string Address2;
        public string AddressCountry;
        public string ContactPerson;
        public string Phone;
        public string Fax;
        public string Mail;

        public string LogoFilePath;
    }

    public class ReplaceDataCustomer
    {
        public string Company;
        /// <summary>
        /// Fixed at five entries, each null until assigned; code filling it must stay within
        /// indexes 0 to 4.
        /// </summary>
        public string[] Address = new string[5];
        public string Number;
        public string ContactPerson;
        public string Phone;
        public string Fax;
        public string Mail;

        public string LogoFilePath;
    }

    public class ReplaceDataProject
    {
        public string Number;
        public string Title;
        public string Designer;
        public string Description;

        public string ImagePath;
        /// <summary>
        /// Five address entries, as in ReplaceDataCustomer, all null until set.
        /// </summary>
        public string[] Address = new string[5];
    }

    /// <summary>
    /// A flat set of ready-made strings, one per field, with no reference to the three classes
    /// above.
    /// </summary>
    public class ReplaceDataGeneral
    {
        public string DateToday;
        public string ContactPerson;
        public string CustomerData;
        public string Company;
        public string Address;
        public string AddressOfInstallation;
        public string Phone;
        public string Fax;
        public string Mail;
        public string Customer;
        public string CustomerNo;
        public string CustomerNumber;
        public string ProjectTitel;
        public string ProjectData;
        public string ProjectNo;
        public string ProjectNumber;
        public string ProjectDesigner;
        public string ProjectDescription;
        public string DocumentTitle;

        public string Page;
        public string PageOf;

        public string Location;
        public string CreatedWith;
        public string PVSOL_ProgramNameAndVersion;
        public string GardazoCompanyName;
        public string PVSOL_LogoFilePath;


    }
}
