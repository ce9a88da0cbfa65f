/*
 * Holds contact details as settable strings. Only Land is marked [NotNull], so every other field,
 * including Bildpfad, may be null.
 */
using JetBrains.Annotations;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IUserData
    {
        string Ansprechpartner { get; set; }

        string Unternehmen { get; set; }

        string Adresse1 { get; set; }

        string Adresse2 { get; set; }
        
        [NotNull]
        string Land { get;  set; }

        string Telefon { get; set; }

        string Telefax { get; set; }

        string EMail { get; set; }

        string Bildpfad { get; set; }
    }
}
