/*
 * Adds a short name and a website to the shared database-entry view model and copies both between
 * a Company entry and the view model on top of the base class's fields. The paired validator
 * inherits the base entry rules and only adds length limits for the two new fields.
 */
using FluentValidation;

namespace BravoMex.PV.Models.ViewModels
{
  public class CompanyViewModel<T> : DbEntryViewModel<T>
    where T : Company, new()
  {
    // Kurzname
    private string _shortName;
    public string ShortName { get => this._shortName; set => this.SetValue(ref _shortName, value); }

    // Website
    private string _website;
    public string Website { get => this._website; set => this.SetValue(ref _website, value); }



    #region Basismethoden

    /// <summary>
    /// Datenbankeintrag => ViewModel
    /// </summary>
    public override void SetViewModel(T dbEntry)
    {
      // The base fields are filled first; this override then copies only the two company fields.
      base.SetViewModel(dbEntry);

      this.ShortName = dbEntry.ShortName;
      this.Website = dbEntry.Website;
    }

    /// <summary>
    /// Datenbankeintrag laden, ViewModel => Datenbankeintrag
    /// </summary>
    public override T GetDatabaseEntry()
    {
      // The base builds the entry with its own fields, and this override writes the backing fields
      // directly, so no property setter runs here.
      T dbEntry = base.GetDatabaseEntry();
      dbEntry.ShortName = this._shortName;
      dbEntry.Website = this._website;

      return dbEntry;
    }

    #endregion
  }



  public class CompanyViewModelValidator<TViewModel, TDbEntry> : DbEntryViewModelValidator<TViewModel, TDbEntry>
    where TViewModel : CompanyViewModel<TDbEntry>
    where TDbEntry : Company, new()
  {
    public CompanyViewModelValidator()
    {
      // Kurzform.
      RuleFor(x => x.ShortName).MaximumLength(50);
      // A null website passes, because MaximumLength checks only non-null strings.
      RuleFor(x => x.Website).MaximumLength(100);
    }
  }
}
