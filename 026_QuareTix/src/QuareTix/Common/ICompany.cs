namespace QuareTix.Common
{
    /// <summary>
    /// Address of the company shown in the program's info dialog.
    /// </summary>
    public interface ICompany
    {
        string Company { get; }

        string Address1 { get; }

        string Address2 { get; }

        string Address3 { get; }

        string Phone { get; }

        string Fax { get; }

        string Email { get; }

        string Internet { get; }
    }
}
