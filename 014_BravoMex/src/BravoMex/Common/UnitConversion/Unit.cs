using Localization;
using System;
using BravoMex.Common.UnitConversion.Internal;

namespace BravoMex.Common.UnitConversion
{
    /// <summary>
    /// Each unit maps to a base unit of its dimension through Factor and Offset. The stored pairs
    /// fit base = value * Factor + Offset. For example, 2 km gives 2 * 1000 + 0 = 2000 m. 20 °C
    /// gives 20 * 1 + 273.15 = 293.15 K. 32 °F gives 32 * 0.55555555 + 255.372222 ≈ 273.15 K, the
    /// same point as 0 °C. A unit with Factor 1 and Offset 0 is the base unit itself, so values in
    /// it pass through unchanged.
    /// </summary>
    public class Unit
    {
        #region Allgemeines

        /// <summary>
        /// Eindeutige ID der Einheit
        /// </summary>
        public Guid ID { get; private set; }

        #region Values, die per Konstruktor instanziert werden

        /// <summary>
        /// Vollständiger Name der Einheit //Meter | Celsius | Fahrenheit
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Symbol der Einheit //m | °C | °F
        /// </summary>
        public string Symbol { get; private set; }

        /// <summary>
        /// Faktor der Einheit bzgl. der Basiseinheit //zB für Km = 1000, da diese auf Meter (Basiseinheit) Basiert
        /// </summary>
        public double Factor { get; private set; }

        /// <summary>
        /// Offset zu Basiseinheit //für Umrechnung Celsius in Fahrenheit ist 0°C = 32°F das Offset
        /// </summary>
        public double Offset { get; private set; }

        /// <summary>
        /// Die Dimension der Einheit
        /// </summary>
        public Dimension Dimension { get; private set; }

        #endregion

        #endregion

        #region Benutzerdefinierte Konstruktoren

        /// <summary>
        /// Initialisiert eine Einheit
        /// </summary>
        /// <param name="id">ID der Einheit</param>
        /// <param name="name">Vollständiger Name der Einheit</param>
        /// <param name="zeichen">Einheitszeichen</param>
        /// <param name="faktor">Faktor zur Basiseinheit. Für KM daher 1.000, da 1.000 Meter in 1 Km</param>
        /// <param name="offset">Offset zur Basiseinheit. Für Celsius beispielsweise 273.15</param>
        public Unit(Guid id, string name, string zeichen, double faktor, double offset, Dimension dimension)
        {
            // Nothing is checked here. A null or empty name or symbol, a zero factor and any
            // offset are stored exactly as given. StromProGrad shows a factor of 0 and
            // Dimensionlos shows an empty symbol. The properties have private setters, so the
            // instance keeps these values for its whole life. That is why the static fields below
            // can be shared.
            this.ID = id;
            this.Name = name;
            this.Symbol = zeichen;
            // Factor is the size of one unit in base units, not the reverse. Millimeter is 0.001
            // because 1 mm = 0.001 m. Minute is 60 because 1 min = 60 s. Changing a factor changes
            // every conversion that goes through this unit.
            this.Factor = faktor;
            // Offset is added after scaling, so it is expressed in base units. Fahrenheit's
            // 255.372222 is the Kelvin value of 0 °F, about (0 - 32) * 5/9 + 273.15. Its factor
            // 0.55555555 is the 5/9 step size.
            this.Offset = offset;
            this.Dimension = dimension;
        }

        #endregion

        /// <summary>
        /// Gibt Namen und Zeichen getrennt durch ein Leerzeichen zurück
        /// </summary>
        public string GetNameUndZeichen()
        {
            // This returns the form "Name (Symbol)", for example "Meter (m)" or "Grad Celsius
            // (°C)". String concatenation treats null as empty. So Dimensionlos, whose symbol is
            // empty, yields "Dimensionlos ()", and ProzentPro100V, whose name is empty, yields "
            // (%/100V)".
            return this.Name + " (" + Symbol + ")";
        }

        #region Einheiten Listen für Funktionen zum Konvertieren

        #region Lenge

