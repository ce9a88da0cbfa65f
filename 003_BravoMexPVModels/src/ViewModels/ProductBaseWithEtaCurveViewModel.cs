/*
 * Keeps a product's efficiency curve, eight points from 0 % to 100 % load, in percent for editing
 * while the database entry stores fractions. SetViewModel multiplies by 100 and GetDatabaseEntry
 * divides by 100. The validator gives each point a range and requires, for each neighbouring pair
 * from 5 % to 75 %, that load divided by efficiency rise to the next point. Because each rule
 * depends on the next point, the setters from E10 upward validate the previous point again when
 * they change.
 */
using FluentValidation;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.ViewModels
{
  public class ProductBaseWithEtaCurveViewModel<T> : ProductBaseViewModel<T>
    where T : ProductsBaseWithEtaCurve, new()
  {
    // Wirkungsgrad (Effizienz) bei 0 %
    private double _e0;
    /// <summary>
    /// All eight points share the same display label resource.
    /// </summary>
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E0 { get => this._e0; set => this.SetValue(ref _e0, value); }

    // Wirkungsgrad (Effizienz) bei 5%
    private double _e5;
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E5 { get => this._e5; set => this.SetValue(ref _e5, value); }

    // Wirkungsgrad (Effizienz) bei 10 %
    private double _e10;
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E10 { get => this._e10; set { this.SetValue(ref _e10, value); this.Validate(nameof(E5), E5); } }

    // Wirkungsgrad (Effizienz) bei 20 %
    private double _e20;
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E20 { get => this._e20; set { this.SetValue(ref _e20, value); this.Validate(nameof(E10), E10); } }

    // Wirkungsgrad (Effizienz) bei 30 %
    private double _e30;
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E30 { get => this._e30; set { this.SetValue(ref _e30, value); this.Validate(nameof(E20), E20); } }

    // Wirkungsgrad (Effizienz) bei 50 %
    private double _e50;
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E50 { get => this._e50; set { this.SetValue(ref _e50, value); this.Validate(nameof(E30), E30); } }

    // Wirkungsgrad (Effizienz) bei 75 %
    private double _e75;
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E75 { get => this._e75; set { this.SetValue(ref _e75, value); this.Validate(nameof(E50), E50); } }

    // Wirkungsgrad (Effizienz) bei 100 %
    private double _e100;
    [Display(Name = "RS_Wirkungsgrad", ResourceType = typeof(Resources))]
    public double E100 { get => this._e100; set { this.SetValue(ref _e100, value); this.Validate(nameof(E75), E75); } }



    #region Basismethoden

    public override void SetViewModel(T dbEntry)
    {
      // Shared product fields come first; the curve points are then set in ascending order, so
      // each setter from E10 on checks the point just set against the new value.
      base.SetViewModel(dbEntry);

      // Achtung Faktor 100 beachten !
      this.E0 = dbEntry.E0 * 100;
      // Example: a stored 0.965 becomes 96.5 in the view model.
      this.E5 = dbEntry.E5 * 100;
      this.E10 = dbEntry.E10 * 100;
      this.E20 = dbEntry.E20 * 100;
      this.E30 = dbEntry.E30 * 100;
      this.E50 = dbEntry.E50 * 100;
      this.E75 = dbEntry.E75 * 100;
      this.E100 = dbEntry.E100 * 100;
    }

    /// <summary>
    /// Datenbankeintrag laden, ViewModel => Datenbankeintrag
    /// </summary>
    public override T GetDatabaseEntry()
    {
      T dbEntry = base.GetDatabaseEntry();

      // Backing fields are read directly and divided back, so 96.5 is stored as 0.965.
      dbEntry.E0 = this._e0 / 100;
      dbEntry.E5 = this._e5 / 100;
      dbEntry.E10 = this._e10 / 100;
      dbEntry.E20 = this._e20 / 100;
      dbEntry.E30 = this._e30 / 100;
      dbEntry.E50 = this._e50 / 100;
      dbEntry.E75 = this._e75 / 100;
      dbEntry.E100 = this._e100 / 100;

      return dbEntry;
    }

    #endregion
  }


  public class ProductBaseWithEtaCurveViewModelValidator<TViewModel, TDbEntry> : ProductBaseViewModelValidator<TViewModel, TDbEntry>
    where TViewModel : ProductBaseWithEtaCurveViewModel<TDbEntry>
    where TDbEntry : ProductsBaseWithEtaCurve, new()
  {
    public ProductBaseWithEtaCurveViewModelValidator()
    {
      // Wirkungsgrad (Effizienz) bei 0 %
      RuleFor(x => x.E0).InclusiveBetween(0, 99.99);

      // Wirkungsgrad (Effizienz) bei 5 %
      RuleFor(x => x.E5).InclusiveBetween(1, 99.99).Must((x, e5) => { return (0.1 / (x.E10 / 100)) > 0.05 / (x.E5 / 100); }).WithMessage(Resources.RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren);

      // Wirkungsgrad (Effizienz) bei 10 %
      RuleFor(x => x.E10).InclusiveBetween(1, 99.99).Must((x, e10) => { return (0.2 / (x.E20 / 100)) > 0.1 / (x.E10 / 100); }).WithMessage(Resources.RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren);

      // Wirkungsgrad (Effizienz) bei 20 %
      RuleFor(x => x.E20).InclusiveBetween(1, 99.99).Must((x, e20) => { return (0.3 / (x.E30 / 100)) > 0.2 / (x.E20 / 100); }).WithMessage(Resources.RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren);

      // Wirkungsgrad (Effizienz) bei 30 %
      RuleFor(x => x.E30).InclusiveBetween(1, 99.99).Must((x, e30) => { return (0.5 / (x.E50 / 100)) > 0.3 / (x.E30 / 100); }).WithMessage(Resources.RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren);

      // Wirkungsgrad (Effizienz) bei 50 %
      RuleFor(x => x.E50).InclusiveBetween(1, 99.99).Must((x, e50) => { return (0.75 / (x.E75 / 100)) > 0.5 / (x.E50 / 100); }).WithMessage(Resources.RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren);

      // Wirkungsgrad (Effizienz) bei 75 %
      RuleFor(x => x.E75).InclusiveBetween(1, 99.99).Must((x, e75) => { return (1 / (x.E100 / 100)) > 0.75 / (x.E75 / 100); }).WithMessage(Resources.RS_DieserWertWuerdeZuEinerUngueltigenKennlinieAufDerDcSeiteFuehren);

      // Wirkungsgrad (Effizienz) bei 100 %
      RuleFor(x => x.E100).InclusiveBetween(1, 99.99);
    }
  }
}
