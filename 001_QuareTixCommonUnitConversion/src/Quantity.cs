using System;
using QuareTix.Common.UnitConversion.Internal;

namespace QuareTix.Common.UnitConversion
{
    /// <summary>
    /// A quantity represents a measurable property in the physical world.
    /// </summary>
    public class Quantity
    {
        /// <summary>
        /// The <see cref="Quantity"/> representing length (e.g. meters).
        /// </summary>
        public static readonly Quantity Laenge = new Quantity(new Guid("aaa8ef16-b08c-11e3-bc56-4cc041f0d930"), "Länge", new Dimension("Länge", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing temperature (e.g. degree Celcius).
        /// </summary>
        public static readonly Quantity Temperatur = new Quantity(new Guid("dca99cc6-b09c-11e3-bc56-4cc041f0d930"), "Temperatur", new Dimension("Temperatur", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing time (e.g. hours).
        /// </summary>
        public static readonly Quantity Zeit = new Quantity(new Guid("6dc1701a-b094-11e3-bc56-4cc041f0d930"), "Zeit", new Dimension("Zeit", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing energy (e.g. watt-hours).
        /// </summary>
        public static readonly Quantity Energie = new Quantity(new Guid("2e64bc8e-b093-11e3-bc56-4cc041f0d930"), "Energie", new Dimension("Energie", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing thermal energy (e.g. watt-hours).
        /// </summary>
        public static readonly Quantity Thermische_Energie = new Quantity(new Guid("3865cddc-b093-11e3-bc56-4cc041f0d930"), "Thermische Energie", new Dimension("Energie", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing area (e.g. square meters).
        /// </summary>
        public static readonly Quantity Flaeche = new Quantity(new Guid("bbc0aa26-b093-11e3-bc56-4cc041f0d930"), "Fläche", new Dimension("Fläche", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing angle.
        /// </summary>
        public static readonly Quantity Winkel = new Quantity(new Guid("1c5b095c-b094-11e3-bc56-4cc041f0d930"), "Winkel", new Dimension("Dimensionlos", ','));
        
        /// <summary>
        /// The <see cref="Quantity"/> representing area-related power (e.g. watts per square meter).
        /// </summary>
        public static readonly Quantity FlaechenbezogeneLeistung = new Quantity(new Guid("e819056c-b093-11e3-bc56-4cc041f0d930"), "Flächenbezogene Leistung", new Dimension("Flächenbezogen Leistung", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing area-related energy (e.g. kilowatt-hours per square meter).
        /// </summary>
        public static readonly Quantity FlaechenbezogeneEnergie = new Quantity(new Guid("edc99f20-b093-11e3-bc56-4cc041f0d930"), "Flächenbezogene Energie", new Dimension("Flächenbezogen Energie", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing electric power (e.g. watts).
        /// </summary>
        public static readonly Quantity ElLeistungInVA = new Quantity(new Guid("08c8c7d0-b094-11e3-bc56-4cc041f0d930"), "el-Leistung in VA", new Dimension("Elektrische Leistung in Watt", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing power (e.g. watts).
        /// </summary>
        public static readonly Quantity Leistung = new Quantity(new Guid("283ac190-b094-11e3-bc56-4cc041f0d930"), "Leistung ", new Dimension("Elektrische Leistung in Watt", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing electric current (e.g. amperes).
        /// </summary>
        public static readonly Quantity Strom = new Quantity(new Guid("306112f2-b094-11e3-bc56-4cc041f0d930"), "Strom", new Dimension("Strom", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing electric voltage (e.g. volts).
        /// </summary>
        public static readonly Quantity Spannung = new Quantity(new Guid("49f92afc-b094-11e3-bc56-4cc041f0d930"), "Spannung", new Dimension("Spannung", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing a relative change in electric voltage (e.g. percent per volt)
        /// </summary>
        public static readonly Quantity ProzentProVolt = new Quantity(new Guid("5404243e-b094-11e3-bc56-4cc041f0d930"), "Prozent pro Volt", new Dimension("Prozent pro Volt", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing a change in power depending on the change in electric voltage (e.g. watts per volt).
        /// </summary>
        public static readonly Quantity Spannungskoeffizient = new Quantity(new Guid("5afe07e8-b094-11e3-bc56-4cc041f0d930"), "Spannungskoeffizient", new Dimension("Spannungskoeffizient", ','));

        /// <summary>
        /// The <see cref="Quantity"/> represetning a change in power depending on the change in electric current (e.g. watts per ampere).
        /// </summary>
        public static readonly Quantity Stromkoeffizient = new Quantity(new Guid("6068f9a6-b094-11e3-bc56-4cc041f0d930"), "Stromkoeffizient", new Dimension("Stromkoeffizient", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing a relative change in power depending on the change in temperature (e.g. percent per Kelvin).
        /// </summary>
        public static readonly Quantity ProzentProKelvin = new Quantity(new Guid("a407e6ee-b093-11e3-bc56-4cc041f0d930"), "ist %/K", new Dimension("ist %/K", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing volumetric thermal capacity (e.g. kilowatt-hours per cubic meter).
        /// </summary>
        public static readonly Quantity Kapazitaet = new Quantity(new Guid("a8ea69c2-b093-11e3-bc56-4cc041f0d930"), "Kapazität", new Dimension("Kapazität", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing mass (e.g. kilograms).
        /// </summary>
        public static readonly Quantity Masse = new Quantity(new Guid("ac0271f4-b093-11e3-bc56-4cc041f0d930"), "Masse", new Dimension("Masse", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing volume (e.g. liters).
        /// </summary>
        public static readonly Quantity Volumen = new Quantity(new Guid("a98b8326-b093-11e3-bc56-4cc041f0d930"), "Volumen", new Dimension("Volumen", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing thermal resistance of a borehole (e.g. Kelvins per Watt).
        /// </summary>
        public static readonly Quantity thermischer_Bohrlochwiderstand = new Quantity(new Guid("b3520776-b093-11e3-bc56-4cc041f0d930"), "thermischer_Widerstand", new Dimension("thermischer_Bohrlochwiderstand", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing a specific withdrawl rate of thermal power (e.g. watts per meter).
        /// </summary>
        public static readonly Quantity Spez__Entzugsleistung = new Quantity(new Guid("b844c25e-b093-11e3-bc56-4cc041f0d930"), "Spezifische Entzugsleistung", new Dimension("Spezifische Entzugsleistung", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing the density of a material (e.g. kilograms per cubic meter).
        /// </summary>
        public static readonly Quantity Dichte = new Quantity(new Guid("be992904-b093-11e3-bc56-4cc041f0d930"), "Dichte", new Dimension("Dichte", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing thermal conductivity of a material (e.g. watts per meter per Kelvin).
        /// </summary>
        public static readonly Quantity Waermeleitfaehigkeit = new Quantity(new Guid("bec039d6-b093-11e3-bc56-4cc041f0d930"), "Wärmeleitfähigkeit", new Dimension("Wärmeleitfaehigkeit", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing volumetric thermal capacity of a material (e.g. kilowatt-hours per cubic meter per Kelvin).
        /// </summary>
        public static readonly Quantity Waermekapazitaet__volumenspez__ = new Quantity(new Guid("c11b5074-b093-11e3-bc56-4cc041f0d930"), "Wärmekapazität, volumenspez.", new Dimension("Waermekapazitaet, volumenspez.", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing the volumetric flow rate of a liquid (e.g. liters per hour).
        /// </summary>
        public static readonly Quantity VolumenstromFluessigkeit = new Quantity(new Guid("c3af1466-b093-11e3-bc56-4cc041f0d930"), "Volumenstrom Flüssigkeit", new Dimension("Volumenstrom", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing the daily use of hot water for a person (e.g. liters per person-day).
        /// </summary>
        public static readonly Quantity TrinkwarmwasserTagesbedarf = new Quantity(new Guid("c51b647e-b093-11e3-bc56-4cc041f0d930"), "Trinkwarmwasser Tagesbedarf", new Dimension("Volumen", ','));
        
        /// <summary>
        /// The <see cref="Quantity"/> representing the diameter of a borehole (e.g. meters).
        /// </summary>
        public static readonly Quantity Bohrlochdurchmesser = new Quantity(new Guid("d0f6719e-b093-11e3-bc56-4cc041f0d930"), "Bohrlochdurchmesser", new Dimension("Länge", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing the volumetric air flow rate (e.g. cubic meters per hour).
        /// </summary>
        public static readonly Quantity VolumenstromLuft = new Quantity(new Guid("d317b238-b093-11e3-bc56-4cc041f0d930"), "Volumenstrom (Luft)", new Dimension("Volumenstrom", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing energy per unit (e.g. watt-hours per meter).
        /// </summary>
        public static readonly Quantity ProEnergie = new Quantity(new Guid("d5690b7e-b093-11e3-bc56-4cc041f0d930"), "pro Energie", new Dimension("pro Energie", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing a unitless quantity (e.g. a ratio).
        /// </summary>
        public static readonly Quantity Dimensionlos = new Quantity(new Guid("d84cab1e-b093-11e3-bc56-4cc041f0d930"), "Dimensionlos", new Dimension("Dimensionlos", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing the thickness of a layer of insulation (e.g. meters).
        /// </summary>
        public static readonly Quantity DickeDaemmung = new Quantity(new Guid("d9e25166-b093-11e3-bc56-4cc041f0d930"), "Dicke Daemmung", new Dimension("Länge", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing gross thermal capacity of a surface given per square meter surface area (e.g. watts per Kelvin per square meter).
        /// </summary>
        public static readonly Quantity Flaechenbez__Waermekap_ = new Quantity(new Guid("dac0dba2-b093-11e3-bc56-4cc041f0d930"), "Flächenbezog. Wärmekap.", new Dimension("Flächenbezog. Wärmekap.", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing the linear heat loss coefficient (e.g. watts per meter per Kelvin).
        /// </summary>
        public static readonly Quantity VerlustkoeffizientLinear__k1_ = new Quantity(new Guid("dc0820e8-b093-11e3-bc56-4cc041f0d930"), "Verlustkoeffizient, linear (k1)", new Dimension("Verlustkoeffizient, linear", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing the quadratic heat loss coefficient (e.g. watts per square meter per Kelvin).
        /// </summary>
        public static readonly Quantity VerlustkoeffizientQuad__k2_ = new Quantity(new Guid("dd55d284-b093-11e3-bc56-4cc041f0d930"), "Verlustkoeffizient, quad. (k2)", new Dimension("Verlustkoeffizient, quad.", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing temperature difference (e.g. Kelvins).
        /// </summary>
        public static readonly Quantity Temperaturdifferenz = new Quantity(new Guid("dea5466c-b093-11e3-bc56-4cc041f0d930"), "Temperaturdifferenz", new Dimension("Temperatur", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing a percentage.
        /// </summary>
        public static readonly Quantity Prozent = new Quantity(new Guid("e4e8b0ee-b093-11e3-bc56-4cc041f0d930"), "Prozent", new Dimension("Dimensionlos", ','));
        
        /// <summary>
        /// The <see cref="Quantity"/> representing pumping power (e.g. watts).
        /// </summary>
        public static readonly Quantity Pumpenleistung = new Quantity(new Guid("e5e1dade-b093-11e3-bc56-4cc041f0d930"), "Pumpenleistung", new Dimension("Elektrische Leistung in Watt", ','));

        /// <summary>
        /// The <see cref="Quantity"/> representing electric energy storage inside a battery (e.g. watt-hours).
        /// </summary>
        public static readonly Quantity Batteriekapazitaet = new Quantity(new Guid("e7084f98-b093-11e3-bc56-4cc041f0d930"), "Batteriekapazitaet", new Dimension("Dimensionlos", ','));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <param name="name">The name of the <see cref="Quantity"/>.</param>
        /// <param name="dimension">The <see cref="Dimension">Dimensional</see> unit.</param>
        public Quantity(Guid id, string name, Dimension dimension)
        {
            ID = id;
            // The name is a display text and is kept exactly as passed, including umlauts,
            // punctuation and any spaces at the end, so it is not a reliable lookup key. Two
            // different quantities may also share the same dimension. For example, Laenge,
            // Bohrlochdurchmesser and DickeDaemmung are all built with a dimension named "Länge",
            // and only their IDs and names tell them apart. Code that needs to find a quantity
            // again should match on ID rather than on Name.
            Name = name;
            // Each catalogue entry creates its own Dimension object, even where several entries
            // pass the same dimension name and the same separator character. Leistung,
            // ElLeistungInVA and Pumpenleistung, for instance, each hold a separate instance that
            // is named "Elektrische Leistung in Watt". Whether two such instances count as the
            // same dimension therefore depends on how Dimension compares itself, not on whether
            // the references are identical.
            Dimension = dimension;
        }

        /// <summary>
        /// The unique <see cref="Guid">ID</see> of this <see cref="Quantity"/>.
        /// </summary>
        public Guid ID { get; private set; }
        
        /// <summary>
        /// The name of this <see cref="Quantity"/>.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The <see cref="Internal.Dimension">dimensional unit</see> of this <see cref="Quantity"/>.
        /// </summary>
        public Dimension Dimension { get; private set; }
    }
}
