/*
 * Holds one load profile for the view model: a yearly power demand, three date ranges with their
 * own demand values, and many curves of doubles for days, weeks and the year. The constructor
 * seeds every field with defaults, including 24 hourly values for each day curve, 7 values for the
 * week and 12 for the year. Assign overwrites this item with another one's values. It copies
 * scalars directly and refills this item's existing lists in place, so the constructor must
 * already have created them.
 */
using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.PV.Main.Consumption {

  public class ConsumptionGeneratedViewModelItem {

    public Guid Id { get; set; }

    public string Name { get; set; }

    public bool IsUserDefined { get; set; }

    /// <summary>
    /// Yearly power demand; the constructor starts it at 1000.
    /// </summary>
    public double Strombedarf { get; set; }

    public bool HasDifferentJahresverlauf { get; set; }

    public bool HasDifferentTagesverlauf { get; set; }

    public bool HasDifferentWochenverlauf { get; set; }

    public string Gruppe { get; set; }

    public bool HasUrlaubszeiten { get; set; }

    /// <summary>
    /// The constructor sets all six Von and Bis dates to 1 January 2018, so each range starts and
    /// ends on the same day until it is edited.
    /// </summary>
    public DateTime Von { get; set; }

    public DateTime Von1 { get; set; }

    public DateTime Von2 { get; set; }

    public DateTime Bis { get; set; }

    public DateTime Bis1 { get; set; }

    public DateTime Bis2 { get; set; }

    /// <summary>
    /// The three integer demands start at 100 each in the constructor.
    /// </summary>
    public int StrombedarfUrlaub { get; set; }

    public int StrombedarfUrlaub1 { get; set; }

    public int StrombedarfUrlaub2 { get; set; }

    /// <summary>
    /// The constructor fills each day curve with 24 entries and Wochenverlauf with 7. Jahresverlauf
    /// gets 12 entries, Urlaubstag gets 24 and the remaining lists get 24 each.
    /// </summary>
    public List<double> Tagesverlauf { get; set; }

    public List<double> Wochenverlauf { get; set; }

    public List<double> Jahresverlauf { get; set; }

    public List<double> Urlaubstag { get; set; }

    public List<double> Werktagsverlauf { get; set; }

    public List<double> Samstagsverlauf { get; set; }

    public List<double> Sonntagsverlauf { get; set; }

    public List<double> Wintertagverlauf { get; set; }

    public List<double> Sommertagverlauf { get; set; }

    public List<double> Uebergangstagverlauf { get; set; }

    public List<double> WinterWerktag { get; set; }

    public List<double> WinterSamstag { get; set; }

    public List<double> WinterSonntag { get; set; }

    public List<double> UebergangWerktag { get; set; }

    public List<double> UebergangSamstag { get; set; }

    public List<double> UebergangSonntag { get; set; }

    public List<double> SommerWerktag { get; set; }

    /// <summary>
    /// UpdatedAt is set to DateTime.Now on construction, while CreatedAt keeps default(DateTime)
    /// until it is assigned or copied.
    /// </summary>
    public DateTime UpdatedAt { get; set; }

    public DateTime CreatedAt { get; set; }

    public List<double> SommerSamstag { get; set; }

    public List<double> SommerSonntag { get; set; }

    /// <summary>
    ///     Erstellt eine Kopie vom aktuellen ConsumptionGeneratedViewModelItem
    /// </summary>
    /// <param name="copyObj">Zu kopierender ConsumptionGeneratedViewModelItem</param>
    public void Assign(ConsumptionGeneratedViewModelItem copyObj) {
      // Id is copied too, so after Assign both items carry the same Guid.
      Bis = copyObj.Bis;
      Bis1 = copyObj.Bis1;
      Bis2 = copyObj.Bis2;
      CreatedAt = copyObj.CreatedAt;
      HasDifferentJahresverlauf = copyObj.HasDifferentJahresverlauf;
      HasDifferentTagesverlauf = copyObj.HasDifferentTagesverlauf;
      HasDifferentWochenverlauf = copyObj.HasDifferentWochenverlauf;
      Gruppe = copyObj.Gruppe;
      HasUrlaubszeiten = copyObj.HasUrlaubszeiten;
      Id = copyObj.Id;
      IsUserDefined = copyObj.IsUserDefined;
      // Each list is cleared and refilled rather than reassigned. This item keeps its own list
      // instance, and later changes to copyObj's lists do not reach it. A null source list makes
      // AddRange throw, leaving the item partly assigned.
      Jahresverlauf.Clear();
      Jahresverlauf.AddRange(copyObj.Jahresverlauf);
      Name = copyObj.Name;
      Samstagsverlauf.Clear();
      Samstagsverlauf.AddRange(copyObj.Samstagsverlauf);
      SommerSamstag.Clear();
      SommerSamstag.AddRange(copyObj.SommerSamstag);
      SommerSonntag.Clear();
      SommerSonntag.AddRange(copyObj.SommerSonntag);
      SommerWerktag.Clear();
      SommerWerktag.AddRange(copyObj.SommerWerktag);
      Sommertagverlauf.Clear();
      Sommertagverlauf.AddRange(copyObj.Sommertagverlauf);
      Sonntagsverlauf.Clear();
      Sonntagsverlauf.AddRange(copyObj.Sonntagsverlauf);
      Strombedarf = copyObj.Strombedarf;
      Tagesverlauf.Clear();
      Tagesverlauf.AddRange(copyObj.Tagesverlauf);
      UebergangSamstag.Clear();
      UebergangSamstag.AddRange(copyObj.UebergangSamstag);
      UebergangSonntag.Clear();
      UebergangSonntag.AddRange(copyObj.UebergangSonntag);
      UebergangWerktag.Clear();
      UebergangWerktag.AddRange(copyObj.UebergangWerktag);
      Uebergangstagverlauf.Clear();
      Uebergangstagverlauf.AddRange(copyObj.Uebergangstagverlauf);
      // Jahresverlauf is cleared and refilled a second time. Because Clear runs first, it still
      // ends with exactly copyObj's entries.
      Jahresverlauf.Clear();
      Jahresverlauf.AddRange(copyObj.Jahresverlauf);
      UpdatedAt = copyObj.UpdatedAt;
      Urlaubstag.Clear();
      Urlaubstag.AddRange(copyObj.Urlaubstag);
      Von = copyObj.Von;
      Von1 = copyObj.Von1;
      Von2 = copyObj.Von2;
      StrombedarfUrlaub = copyObj.StrombedarfUrlaub;
      StrombedarfUrlaub1 = copyObj.StrombedarfUrlaub1;
      StrombedarfUrlaub2 = copyObj.StrombedarfUrlaub2;
      Werktagsverlauf.Clear();
      Werktagsverlauf.AddRange(copyObj.Werktagsverlauf);
      WinterSamstag.Clear();
      WinterSamstag.AddRange(copyObj.WinterSamstag);
      WinterSonntag.Clear();
      WinterSonntag.AddRange(copyObj.WinterSonntag);
      WinterWerktag.Clear();
      WinterWerktag.AddRange(copyObj.WinterWerktag);
      Wintertagverlauf.Clear();
      Wintertagverlauf.AddRange(copyObj.Wintertagverlauf);
      Wochenverlauf.Clear();
      Wochenverlauf.AddRange(copyObj.Wochenverlauf);
    }

    /// <summary>
    ///     ConsumptionGeneratedViewModelItem Konstruktor
    /// </summary>
    public ConsumptionGeneratedViewModelItem() {
      // Every new item gets a fresh Guid unless Assign later overwrites it.
      Id = Guid.NewGuid();
      // The default name comes from the localized resource string, not a literal.
      Name = Resources.RS_Lastprofil;
      UpdatedAt = DateTime.Now;
      HasDifferentJahresverlauf = false;
      HasDifferentTagesverlauf = false;
      HasUrlaubszeiten = false;
      HasDifferentWochenverlauf = false;
      Gruppe = "";
      // New items count as user-defined; copied items take the source's flag through Assign.
      IsUserDefined = true;
      Strombedarf = 1000;
      Von = new DateTime(2018, 1, 1);
      Von1 = new DateTime(2018, 1, 1);
      Von2 = new DateTime(2018, 1, 1);
      Bis = new DateTime(2018, 1, 1);
      Bis1 = new DateTime(2018, 1, 1);
      Bis2 = new DateTime(2018, 1, 1);
      StrombedarfUrlaub = 100;
      StrombedarfUrlaub1 = 100;
      StrombedarfUrlaub2 = 100;
      Tagesverlauf = new List<double>();
      Jahresverlauf = new List<double>();
      Urlaubstag = new List<double>();
      Werktagsverlauf = new List<double>();
      Samstagsverlauf = new List<double>();
      Sonntagsverlauf = new List<double>();
      Wintertagverlauf = new List<double>();
      Sommertagverlauf = new List<double>();
      Uebergangstagverlauf = new List<double>();
      Wochenverlauf = new List<double>();
      WinterWerktag = new List<double>();
      WinterSamstag = new List<double>();
      WinterSonntag = new List<double>();
      UebergangWerktag = new List<double>();
      UebergangSamstag = new List<double>();
      UebergangSonntag = new List<double>();
      SommerWerktag = new List<double>();
      SommerSamstag = new List<double>();
      SommerSonntag = new List<double>();
      // Adds one value per hour to each day curve. For example, Tagesverlauf gets 24 × 4.14 =
      // 99.36 and Werktagsverlauf gets 24 × 4.16 = 99.84. The seasonal curves use flat values such
      // as 3 or 4.9 per hour, so they are uniform until edited.
      for (int i = 0; i < 24; i++) {
        Tagesverlauf.Add(4.14);
        Werktagsverlauf.Add(4.16);
        Samstagsverlauf.Add(4);
        Sonntagsverlauf.Add(3.9);
        Wintertagverlauf.Add(4.16);
        Sommertagverlauf.Add(3);
        Uebergangstagverlauf.Add(2.9);
        WinterWerktag.Add(3);
        WinterSamstag.Add(3);
        WinterSonntag.Add(4.9);
        UebergangWerktag.Add(3);
        UebergangSamstag.Add(3.5);
        UebergangSonntag.Add(4);
        SommerWerktag.Add(3);
        SommerSamstag.Add(4);
        SommerSonntag.Add(3.5);
        Urlaubstag.Add(4);
      }
      // Seven equal values of 14.29 sum to 100.03.
      for (int i = 0; i < 7; i++) {
        Wochenverlauf.Add(14.29);
      }
      // Twelve equal values of 8.33 sum to 99.96, so the year curve starts flat.
      for (int i = 0; i < 12; i++) {
        Jahresverlauf.Add(8.33);
      }
    }
  }
}