        /// <summary>
        /// gleichbedeutend mit basisEinheitBASE
        /// </summary>
        public static readonly Unit Meter            = new Unit(new Guid("9445263d-f4d1-11dd-a15e-000c29102c9a"), "Meter", "m", 1, 0, new Dimension(Messages.Get(-2072828678 ^ -291768946 ^ 1793642798), ','));
        /// <summary>
        /// gleichbedeutend mit basisEinheitBASE
        /// </summary>
        public static readonly Unit Kelvin           = new Unit(new Guid("6debc4bb-6b9d-4c03-9418-f7a98f69f3b1"), "Kelvin", "K", 1, 0, new Dimension(Messages.Get(1444392467 ^ 1444392655), ','));
        /// <summary>
        /// bezieht sich auf Meter. Faktor beachten
        /// </summary>
        public static readonly Unit Zentimeter       = new Unit(new Guid("a25bcc15-f4d1-11dd-a15e-000c29102c9a"), "Zentimeter", "cm", 0.01, 0, new Dimension(Messages.Get(1859927252 ^ 1859927182), ','));
        /// <summary>
        /// kein basisEinheitBASE. Faktor auf 1 und Offset holen
        /// </summary>
        public static readonly Unit Celsius          = new Unit(new Guid("907ed38a-4aa9-460f-9037-c691abbef357"), "Grad Celsius", "°C", 1, 273.15, new Dimension(Messages.Get(-267347602 ^ -267347534), ','));
        /// <summary>
        /// bezieht sich auf Meter. Faktor beachten
        /// </summary>
        public static readonly Unit Millimeter       = new Unit(new Guid("38153d5b-f4d2-11dd-a15e-000c29102c9a"), "Millimeter", "mm", 0.001, 0, new Dimension(Messages.Get(220067594 ^ 220067664), ','));
        /// <summary>
        /// bezieht sich auf Meter. Faktor beachten
        /// </summary>
        public static readonly Unit Kilometer        = new Unit(new Guid("7f42659c-f4d1-11dd-a15e-000c29102c9a"), "Kilometer", "km", 1000, 0, new Dimension(Messages.Get(2027692858 << 1 ^ -239581650), ','));
        /// <summary>
        /// bezieht sich auf Meter. Faktor beachten
        /// </summary>
        public static readonly Unit Feet             = new Unit(new Guid("068ddcd7-f4d2-11dd-a15e-000c29102c9a"), "Feet", "ft", 0.3048, 0, new Dimension(Messages.Get(-362028582 ^ -362028672), ','));
        /// <summary>
        /// bezieht sich auf Meter. Faktor beachten
        /// </summary>
        public static readonly Unit Inch             = new Unit(new Guid("a856b347-f4d2-11dd-a15e-000c29102c9a"), "Inch", "in", 0.0254, 0, new Dimension(Messages.Get(-798928053 << 1 ^ -1597856052), ','));
        /// <summary>
        /// bezieht sich auf Meter. Faktor beachten
        /// </summary>
        public static readonly Unit Yard             = new Unit(new Guid("77470761-f4d2-11dd-a15e-000c29102c9a"), "Yard", "yd", 0.9144, 0, new Dimension(Messages.Get(900825197 ^ 900825143), ','));
        /// <summary>
        /// bezieht sich auf Meter. Faktor beachten
        /// </summary>
        public static readonly Unit Mile             = new Unit(new Guid("cfb51a92-f4d2-11dd-a15e-000c29102c9a"), "Mile", "mi", 1609.344, 0, new Dimension(Messages.Get(-740033400 - -1378102453 ^ 638069095), ','));

        #endregion

        #region Zeit

