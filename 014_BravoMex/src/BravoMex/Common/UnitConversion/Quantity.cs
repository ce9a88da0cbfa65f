/*
 * Defines a fixed catalogue of quantities, each pairing a GUID, a display name and a Dimension
 * built from a seven-part, comma-separated integer string. From outside the class the three
 * properties are read-only, and the constructor is the only place that sets them. The static
 * readonly fields are created in textual order when the type is first initialized, and each one
 * parses its own string through Dimension. Several fields share an identical dimension string, so
 * the GUID, not the Dimension, is what tells these quantities apart.
 */
using BravoMex.Common.UnitConversion.Internal;

namespace BravoMex.Common.UnitConversion
{
  /// <summary>
  /// There is no Equals or GetHashCode override, so two Quantity objects compare by reference. A
  /// new instance with the same ID, name and dimension is not equal to the static field, so
  /// matching against stored data should compare ID.
  /// </summary>
  public class Quantity
  {
    /// <summary>
    /// This is the identity key. Each predefined instance below carries a distinct GUID, including
    /// those that share long prefixes, such as the three starting 13C37CC3.
    /// </summary>
    public System.Guid ID { get; private set; }
    public string Name { get; private set; }
    /// <summary>
    /// Several predefined quantities hold Dimension objects built from identical strings, so this
    /// value alone cannot identify a quantity. For example, Energie and Thermische_Energie both use
    /// "2,1,-2,0,0,0,0".
    /// </summary>
    public Dimension Dimension { get; private set; }

    /// <summary>
    /// The arguments are stored as given, with no checks. A null name or dimension, or an ID that
    /// repeats an existing one, is accepted without error.
    /// </summary>
    public Quantity(System.Guid id, string name, Dimension dimension)
    {
      ID = id;
      Name = name;
      Dimension = dimension;
    }


