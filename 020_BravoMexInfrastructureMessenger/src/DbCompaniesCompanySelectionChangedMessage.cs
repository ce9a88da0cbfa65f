/*
 * Announces a newly selected company, carried as a DbEntryMinimal that is set once in the
 * constructor and never changed.
 */
namespace BravoMex.Infrastructure.Messenger {
    // ReSharper disable once InconsistentNaming
    public class DbCompaniesCompanySelectionChangedMessage {
        public PV.Models.DbEntryMinimal Company { get; }
        public DbCompaniesCompanySelectionChangedMessage(PV.Models.DbEntryMinimal company) { Company = company; }
    }
}