        /// <summary>
        /// gleichbedeutend mit basisEinheitBASE
        /// </summary>
        public static readonly Unit Sekunde          = new Unit(new Guid("52e217cc-f4d2-11dd-a15e-000c29102c9a"), "Sekunde", "s", 1, 0, new Dimension(Messages.Get(~68757280 ^ -68757107), ','));
        /// <summary>
        /// bezieht sich auf Sekunde. Faktor beachten
        /// </summary>
        public static readonly Unit Minute           = new Unit(new Guid("6555c3c2-f4d2-11dd-a15e-000c29102c9a"), "Minute", "min", 60, 0, new Dimension(Messages.Get(948192466 ^ 893004865 ^ 230582721), ','));
        /// <summary>
        /// bezieht sich auf Sekunde. Faktor beachten
        /// </summary>
        public static readonly Unit Stunde           = new Unit(new Guid("88180632-f4d2-11dd-a15e-000c29102c9a"), "Stunde", "h", 3600, 0, new Dimension(Messages.Get(1415790616 ^ 1415790922), ','));
        /// <summary>
        /// bezieht sich auf Stunden. Faktor beachten
        /// </summary>
        public static readonly Unit Wattstunden      = new Unit(new Guid("950207d3-f4d2-11dd-a15e-000c29102c9a"), "Wattstunden", "Wh", 3600, 0, new Dimension(Messages.Get(948192466 ^ 893004865 ^ 230582621), ','));
        /// <summary>
        /// bezieht sich auf Stunden. Faktor beachten
        /// </summary>
        public static readonly Unit Kilowattstunde   = new Unit(new Guid("98ebd14f-f4d2-11dd-a15e-000c29102c9a"), "Kilowattstunde", "kWh", 3600000, 0, new Dimension(Messages.Get(2119708452 ^ 2119708394), ','));
        /// <summary>
        /// bezieht sich auf Stunden. Faktor beachten
        /// </summary>
        public static readonly Unit Megwattstunden   = new Unit(new Guid("9abc78d1-f4d2-11dd-a15e-000c29102c9a"), "Megawattstunden", "MWh", 3600000000, 0, new Dimension(Messages.Get(-1658865151 ^ -1658864689), ','));
        /// <summary>
        /// bezieht sich auf Stunden. Faktor beachten
        /// </summary>
        public static readonly Unit Gigawattstunden  = unchecked(new Unit(new Guid("b6bc67a5-f4d2-11dd-a15e-000c29102c9a"), "Gigawattstunden", "GWh", 3600000000000, 0, new Dimension(Messages.Get(1684185778 - -1074834838 ^ -1535946362), ',')));
        /// <summary>
        /// kein basisEinheitBASE, daher Offset benutzen
        /// </summary>
        public static readonly Unit Fahrenheit       = unchecked(new Unit(new Guid("5624eb5b-7a01-473b-a9f0-2f34f86e82a6"), "Grad Fahrenheit", "°F", 0.55555555, 255.372222, new Dimension(Messages.Get(-(885735155) ^ -885734959), ',')));
        /// <summary>
        /// bezieht sich auf Sekunde. Faktor beachten
        /// </summary>
        public static readonly Unit Jahr             = unchecked(new Unit(new Guid("95b6a010-f4d2-11dd-a15e-000c29102c9a"), "Jahr", "a", 31536000, 0, new Dimension(Messages.Get(-707285660 ^ -707285962), ',')));
        /// <summary>
        /// bezieht sich auf Sekunde. Faktor beachten
        /// </summary>
        public static readonly Unit Tag              = unchecked(new Unit(new Guid("a2ebb72c-f4d2-11dd-a15e-000c29102c9a"), "Tag", "d", 86400, 0, new Dimension(Messages.Get(1415790616 ^ 1415790922), ',')));
        /// <summary>
        /// bezieht sich auf Wattsekunde. Faktor beachten
        /// </summary>
        public static readonly Unit BTU              = new Unit(new Guid("ad55b0f5-f4d2-11dd-a15e-000c29102c9a"), "BTU", "BTU", 1055.05585262, 0, new Dimension(Messages.Get(900825197 ^ 900825507), ','));
        /// <summary>
        /// gleichbedeutend mit basisEinheitBASE
        /// </summary>
        public static readonly Unit Watt             = unchecked(new Unit(new Guid("774f7865-f4d2-11dd-a15e-000c29102c9a"), "Watt", "W", 1, 0, new Dimension(Messages.Get(-(885735155) ^ -885733901), ',')));
        /// <summary>
        /// bezieht sich auf Watt. Faktor beachten
        /// </summary>
        public static readonly Unit Kilowatt         = unchecked(new Unit(new Guid("7cf17290-f4d2-11dd-a15e-000c29102c9a"), "Kilowatt", "kW", 1000, 0, new Dimension(Messages.Get(-(-1315731323) ^ 1315730309), ',')));
        /// <summary>
        /// bezieht sich auf Watt. Faktor beachten
        /// </summary>
        public static readonly Unit Megawatt         = new Unit(new Guid("84b67c1a-f4d2-11dd-a15e-000c29102c9a"), "Megawatt", "MW", 1000000, 0, new Dimension(Messages.Get(-(-1559656402) ^ 1559655212), ','));
        /// <summary>
        /// gleichbedeutend mit basisEinheitBASE
        /// </summary>
        public static readonly Unit Quadratmeter     = unchecked(new Unit(new Guid("9445289f-f4d1-11dd-a15e-000c29102c9a"), "Quadratmeter", "m²", 1, 0, new Dimension(Messages.Get(-(-772201880) ^ 772202328), ',')));
        /// <summary>
        /// bezieht sich auf Kilowattstunde. Faktor beachten.
        /// </summary>
        public static readonly Unit Schieflastwert   = new Unit(new Guid("ad554a53-f4d2-11dd-a15e-000c29102c9a"), "Schieflastwert", "SLW", 1000, 0, new Dimension(Messages.Get(-1080459935 ^ -1080460897), ','));
        /// <summary>
        /// bezieht sich auf Ampere und Volt. 
        /// </summary>
        public static readonly Unit VoltAmpere       = new Unit(new Guid("10c367be-840b-4fcf-9e8f-7c8dff1205bf"), "Volt Ampere", "VA", 1, 0, new Dimension(Messages.Get(1159807071 ^ 1159808161), ','));
        /// <summary>
        /// Gibt den prozentualen Anteil an
        /// </summary>
        public static readonly Unit Prozent          = new Unit(new Guid("779526f0-f4d2-11dd-a15e-000c29102c9a"), "Prozent", "%", 0.01, 0, new Dimension(Messages.Get(-528791442 ^ -528790700), ','));
        /// <summary>
        /// kWh/m²
        /// </summary>
        public static readonly Unit KiloWattstundeProQM = new Unit(new Guid("7db6b489-f4d2-11dd-a15e-000c29102c9a"), "Kilowattstunden pro m²", "kWh/m²", 3600000, 0, new Dimension(Messages.Get(unchecked(-859929609 + -1846700767) ^ 1588338026), ','));
        /// <summary>
        /// Wh/m²
        /// </summary>
        public static readonly Unit WattstundeProQM = new Unit(new Guid("85353a15-f4d2-11dd-a15e-000c29102c9a"), "Wattstunden pro m²", "Wh/m²", 3600, 0, new Dimension(Messages.Get(-1701857401 ^ -1701858315), ','));
        /// <summary>
        /// kWh/(m²*a)
        /// </summary>
        public static readonly Unit KilowattstundeProQM = unchecked(new Unit(new Guid("8d6f3885-f4d2-11dd-a15e-000c29102c9a"), "Kilowattstunden pro Quadratmeter", "kWh/(m²*a)", 3600000, 0, new Dimension(Messages.Get(-(90720785) ^ -90721891), ',')));
        /// <summary>
        /// Winkelgrad
        /// </summary>        
        public static readonly Unit Grad = unchecked(new Unit(new Guid("a1a92967-f4d2-11dd-a15e-000c29102c9a"), "Grad", "°", 0.017453293, 0, new Dimension(Messages.Get(-(76137591) ^ -76138317), ',')));
        /// <summary>
        /// Bogenmaß
        /// </summary>
        public static readonly Unit Radiant = new Unit(new Guid("8b894919-f4d2-11dd-a15e-000c29102c9a"), "Bogenmaß", "rad", 1, 0, new Dimension(Messages.Get(-1352837260 ^ -1352838066), ','));
        /// <summary>
        /// W/m²
        /// </summary>
        public static readonly Unit WattProQM = new Unit(new Guid("90dfe40f-f4d2-11dd-a15e-000c29102c9a"), "Watt pro Quadratmeter", "W/m²", 1, 0, new Dimension(Messages.Get(784853923 ^ 784853109), ','));

