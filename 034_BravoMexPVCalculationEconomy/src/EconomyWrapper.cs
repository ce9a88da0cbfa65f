/*
 * Collects the values of one calculation result in a single mutable container: mostly VisibleText
 * items, lists of them, one array, a list of doubles, a list of Einzelkredit, one CashFlowObject
 * and three flags. The constructor assigns every backing field, so a fresh instance has no null
 * members: each single VisibleText and the CashFlowObject are new instances, each list and the
 * array start empty, and the bools start false. After that every property is a plain getter and
 * setter with no validation, and the list and array properties hand out and store the instances
 * themselves, so their contents are shared with whoever holds them. The only computed member,
 * isJaehrlicheKostendetailiert, reads three of those lists each time it is called. No call order
 * is required, but that flag depends on the three lists not having been set to null.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Calculation.Economy
{
    /// <summary>
    /// A passive container with no methods: apart from isJaehrlicheKostendetailiert, every member
    /// stores or returns exactly what it is given. Any rule that links two values, such as a total
    /// and its detail items, has to be kept by the code that fills the instance.
    /// </summary>
    public class EconomyWrapper
    {
        /// <summary>
        /// Backing fields match the public properties one to one, and the constructor assigns each
        /// of them. A field added here without a constructor line would start as null, or false for
        /// a bool, and a fresh instance could then return null.
        /// </summary>
        private VisibleText abschreibungsartField;
        private VisibleText abschreibungsdauerField;
        private VisibleText abschreibungsrateField;
        private VisibleText amortisationsdauerField;
        private VisibleText betrachtungszeitraumField;
        private VisibleText brennstoffkostenField;
        /// <summary>
        /// The only CashFlowObject field; the constructor gives it its own new instance, which
        /// CashFlowTable exposes.
        /// </summary>
        private CashFlowObject cashFlowTableField;
        /// <summary>
        /// Starts false. Nothing in this class ties it to what CashFlowTable holds, so the flag and
        /// the table are set separately.
        /// </summary>
        private bool cashFlowTableVisibleField;
        /// <summary>
        /// A plain list of doubles, unlike the VisibleText lists around it. It starts empty, and
        /// its length is whatever the filling code appends.
        /// </summary>
        private List<double> cashFlowZahlungsfolgeField;
        private VisibleText dauerDerEinspeiseverguetungField;
        private VisibleText eigenkapitalrenditeField;
        private VisibleText einmalzahlungenField;
        /// <summary>
        /// Detail lists like this one sit beside a single VisibleText with a similar name. The
        /// class never compares the two, so the single value is not recomputed when items are added
        /// or removed.
        /// </summary>
        private List<VisibleText> einmalzahlungenDetailField;
        private VisibleText einsparungAnStromkostenField;
        private VisibleText einspeisekonzeptField;
        private VisibleText einsparungAutoField;
        private VisibleText einsparungAnWaermekostenField;
        private VisibleText einsparungAnEnergiekostenField;
        private VisibleText einsparungAnWaermepumpenstromkostenField;
        private VisibleText einspeiseverguetungImErstenJahrField;
        private VisibleText foerderungenField;
        private List<VisibleText> foerderungenDetailField;
        /// <summary>
        /// Independent of krediteField: the class accepts true with an empty Kredite list, or false
        /// with loans in it, without complaint.
        /// </summary>
        private bool hatFremdkapitalField;
        private VisibleText inbetriebnahmeDerAnlageField;
        private List<VisibleText> investitionskostenDetailField;
        private VisibleText investitionskostenProJahrField;
        private VisibleText investitionskostenProKWpField;
        private VisibleText jaehrlicheEigenverbrauchsverguetungField;
        private VisibleText jaehrlicheEinspeiseverguetungField;
        /// <summary>
        /// The only array field. An array has a fixed length, so changing how many entries it has
        /// means assigning a new array through the setter rather than adding to it.
        /// </summary>
        private VisibleText[] jaehrlicheEinspeiseverguetungResultsField;
        private VisibleText jaehrlicheErzeugungsverguetungField;
        private VisibleText summeBetriebskostenField;
        private VisibleText summeVerbrauchskostenField;
        private VisibleText summeSonstigejaehrlicheKostenField;
        private List<VisibleText> betriebskostenDetailField;
        private List<VisibleText> verbrauchskostenDetailField;
        private List<VisibleText> sonstigejaehrlicheKostenDetailField;
        private VisibleText jaehrlicheVerguetungAusDirektvermarktungField;
        private VisibleText kapitalwertField;
        private VisibleText kapitalzinsField;
        /// <summary>
        /// Holds Einzelkredit items and starts as an empty list.
        /// </summary>
        private List<Einzelkredit> krediteField;
        private VisibleText kumulierterCashFlowField;
        private VisibleText mindestlaufzeitField;
        private VisibleText preisaenderungsFaktorEigenverbrauchsverguetungField;
        private VisibleText preisaenderungsFaktorEinspeiseverguetungField;
        private VisibleText preisaenderungsFaktorGrundverguetungField;
        private VisibleText solarElectricityMarketPriceField;
        private List<VisibleText> sonstigeErloeseEinsparungenDetailField;
        private VisibleText spezifischeEigenverbrauchsverguetungField;
        private VisibleText spezifischeEinspeiseverguetungField;
        private VisibleText spezifischeErzeugungssverguetungField;
        private VisibleText spezifischeKostenField;
        private VisibleText steuersatz1Field;
        /// <summary>
        /// Strombezugspreise and the ErsparnisseProTarif list below it are filled separately;
        /// nothing here makes them the same length or keeps their entries in matching order.
        /// </summary>
        private List<VisibleText> strombezugspreiseField;
        private List<VisibleText> ersparnisseProTarifField;
        private VisibleText stromgrundpreisField;
        private VisibleText stromUeberschussVerguetungField;
        private VisibleText stromgestehungskostenField;
        private VisibleText fahrkostenohnePVField;
        private VisibleText fahrkostenMitPVField;
        private VisibleText strompreisaenderungsFaktorField;
        private VisibleText summeJaehrlicheKostenField;
        private VisibleText summeSonstigeErloeseEinsparungenField;
        private VisibleText umsatzsteuerBeruecksichtigenField;
        /// <summary>
        /// A stored flag that starts false. This class never derives it from Amortisationsdauer or
        /// Kredite; the value is only what a caller sets.
        /// </summary>
        private bool isKreditlaufzeitLaengerAlsAmortisationsdauerField;

        /// <summary>
        /// Assigns every field through its property, so no getter returns null on a new instance.
        /// None of these assignments reads another member, so their order has no effect on the
        /// result.
        /// </summary>
        public EconomyWrapper()
        {
            Foerderungen = new VisibleText();
            FoerderungenDetail = new List<VisibleText>();
            Betrachtungszeitraum = new VisibleText();
            SpezifischeKosten = new VisibleText();
            Brennstoffkosten = new VisibleText();
            EinsparungAnStromkosten = new VisibleText();
            EinsparungAnWaermekosten = new VisibleText();
            EinsparungAnEnergiekosten = new VisibleText();
            EinsparungAnWaermepumpenstromkosten = new VisibleText();
            Einspeisekonzept = new VisibleText();
            EinsparungAuto = new VisibleText();
            Amortisationsdauer = new VisibleText();
            Mindestlaufzeit = new VisibleText();
            // This line sets a bool to its default value, as do the ones for HatFremdkapital and
            // CashFlowTableVisible, so they only make the starting state explicit.
            isKreditlaufzeitLaengerAlsAmortisationsdauer = false;
            KumulierterCashFlow = new VisibleText();
            InbetriebnahmeDerAnlage = new VisibleText();
            Kapitalzins = new VisibleText();
            Kapitalwert = new VisibleText();
            HatFremdkapital = false;
            Stromgestehungskosten = new VisibleText();
            FahrkostenohnePV = new VisibleText();
            FahrkostenMitPV = new VisibleText();
            EinspeiseverguetungImErstenJahr = new VisibleText();
            // Each wrapper gets its own table instance here. Two wrappers share one only if a
            // caller assigns the same object to both through the setter.
            CashFlowTable = new CashFlowObject();
            CashFlowTableVisible = false;
            // Starts with zero entries, so code that loops over it on a fresh instance does
            // nothing instead of failing on null.
            CashFlowZahlungsfolge = new List<double>();
            SummeJaehrlicheKosten = new VisibleText();
            SummeBetriebskosten = new VisibleText();
            SummeVerbrauchskosten = new VisibleText();
            SummeSonstigejaehrlicheKosten = new VisibleText();
            BetriebskostenDetail = new List<VisibleText>();
            VerbrauchskostenDetail = new List<VisibleText>();
            SonstigejaehrlicheKostenDetail = new List<VisibleText>();
            SummeSonstigeErloeseEinsparungen = new VisibleText();
            SonstigeErloeseEinsparungenDetail = new List<VisibleText>();
            Eigenkapitalrendite = new VisibleText();
            JaehrlicheEinspeiseverguetung = new VisibleText();
            JaehrlicheEigenverbrauchsverguetung = new VisibleText();
            JaehrlicheErzeugungsverguetung = new VisibleText();
            JaehrlicheVerguetungAusDirektvermarktung = new VisibleText();
            SpezifischeEinspeiseverguetung = new VisibleText();
            SpezifischeEigenverbrauchsverguetung = new VisibleText();
            SpezifischeErzeugungssverguetung = new VisibleText();
            DauerDerEinspeiseverguetung = new VisibleText();
            SolarElectricityMarketPrice = new VisibleText();
            // Both tariff-related lists start empty here, and neither is filled by this class.
            Strombezugspreise = new List<VisibleText>();
            ErsparnisseProTarif = new List<VisibleText>();
            Stromgrundpreis = new VisibleText();
            StromUeberschussVerguetung = new VisibleText();
            StrompreisaenderungsFaktor = new VisibleText();
            UmsatzsteuerBerücksichtigen = new VisibleText();
            InvestitionskostenProJahr = new VisibleText();
            InvestitionskostenProKWp = new VisibleText();
            InvestitionskostenDetail = new List<VisibleText>();
            // Empty loan list. HatFremdkapital was set to false above without looking at this
            // list.
            Kredite = new List<Einzelkredit>();
            Steuersatz1 = new VisibleText();
            Abschreibungsdauer = new VisibleText();
            Abschreibungsart = new VisibleText();
            Abschreibungsrate = new VisibleText();
            Einmalzahlungen = new VisibleText();
            EinmalzahlungenDetail = new List<VisibleText>();
            PreisaenderungsFaktorEinspeiseverguetung = new VisibleText();
            PreisaenderungsFaktorEigenverbrauchsverguetung = new VisibleText();
            PreisaenderungsFaktorGrundverguetung = new VisibleText();
            // An empty array of length zero rather than null, so callers can read Length or loop
            // over it on a fresh instance without a null check.
            JaehrlicheEinspeiseverguetungResults = new VisibleText[] { };
        }
        /// <summary>
        /// Like every property below except the last, this is a plain pass-through to its backing
        /// field with no checks, so a null assigned here is returned unchanged.
        /// </summary>
        public VisibleText Abschreibungsart
        {
            get
            {
                return abschreibungsartField;
            }
            set
            {
                abschreibungsartField = value;
            }
        }
        public VisibleText Abschreibungsdauer
        {
            get
            {
                return abschreibungsdauerField;
            }
            set
            {
                abschreibungsdauerField = value;
            }
        }
        public VisibleText Abschreibungsrate
        {
            get
            {
                return abschreibungsrateField;
            }
            set
            {
                abschreibungsrateField = value;
            }
        }
        /// <summary>
        /// Stored as given; the class does not compare it with loan data.
        /// isKreditlaufzeitLaengerAlsAmortisationsdauer has to be set separately by the caller.
        /// </summary>
        public VisibleText Amortisationsdauer
        {
            get
            {
                return amortisationsdauerField;
            }
            set
            {
                amortisationsdauerField = value;
            }
        }
        public VisibleText Betrachtungszeitraum
        {
            get
            {
                return betrachtungszeitraumField;
            }
            set
            {
                betrachtungszeitraumField = value;
            }
        }
        public VisibleText Brennstoffkosten
        {
            get
            {
                return brennstoffkostenField;
            }
            set
            {
                brennstoffkostenField = value;
            }
        }
        /// <summary>
        /// The setter replaces the instance created in the constructor. Code still holding the old
        /// table keeps its own reference and does not see later changes made through this property.
        /// </summary>
        public CashFlowObject CashFlowTable
        {
            get
            {
                return cashFlowTableField;
            }
            set
            {
                cashFlowTableField = value;
            }
        }
        /// <summary>
        /// Reading this flag says nothing about whether CashFlowTable or CashFlowZahlungsfolge
        /// holds data, because the three are set independently.
        /// </summary>
        public bool CashFlowTableVisible
        {
            get
            {
                return cashFlowTableVisibleField;
            }
            set
            {
                cashFlowTableVisibleField = value;
            }
        }
        /// <summary>
        /// The getter returns the list itself, so calling Add on the result changes this instance.
        /// The setter replaces the list reference as a whole.
        /// </summary>
        public List<double> CashFlowZahlungsfolge
        {
            get
            {
                return cashFlowZahlungsfolgeField;
            }
            set
            {
                cashFlowZahlungsfolgeField = value;
            }
        }
        public VisibleText DauerDerEinspeiseverguetung
        {
            get
            {
                return dauerDerEinspeiseverguetungField;
            }
            set
            {
                dauerDerEinspeiseverguetungField = value;
            }
        }
        public VisibleText Eigenkapitalrendite
        {
            get
            {
                return eigenkapitalrenditeField;
            }
            set
            {
                eigenkapitalrenditeField = value;
            }
        }
        /// <summary>
        /// Written in the compact accessor form but behaves exactly like the expanded properties: a
        /// plain store and return.
        /// </summary>
        public VisibleText Einmalzahlungen
        {
            get { return einmalzahlungenField; }
            set { einmalzahlungenField = value; }
        }
        /// <summary>
        /// The getter returns the live list, so items added by a caller belong to this wrapper at
        /// once. Einmalzahlungen above is not updated from these items.
        /// </summary>
        public List<VisibleText> EinmalzahlungenDetail
        {
            get
            {
                return einmalzahlungenDetailField;
            }
            set
            {
                einmalzahlungenDetailField = value;
            }
        }
        public VisibleText EinsparungAnStromkosten
        {
            get
            {
                return einsparungAnStromkostenField;
            }
            set
            {
                einsparungAnStromkostenField = value;
            }
        }
        public VisibleText Einspeisekonzept
        {
            get
            {
                return einspeisekonzeptField;
            }
            set
            {
                einspeisekonzeptField = value;
            }
        }
        public VisibleText EinsparungAuto
        {
            get { return einsparungAutoField; }
            set
            {
                einsparungAutoField = value;
            }
        }
        public VisibleText EinsparungAnWaermekosten
        {
            get
            {
                return einsparungAnWaermekostenField;
            }
            set
            {
                einsparungAnWaermekostenField = value;
            }
        }
        public VisibleText EinsparungAnEnergiekosten
        {
            get
            {
                return einsparungAnEnergiekostenField;
            }
            set
            {
                einsparungAnEnergiekostenField = value;
            }
        }
        public VisibleText EinsparungAnWaermepumpenstromkosten
        {
            get
            {
                return einsparungAnWaermepumpenstromkostenField;
            }
            set
            {
                einsparungAnWaermepumpenstromkostenField = value;
            }
        }
        public VisibleText EinspeiseverguetungImErstenJahr
        {
            get { return einspeiseverguetungImErstenJahrField; }
            set
            {
                einspeiseverguetungImErstenJahrField = value;
            }
        }
        /// <summary>
        /// Foerderungen and FoerderungenDetail are set separately, and nothing updates the single
        /// value from the list items.
        /// </summary>
        public VisibleText Foerderungen
        {
            get
            {
                return foerderungenField;
            }
            set
            {
                foerderungenField = value;
            }
        }
        public List<VisibleText> FoerderungenDetail
        {
            get
            {
                return foerderungenDetailField;
            }
            set
            {
                foerderungenDetailField = value;
            }
        }
        /// <summary>
        /// A plain stored bool that starts false. It does not inspect Kredite.
        /// </summary>
        public bool HatFremdkapital
        {
            get
            {
                return hatFremdkapitalField;
            }
            set
            {
                hatFremdkapitalField = value;
            }
        }
        /// <summary>
        /// A single VisibleText stored as given; the class attaches no meaning to its content.
        /// </summary>
        public VisibleText InbetriebnahmeDerAnlage
        {
            get
            {
                return inbetriebnahmeDerAnlageField;
            }
            set
            {
                inbetriebnahmeDerAnlageField = value;
            }
        }
        public List<VisibleText> InvestitionskostenDetail
        {
            get
            {
                return investitionskostenDetailField;
            }
            set
            {
                investitionskostenDetailField = value;
            }
        }
        public VisibleText InvestitionskostenProJahr
        {
            get { return investitionskostenProJahrField; }
            set { investitionskostenProJahrField = value; }
        }
        public VisibleText InvestitionskostenProKWp
        {
            get { return investitionskostenProKWpField; }
            set { investitionskostenProKWpField = value; }
        }
        public VisibleText JaehrlicheEigenverbrauchsverguetung
        {
            get
            {
                return jaehrlicheEigenverbrauchsverguetungField;
            }
            set
            {
                jaehrlicheEigenverbrauchsverguetungField = value;
            }
        }
        public VisibleText JaehrlicheEinspeiseverguetung
        {
            get
            {
                return jaehrlicheEinspeiseverguetungField;
            }
            set
            {
                jaehrlicheEinspeiseverguetungField = value;
            }
        }
        /// <summary>
        /// The getter hands out the array itself, so writing to an element changes this wrapper's
        /// data. After construction the array has length zero.
        /// </summary>
        public VisibleText[] JaehrlicheEinspeiseverguetungResults
        {
            get
            {
                return jaehrlicheEinspeiseverguetungResultsField;
            }
            set
            {
                jaehrlicheEinspeiseverguetungResultsField = value;
            }
        }
        public VisibleText JaehrlicheErzeugungsverguetung
        {
            get
            {
                return jaehrlicheErzeugungsverguetungField;
            }
            set
            {
                jaehrlicheErzeugungsverguetungField = value;
            }
        }
        /// <summary>
        /// SummeBetriebskosten, SummeVerbrauchskosten and SummeSonstigejaehrlicheKosten each sit
        /// beside a detail list. isJaehrlicheKostendetailiert counts only the detail lists and
        /// never reads these sums.
        /// </summary>
        public VisibleText SummeBetriebskosten
        {
            get
            {
                return summeBetriebskostenField;
            }
            set
            {
                summeBetriebskostenField = value;
            }
        }
        public VisibleText SummeVerbrauchskosten
        {
            get
            {
                return summeVerbrauchskostenField;
            }
            set
            {
                summeVerbrauchskostenField = value;
            }
        }
        public VisibleText SummeSonstigejaehrlicheKosten
        {
            get
            {
                return summeSonstigejaehrlicheKostenField;
            }
            set
            {
                summeSonstigejaehrlicheKostenField = value;
            }
        }
        /// <summary>
        /// Replacing this list with null makes isJaehrlicheKostendetailiert throw a
        /// NullReferenceException on its next read; the same holds for the other two cost detail
        /// lists.
        /// </summary>
        public List<VisibleText> BetriebskostenDetail
        {
            get
            {
                return betriebskostenDetailField;
            }
            set
            {
                betriebskostenDetailField = value;
            }
        }
        /// <summary>
        /// One of the three lists whose item counts isJaehrlicheKostendetailiert adds together.
        /// </summary>
        public List<VisibleText> VerbrauchskostenDetail
        {
            get
            {
                return verbrauchskostenDetailField;
            }
            set
            {
                verbrauchskostenDetailField = value;
            }
        }
        /// <summary>
        /// The third list counted by isJaehrlicheKostendetailiert; an item here alone is enough to
        /// make that flag true.
        /// </summary>
        public List<VisibleText> SonstigejaehrlicheKostenDetail
        {
            get
            {
                return sonstigejaehrlicheKostenDetailField;
            }
            set
            {
                sonstigejaehrlicheKostenDetailField = value;
            }
        }
        public VisibleText JaehrlicheVerguetungAusDirektvermarktung
        {
            get
            {
                return jaehrlicheVerguetungAusDirektvermarktungField;
            }
            set
            {
                jaehrlicheVerguetungAusDirektvermarktungField = value;
            }
        }
        public VisibleText Kapitalwert
        {
            get
            {
                return kapitalwertField;
            }
            set
            {
                kapitalwertField = value;
            }
        }
        public VisibleText Kapitalzins
        {
            get
            {
                return kapitalzinsField;
            }
            set
            {
                kapitalzinsField = value;
            }
        }
        /// <summary>
        /// The getter returns the live list of Einzelkredit, so entries added through it are
        /// visible to every holder of the same reference.
        /// </summary>
        public List<Einzelkredit> Kredite
        {
            get
            {
                return krediteField;
            }
            set
            {
                krediteField = value;
            }
        }
        public VisibleText KumulierterCashFlow
        {
            get
            {
                return kumulierterCashFlowField;
            }
            set
            {
                kumulierterCashFlowField = value;
            }
        }
        /// <summary>
        /// Stored as given and not compared with any other duration in this class.
        /// </summary>
        public VisibleText Mindestlaufzeit
        {
            get { return mindestlaufzeitField; }
            set { mindestlaufzeitField = value; }
        }
        public VisibleText PreisaenderungsFaktorEigenverbrauchsverguetung
        {
            get { return preisaenderungsFaktorEigenverbrauchsverguetungField; }
            set
            {
                preisaenderungsFaktorEigenverbrauchsverguetungField = value;
            }
        }
        public VisibleText PreisaenderungsFaktorEinspeiseverguetung
        {
            get
            {
                return preisaenderungsFaktorEinspeiseverguetungField;
            }
            set
            {
                preisaenderungsFaktorEinspeiseverguetungField = value;
            }
        }
        public VisibleText PreisaenderungsFaktorGrundverguetung
        {
            get
            {
                return preisaenderungsFaktorGrundverguetungField;
            }
            set
            {
                preisaenderungsFaktorGrundverguetungField = value;
            }
        }
        public VisibleText SolarElectricityMarketPrice
        {
            get
            {
                return solarElectricityMarketPriceField;
            }
            set
            {
                solarElectricityMarketPriceField = value;
            }
        }
        /// <summary>
        /// SummeSonstigeErloeseEinsparungen is a separate value that the class does not compute
        /// from these list items.
        /// </summary>
        public List<VisibleText> SonstigeErloeseEinsparungenDetail
        {
            get
            {
                return sonstigeErloeseEinsparungenDetailField;
            }
            set
            {
                sonstigeErloeseEinsparungenDetailField = value;
            }
        }
        public VisibleText SpezifischeEigenverbrauchsverguetung
        {
            get { return spezifischeEigenverbrauchsverguetungField; }
            set
            {
                spezifischeEigenverbrauchsverguetungField = value;
            }
        }
        public VisibleText SpezifischeEinspeiseverguetung
        {
            get
            {
                return spezifischeEinspeiseverguetungField;
            }
            set
            {
                spezifischeEinspeiseverguetungField = value;
            }
        }
        public VisibleText SpezifischeErzeugungssverguetung
        {
            get { return spezifischeErzeugungssverguetungField; }
            set { spezifischeErzeugungssverguetungField = value; }
        }
        public VisibleText SpezifischeKosten
        {
            get { return spezifischeKostenField; }
            set
            {
                spezifischeKostenField = value;
            }
        }
        /// <summary>
        /// The only property with a digit in its name; it has no numbered siblings here and is a
        /// plain pass-through like the rest.
        /// </summary>
        public VisibleText Steuersatz1
        {
            get
            {
                return steuersatz1Field;
            }
            set
            {
                steuersatz1Field = value;
            }
        }
        /// <summary>
        /// The getter returns the live list; replacing it through the setter does not touch
        /// ErsparnisseProTarif.
        /// </summary>
        public List<VisibleText> Strombezugspreise
        {
            get
            {
                return strombezugspreiseField;
            }
            set
            {
                strombezugspreiseField = value;
            }
        }
        public List<VisibleText> ErsparnisseProTarif
        {
            get
            {
                return ersparnisseProTarifField;
            }
            set
            {
                ersparnisseProTarifField = value;
            }
        }
        public VisibleText Stromgrundpreis
        {
            get { return stromgrundpreisField; }
            set
            {
                stromgrundpreisField = value;
            }
        }
        public VisibleText StromUeberschussVerguetung
        {
            get { return stromUeberschussVerguetungField; }
            set
            {
                stromUeberschussVerguetungField = value;
            }
        }
        public VisibleText Stromgestehungskosten
        {
            get
            {
                return stromgestehungskostenField;
            }
            set
            {
                stromgestehungskostenField = value;
            }
        }
        public VisibleText FahrkostenohnePV
        {
            get
            {
                return fahrkostenohnePVField;
            }
            set
            {
                fahrkostenohnePVField = value;
            }
        }
        public VisibleText FahrkostenMitPV
        {
            get
            {
                return fahrkostenMitPVField;
            }
            set
            {
                fahrkostenMitPVField = value;
            }
        }
        /// <summary>
        /// Stored as given; no price in this class is adjusted by it here.
        /// </summary>
        public VisibleText StrompreisaenderungsFaktor
        {
            get
            {
                return strompreisaenderungsFaktorField;
            }
            set
            {
                strompreisaenderungsFaktorField = value;
            }
        }
        /// <summary>
        /// A separate value from the three per-category sums; the class does not add them together
        /// or check them against each other.
        /// </summary>
        public VisibleText SummeJaehrlicheKosten
        {
            get { return summeJaehrlicheKostenField; }
            set { summeJaehrlicheKostenField = value; }
        }
        public VisibleText SummeSonstigeErloeseEinsparungen
        {
            get
            {
                return summeSonstigeErloeseEinsparungenField;
            }
            set
            {
                summeSonstigeErloeseEinsparungenField = value;
            }
        }
        /// <summary>
        /// The property name uses ü while its backing field uses ue, so code that refers to the
        /// property must use the ü spelling.
        /// </summary>
        public VisibleText UmsatzsteuerBerücksichtigen
        {
            get
            {
                return umsatzsteuerBeruecksichtigenField;
            }
            set
            {
                umsatzsteuerBeruecksichtigenField = value;
            }
        }
        /// <summary>
        /// Unlike the other properties, its name starts with a lower-case letter, and callers use
        /// it as it stands.
        /// </summary>
        public bool isKreditlaufzeitLaengerAlsAmortisationsdauer
        {
            get
            {
                return isKreditlaufzeitLaengerAlsAmortisationsdauerField;
            }
            set
            {
                isKreditlaufzeitLaengerAlsAmortisationsdauerField = value;
            }
        }
        /// <summary>
        /// Computed on each read, with no backing field and no setter. It reports whether any of
        /// BetriebskostenDetail, VerbrauchskostenDetail or SonstigejaehrlicheKostenDetail has an
        /// item: with counts 0, 2 and 0 the sum is 2 and the result is true. On a fresh instance
        /// all three lists are empty, the sum is 0 and the result is false.
        /// </summary>
        public bool isJaehrlicheKostendetailiert
        {
            get
            {
                // Adding the counts gives the same answer as testing each list in turn, because
                // Count is never negative. All three lists must be non-null at this point, which
                // the constructor ensures until a setter replaces one.
                return BetriebskostenDetail.Count + VerbrauchskostenDetail.Count + SonstigejaehrlicheKostenDetail.Count > 0;
            }
        }
    }
}