    /// <summary>
    /// Every Dimension here is given ',' as its separator, which matches the strings. If parsing
    /// throws for any field, the static initializer fails, and each later access to the type raises
    /// TypeInitializationException.
    /// </summary>
    public static readonly Quantity Laenge = new Quantity(new System.Guid("{D42EBD77-65EF-4eb3-A390-B93B118C8CDE}"), "Länge", new Dimension("1,0,0,0,0,0,0", ','));
    public static readonly Quantity Temperatur = new Quantity(new System.Guid("{330993D6-0A7C-4f9f-86E2-13D219E656C8}"), "Temperatur", new Dimension("0,0,0,0,1,0,0", ','));
    public static readonly Quantity Zeit = new Quantity(new System.Guid("{F53BEA17-5A16-4efe-BFB3-7F770E2F5AAE}"), "Zeit", new Dimension("0,0,1,0,0,0,0", ','));
    public static readonly Quantity Energie = new Quantity(new System.Guid("{88368094-CE37-4657-AEC1-3EADF50B69B1}"), "Energie", new Dimension("2,1,-2,0,0,0,0", ','));
    /// <summary>
    /// Same dimension string as Energie, so code that selects by Dimension cannot distinguish the
    /// two.
    /// </summary>
    public static readonly Quantity Thermische_Energie = new Quantity(new System.Guid("{FD25AD0B-9799-4e49-81CB-657F66153F87}"), "Thermische Energie", new Dimension("2,1,-2,0,0,0,0", ','));
    public static readonly Quantity Flaeche = new Quantity(new System.Guid("{1C9F5C51-4E04-4c57-B01E-356141FF5F8F}"), "Fläche", new Dimension("2,0,0,0,0,0,0", ','));
    /// <summary>
    /// Shares its dimension string with Dimensionlos. Only the ID and name separate them.
    /// </summary>
    public static readonly Quantity Winkel = new Quantity(new System.Guid("{087A1607-F368-4538-8CF7-E7FCAE868CDB}"), "Winkel", new Dimension("0,0,0,0,0,0,0", ','));
    public static readonly Quantity FlaechenbezogeneLeistung = new Quantity(new System.Guid("{1641D36F-6F45-40e5-8569-F1CE13C43DE0}"), "Flächenbezogene Leistung", new Dimension("0,1,-3,0,0,0,0", ','));
    public static readonly Quantity FlaechenbezogeneEnergie = new Quantity(new System.Guid("{FD25AD0B-9799-4e49-81CB-657F98153E68}"), "Flächenbezogene Energie", new Dimension("0,1,-2,0,0,0,0", ','));
    public static readonly Quantity ElLeistungInVA = new Quantity(new System.Guid("{A650B9A4-203C-4358-B9AA-D1019229BE77}"), "Elektrische Leistung in VA", new Dimension("2,1,-3,0,0,0,0", ','));
    /// <summary>
    /// Same string as ElLeistungInVA, "2,1,-3,0,0,0,0".
    /// </summary>
    public static readonly Quantity Leistung = new Quantity(new System.Guid("{3416CCB1-C113-4fd5-9F9C-91E6D7B8CFAF}"), "Leistung", new Dimension("2,1,-3,0,0,0,0", ','));
    public static readonly Quantity Strom = new Quantity(new System.Guid("{1044CA44-520F-4207-8E0D-2CF814BD89BA}"), "Strom", new Dimension("0,0,0,1,0,0,0", ','));
    public static readonly Quantity Spannung = new Quantity(new System.Guid("{31C750F6-C98E-460a-B026-43ACEF33F6BA}"), "Spannung", new Dimension("2,1,-3,-1,0,0,0", ','));
    public static readonly Quantity ProzentProVolt = new Quantity(new System.Guid("{FBA92108-E9AB-4669-8486-223B694C6B15}"), "Prozent pro Volt", new Dimension("0,-1,0,1,0,0,0", ','));
    public static readonly Quantity Spannungskoeffizient = new Quantity(new System.Guid("{923562A1-E281-43ad-9142-12DAC822F721}"), "Spannungskoeffizient", new Dimension("0,0,0,-1,0,0,0", ','));
    public static readonly Quantity Stromkoeffizient = new Quantity(new System.Guid("{FBA92108-E9AB-4669-8486-223B694C5817}"), "Stromkoeffizient", new Dimension("0,-2,0,-1,0,0,0", ','));
    public static readonly Quantity ProzentProKelvin = new Quantity(new System.Guid("{9789CED9-801E-465c-996B-D3724EB36FCC}"), "Prozent pro Kelvin", new Dimension("0,1,0,0,-1,0,0", ','));
    public static readonly Quantity Kapazitaet = new Quantity(new System.Guid("{828435D2-41A7-40aa-A124-7F7243A97F34}"), "Kapazität", new Dimension("0,1,-3,-1,0,0,0", ','));
    public static readonly Quantity Masse = new Quantity(new System.Guid("{7B75A848-BAD5-40ac-8FA0-4AD86BDDC869}"), "Masse", new Dimension("0,1,0,0,0,0,0", ','));
    public static readonly Quantity Volumen = new Quantity(new System.Guid("{C9E7E8EF-036E-4957-BF2F-70834E31859F}"), "Volumen", new Dimension("3,0,0,0,0,0,0", ','));
    public static readonly Quantity thermischer_Bohrlochwiderstand = new Quantity(new System.Guid("{BEB69657-0ED1-4d50-BA71-B4D7845124D4}"), "thermischer Bohrlochwiderstand", new Dimension("0,-1,-1,0,1,0,0", ','));
    public static readonly Quantity Spez__Entzugsleistung = new Quantity(new System.Guid("{9789CED9-801E-465c-996B-D3727684DA46}"), "Spez. Entzugsleistung", new Dimension("1,1,-3,0,-1,0,0", ','));
    public static readonly Quantity Dichte = new Quantity(new System.Guid("{F955D6D4-1BD8-4a66-A540-0E3FD5F8734C}"), "Dichte", new Dimension("-3,1,0,0,0,0,0", ','));
    public static readonly Quantity ThermalConductivity = new Quantity(new System.Guid("{AC86DB5B-B24B-4c16-8E2B-8C1B73EA4AC9}"), "Wärmeleitfähigkeit", new Dimension("1,-1,3,0,-1,0,0", ','));
    public static readonly Quantity Waermekapazitaet__volumenspez__ = new Quantity(new System.Guid("{9789CED9-801E-465c-996B-D373F04F1D4F}"), "Wärmekapazität (volumenspez.)", new Dimension("-1,-1,1,0,-2,0,0", ','));
    public static readonly Quantity VolumenstromFluessigkeit = new Quantity(new System.Guid("{828435D2-41A7-40aa-A124-7F72F723822C}"), "Volumenstrom (Flüssigkeit)", new Dimension("2,0,0,0,-1,0,0", ','));
    public static readonly Quantity TrinkwarmwasserTagesbedarf = new Quantity(new System.Guid("{BCFA971A-55E3-48f8-B0AF-7746B87EA1EE}"), "Trinkwarmwasser-Tagesbedarf", new Dimension("3,0,0,0,-1,0,0", ','));
    /// <summary>
    /// Uses the same dimension string as thermischer_Bohrlochwiderstand, "0,-1,-1,0,1,0,0", so any
    /// logic keyed on Dimension treats these two alike.
    /// </summary>
    public static readonly Quantity Bohrlochdurchmesser = new Quantity(new System.Guid("{C8864809-87F5-41d6-B0AF-1BBFAA7BD79F}"), "Bohrlochdurchmesser", new Dimension("0,-1,-1,0,1,0,0", ','));
    public static readonly Quantity VolumenstromLuft = new Quantity(new System.Guid("{E0B3FA31-3828-4a44-97B3-FD9E045CBC79}"), "Volumenstrom (Luft)", new Dimension("2,-1,-1,0,0,0,0", ','));
    public static readonly Quantity ProEnergie = new Quantity(new System.Guid("{F45F4FF3-44FD-4007-964B-12BC68B30ED6}"), "Pro Energie", new Dimension("0,0,0,0,1,0,0", ','));
    public static readonly Quantity Dimensionlos = new Quantity(new System.Guid("{DFFA8BEA-B4CA-4872-8AA9-150E4C09E69C}"), "Dimensionlos", new Dimension("0,0,0,0,0,0,0", ','));
    /// <summary>
    /// Shares "1,0,0,0,0,0,0" with Laenge.
    /// </summary>
    public static readonly Quantity DickeDaemmung = new Quantity(new System.Guid("{66A20294-DEAF-4a27-A6CB-CCAB2C0C7381}"), "Dicke Dämmung", new Dimension("1,0,0,0,0,0,0", ','));
    public static readonly Quantity Flaechenbez__Waermekap_ = new Quantity(new System.Guid("{13C37CC3-8C80-4217-9704-E477E8F76369}"), "Flächenbez. Wärmekap.", new Dimension("-2,1,1,0,-1,0,0", ','));
    public static readonly Quantity VerlustkoeffizientLinear__k1_ = new Quantity(new System.Guid("{75668C77-FA22-4b6c-92D9-E6EC2137DD3E}"), "Verlustkoeffizient Linear (k1)", new Dimension("-2,0,1,0,-1,0,0", ','));
    public static readonly Quantity VerlustkoeffizientQuad__k2_ = new Quantity(new System.Guid("{13C37CC3-8C80-4217-9704-E47033860F94}"), "Verlustkoeffizient Quad (k2)", new Dimension("-2,0,2,0,-2,0,0", ','));
    /// <summary>
    /// This is the third field using "0,0,0,0,1,0,0", after Temperatur and ProEnergie.
    /// </summary>
    public static readonly Quantity Temperaturdifferenz = new Quantity(new System.Guid("{F0680CD3-0CBE-41fa-9216-42DAB7B8E6E1}"), "Temperaturdifferenz", new Dimension("0,0,0,0,1,0,0", ','));
    public static readonly Quantity Prozent = new Quantity(new System.Guid("{13C37CC3-8C80-4217-9704-E47A29EE6EF4}"), "Prozent", new Dimension("0,-1,0,0,1,0,0", ','));
    public static readonly Quantity Pumpenleistung = new Quantity(new System.Guid("{D74F6953-A2B7-44e1-97BA-0A4545D423BC}"), "Pumpenleistung", new Dimension("2,0,-3,0,0,0,0", ','));
    public static readonly Quantity Batteriekapazitaet = new Quantity(new System.Guid("{E00AFEC0-E4C7-4feb-8BE9-7C346188025C}"), "Batteriekapazität", new Dimension("0,0,1,1,0,0,0", ','));
    /// <summary>
    /// This is the last field initialized. Before any static member here is read, every field above
    /// has been created in order.
    /// </summary>
    public static readonly Quantity Geschwindigkeit = new Quantity(new System.Guid("{BECE5EC3-12DD-4792-9F6D-B084F1F0A075}"), "Geschwindigkeit", new Dimension("1,0,0,0,-1,0,0", ','));
  }
}