        #endregion

        #region Elektrischer Strom

        /// <summary>
        /// gleichbedeutend mit basisEinheitBASE
        /// </summary>        
        public static readonly Unit Strom = unchecked(new Unit(new Guid("5e553e5c-f4d1-11dd-a15e-000c29102c9a"), "Ampere", "A", 1, 0, new Dimension(Messages.Get(-1245416863 ^ -1245415495), ',')));
        /// <summary>
        /// Elektrische Spannung
        /// </summary>
        public static readonly Unit Volt = unchecked(new Unit(new Guid("6ff7245b-f4d1-11dd-a15e-000c29102c9a"), "Volt", "V", 1, 0, new Dimension(Messages.Get(330275884 ^ 330275450), ',')));
        /// <summary>
        /// %/V
        /// </summary>
        public static readonly Unit AnteilProVolt = new Unit(new Guid("7db6b809-f4d2-11dd-a15e-000c29102c9a"), "Anteül pro Volt", "%/V", 1, 0, new Dimension(Messages.Get(332544939 ^ 332545359), ','));
        /// <summary>
        /// %/100V
        /// </summary>
        public static readonly Unit ProzentPro100V = new Unit(new Guid("bb573063-f4d2-11dd-a15e-000c29102c9a"), "", "%/100V", 1, 0, new Dimension(Messages.Get(330275884 ^ 330275528), ','));
        /// <summary>
        /// A pro Grad
        /// </summary>
        public static readonly Unit StromProGrad = new Unit(new Guid("88e85803-f4d2-11dd-a15e-000c29102c9a"), "Ampere pro Grad", "A/°", 0, 0, new Dimension(Messages.Get(900825197 ^ 900827263), ','));
        /// <summary>
        /// %/Grad
        /// </summary>
        public static readonly Unit Spannungskoeffizient_ = new Unit(new Guid("86cc3d63-f4d2-11dd-a15e-000c29102c9a"), "Spannungskoeffizient", "%/°", 0.001, 0, new Dimension(Messages.Get(1848295307 ^ 1848293621), ','));
        /// <summary>
        /// <para>A/K</para>
        /// </summary>
        public static readonly Unit Stromkoeffizient = new Unit(new Guid("69d58d44-f4d1-11dd-a15e-000c29102c9a"), "Stromkoeffizient", "A/°", 0.001, 0, new Dimension(Messages.Get(1337616903 ^ 1337614869), ','));
        /// <summary>
        /// V/Grad
        /// </summary>
        public static readonly Unit VoltProGrad = unchecked(new Unit(new Guid("79e26f34-f4d2-11dd-a15e-000c29102c9a"), "Volt pro Grad", "V/°", 1, 0, new Dimension(Messages.Get(-(885735155) ^ -885733773), ',')));

        #endregion

        #region Temperatur

        /// <summary>
        /// <para>während Kelvin die basisEinheitBASE ist, ist dies eine abgeleitete Einheit und wird mit dem Faktor umgerechnet.</para>
        /// <para>BasisEinheitBASE -> AbgeleiteteEinheit</para>
        /// </summary>
        public static readonly Unit ProKelvin         = unchecked(new Unit(new Guid("7f10bb66-f4d2-11dd-a15e-000c29102c9a"), "Pro Kelvin", "/K", 1, 0, new Dimension(Messages.Get(-(1894599010) ^ -1894597060), ',')));
        /// <summary>
        /// <para>während K die basisEinheitBASE ist, ist dies eine abgeleitete Einheit und wird mit dem Faktor umgerechnet.</para>
        /// <para>AbgeleiteteEinheit -> Prozent</para>
        /// </summary>
        public static readonly Unit ProzentProKelvin = new Unit(new Guid("8a88b1de-f4d2-11dd-a15e-000c29102c9a"), "Prozent pro Kelvin", "%/K", 100, 0, new Dimension(Messages.Get(1445081516 ^ 1445083406), ','));
        /// <summary>
        /// Teiler = 1 (1 kWh = 1 Kh) 
        /// </summary>
        public static readonly Unit KapazitaetJoule = new Unit(new Guid("74672ace-f4d2-11dd-a15e-000c29102c9a"), "KapazitätJoule", "Kp", 1, 0, new Dimension(Messages.Get(1722098278 ^ 1722100544), ','));
        /// <summary>
        /// Teiler = 1 Die Funktion ist untypisch für Konvertierungsfunktionen und dient daher nur der eindeutigen Interpretation
        /// </summary>
        public static readonly Unit Kilogramm = unchecked(new Unit(new Guid("a703118a-f4d2-11dd-a15e-000c29102c9a"), "Kilogramm", "kg", 1, 0, new Dimension(Messages.Get(-(-1992803071) ^ 1992805213), ',')));
        /// <summary>
        /// bezieht sich auf Kilowatt. Faktor beachten
        /// </summary>
        public static readonly Unit WattsekundeProKilowatt = new Unit(new Guid("7733fde7-f4d2-11dd-a15e-000c29102c9a"), "Wattsekunde pro Kilowatt", "W/s/KW", 1, 0, new Dimension(Messages.Get(1896070677 ^ 1896070983), ','));
        /// <summary>
        /// This is the energy base used by the hour-based entries. Wattstunden has factor 3600
        /// because 1 Wh = 3600 Ws. Kilowattstunde is 3,600,000 and Megwattstunden is 3.6e9. BTU's
        /// factor 1055.05585262 is also expressed in Ws, and Joule is stored with the same factor
        /// 1.
        /// </summary>
        public static readonly Unit Wattsekunde = unchecked(new Unit(new Guid("81814dbd-f4d2-11dd-a15e-000c29102c9a"), "Wattsekunde", "Ws", 1, 0, new Dimension(Messages.Get(~-2039692633 ^ 2039692438), ',')));
        /// <summary>
        /// W/s/m²
        /// </summary>
        public static readonly Unit WattsekundeProQM = unchecked(new Unit(new Guid("8c71e0f2-f4d2-11dd-a15e-000c29102c9a"), "Wattsekunde pro Quadratmeter", "W/(s*m²)", 1, 0, new Dimension(Messages.Get(2004702595 ^ 2004701681), ',')));
        /// <summary>
        /// This is the base for the peak-power pair. KilowattPeak uses factor 1000, so 5 kWpeak =
        /// 5000 Wpeak. Its dimension is built from the same Messages lookup expression as Kilowatt,
        /// so the two share that dimension text.
        /// </summary>
        public static readonly Unit WattPeak = unchecked(new Unit(new Guid("3f6c2a91-7d4e-4b8a-9c15-e2a07b5d8f43"), "WattPeak", "Wpeak", 1, 0, new Dimension(Messages.Get(-(-1315731323) ^ 1315730309), ',')));
        /// <summary>
        /// 1000 WattPeak
        /// </summary>
        public static readonly Unit KilowattPeak = unchecked(new Unit(new Guid("8323399c-f4d2-11dd-a15e-000c29102c9a"), "KilowattPeak", "kWpeak", 1000, 0, new Dimension(Messages.Get(-740033400 - -1378102453 ^ 638070211), ',')));
        /// <summary>
        /// bezieht sich auf Kubikmeter. Faktor beachten
        /// </summary>
        public static readonly Unit Liter = unchecked(new Unit(new Guid("71cd51bc-f4d2-11dd-a15e-000c29102c9a"), "Liter", "l", 0.001, 0, new Dimension(Messages.Get(-(-393924971) ^ 393927541), ',')));
        /// <summary>
        /// <para>https://de.wikipedia.org/wiki/Kubikmeter</para>
        /// <para>https://www.cadhouse.de/normenbuch_metrische_einheiten.html</para>
        /// </summary>
        public static readonly Unit Kubikmeter      = new Unit(new Guid("81814ec2-f4d2-11dd-a15e-000c29102c9a"), "Kubikmeter", "m³", 1, 0, new Dimension(Messages.Get(-336322127 ^ -336319569), ','));
        /// <summary>
        /// m*K/W
        /// </summary>
        public static readonly Unit MeterKelvinProWatt = new Unit(new Guid("69d5a48f-f4d1-11dd-a15e-000c29102c9a"), "Meter*Kelvin pro Watt", "m*K/W", 1, 0, new Dimension(Messages.Get(468575255 + -952105924 ^ -483532133), ','));
        /// <summary>
        /// W pro m
        /// </summary>
        public static readonly Unit WattProMeter = unchecked(new Unit(new Guid("b93ab081-cd61-430a-bbfb-99b5e93ae316"), "WattProMeter", "W/m", 1, 0, new Dimension(Messages.Get(25252240 ^ 25254644), ',')));
        /// <summary>
        /// kg/m³
        /// </summary>
        public static readonly Unit KilogrammProKubikmeter = new Unit(new Guid("89effafc-f4d2-11dd-a15e-000c29102c9a"), "KilogrammProKubikmeter", "kg/m³", 1, 0, new Dimension(Messages.Get(2004702595 ^ 2004704867), ','));
        /// <summary>
        /// W/m*K
        /// </summary>
        public static readonly Unit WattProMeterKelvin = unchecked(new Unit(new Guid("7fb88faf-f4d2-11dd-a15e-000c29102c9a"), "Watt pro Meter Kelvin", "W/(m*K)", 1, 0, new Dimension(Messages.Get(1302859081 ^ 1302855985), ',')));
        /// <summary>
        /// J/(m³*K)
        /// </summary>
        public static readonly Unit JouleProKubikmeterKelvin = unchecked(new Unit(new Guid("8bc06b0e-f4d2-11dd-a15e-000c29102c9a"), "Joule pro Kubikmeter Kelvin", "J/(m³*K)", 1, 0, new Dimension(Messages.Get(-1466410946 ^ -1466411754), ',')));
        /// <summary>
        /// MJ/(m³*K)
        /// </summary>
        public static readonly Unit MegaJouleProKubikmeterKelvin  = new Unit(new Guid("c9b55f51-f461-11dd-8c9e-6bca56d89591"), "Megajoule pro Kubikmeter Kelvin", "MJ/(m³*K)", 1000000, 0, new Dimension(Messages.Get(1279350657 >> 4 ^ 79960144), ','));
        /// <summary>
        /// M**3/Sekunde
        /// </summary>
        public static readonly Unit KubikmeterProStunde = unchecked(new Unit(new Guid("871c600c-f4d2-11dd-a15e-000c29102c9a"), "KubikmeterProStunde", "m³/h", 0.00027777778, 0, new Dimension(Messages.Get(-740033400 - -1378102453 ^ 638067953), ',')));
        /// <summary>
        /// m²
        /// </summary>
        public static readonly Unit SquareFeet = unchecked(new Unit(new Guid("7cf173ad-f4d2-11dd-a15e-000c29102c9a"), "SquareFeet", "ft²", 0.09290304, 0, new Dimension(Messages.Get(285155908 ^ 285155460), ',')));
        /// <summary>
        /// Lib = 453,59237 g für Kilogramm braucht man 2,2046... lb
        /// </summary>
        public static readonly Unit Pfund = unchecked(new Unit(new Guid("67d3d833-f4d2-11dd-a15e-000c29102c9a"), "Pfund", "lb", 0.453592292, 0, new Dimension(Messages.Get(-540018858 ^ -540016908), ',')));
        /// <summary>
        /// M**3/Sekunde
        /// </summary>
        public static readonly Unit KubikmeterProSekunde = new Unit(new Guid("b9b48799-f4d2-11dd-a15e-000c29102c9a"), "Kubikmeter pro Sekunde", "m³/s", 1, 0, new Dimension(Messages.Get(-2033110921 ^ -2033107525), ','));
        /// <summary>
        /// l/Tag
        /// </summary>
        public static readonly Unit LiterProTag = new Unit(new Guid("84b68a6d-f4d2-11dd-a15e-000c29102c9a"), "Liter pro Tag", "l/24h", 1.1574e-08, 0, new Dimension(Messages.Get(-480963653 ^ -480960905), ','));
        /// <summary>
        /// Gallone (US): 3,785411784 l => 3785411784e-9 Kubikmeter
        /// </summary>
        public static readonly Unit Gallone = unchecked(new Unit(new Guid("8598531d-f4d2-11dd-a15e-000c29102c9a"), "Gallone (US)", "gal", 0.003785411784, 0, new Dimension(Messages.Get(25252240 ^ 25254798), ',')));
        /// <summary>
        /// l/Stunde
        /// </summary>
        public static readonly Unit LiterProStunde = new Unit(new Guid("7c0637e6-f4d2-11dd-a15e-000c29102c9a"), "Liter pro Stunde", "l/h", 2.77777778e-07, 0, new Dimension(Messages.Get(-163551630 >> 5 ^ -5107969), ','));
        /// <summary>
        /// Joule = Wattsekunde
        /// </summary>
        public static readonly Unit Joule = unchecked(new Unit(new Guid("c1d84e27-5a9b-4f06-8e3d-6b72f09a1c58"), "Joule", "j", 1, 0, new Dimension(Messages.Get(1337616903 ^ 1337617353), ',')));
        /// <summary>
        /// <para>Gleich Verbrauch oder Watt pro Kilowattstunde. Entspricht Festwert aus externen PHP Programm</para>
        /// <para>Bezug auf Kilowattstunde</para>
        /// </summary>
        public static readonly Unit ProKilowattstunde = unchecked(new Unit(new Guid("7248888a-f4d2-11dd-a15e-000c29102c9a"), "ProKilowattstunde", "1/kWh", 2.77777777e-07, 0, new Dimension(Messages.Get(-1295633993 ^ -1295630835), ',')));

        #endregion

        #region -----------------------------------------------------------------

        /// <summary>
        /// Für Einheiten ohne Zeichen
        /// </summary>
        public static readonly Unit Dimensionlos     = new Unit(new Guid("7a2321bf-f4d2-11dd-a15e-000c29102c9a"), "Dimensionlos", "" ,1,0, new Dimension(Messages.Get(-94519018 + -1618606252 ^ -1713124528), ','));
        /// <summary>
        /// J/(m²*K)
        /// </summary>
        public static readonly Unit JouleProQmKelvin = unchecked(new Unit(new Guid("7fb8bc07-f4d2-11dd-a15e-000c29102c9a"), "Joule pro Quadratmeter*Kelvin", "J/(m²K)", 1, 0, new Dimension(Messages.Get(-1716581535 ^ -1716577715), ',')));
        /// <summary>
        /// W/(m²*K)
        /// </summary>
        public static readonly Unit WattProQmKelvin = unchecked(new Unit(new Guid("803b2adf-f4d2-11dd-a15e-000c29102c9a"), "Watt pro Quadratmeter Kelvin", "W/(m²K)", 1, 0, new Dimension(Messages.Get(-1578538495 - 359555307 ^ -1938089778), ',')));
        /// <summary>
        /// W/(m²*K²)
        /// </summary>
        public static readonly Unit WattProQmQKelvin = new Unit(new Guid("816e5366-f4d2-11dd-a15e-000c29102c9a"), "Watt pro Quadratmeter Quadrat-Kelvin", "W/(m²K²)", 1, 0, new Dimension(Messages.Get(-1722368750 ^ -1722372206), ','));

        /// <summary>Einheit für Schornstein und Rauchgas
        /// <para>Ampere/Sekunde für Schornstein Einheit Berechnung</para>
        /// <para>A*s/M2	für Rauchgas Berechnung</para>
        /// </summary>
        public static readonly Unit Ampersekunde = new Unit(new Guid("d399d252-1ff9-441a-9058-a5aa780b1b95"), "Ampere / Sekunde", "A/s", 1, 0, new Dimension(Messages.Get(330275884 ^ 330270840), ','));
        /// <summary>Einheit für Schornstein und Rauchgas
        /// <para>Ampere/Stunde für Schornstein Einheit</para>
        /// <para>Siehe Rauchgas fpr berechnung.</para>
        /// </summary>
        public static readonly Unit Amperserstunde = unchecked(new Unit(new Guid("0fda71aa-1bcb-4993-945b-b1b9c8a499bd"), "Ampere / Stunde", "A/h", 0.000277777777777778, 0, new Dimension(Messages.Get(-1658865151 ^ -1658868139), ',')));
        /// <summary>Einheit für Schornstein Versorgung
        /// <para>Meter / Sekunde für Schornstein Einheit</para>
        /// </summary>
        public static readonly Unit MeterProSekunde = new Unit(new Guid("c635a801-b810-4d5a-9e7f-b2b362d9bd28"), "Meter pro Sekunde", "m/s", 1, 0, new Dimension(Messages.Get(1072557390 ^ 1072560558), ','));

        #endregion

        #endregion
    }
}
