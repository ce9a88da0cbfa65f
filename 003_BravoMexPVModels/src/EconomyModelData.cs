using System.Collections.Generic;
using BravoMex.Infrastructure.Enums;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Holds the inputs and results of the economic evaluation; the constructor fills every
    /// reference member, so none of them is null on a newly built instance.
    /// </summary>
    public class EconomyModelData
    {
        /// <summary>
        /// ModelDaten zur Abschreibung
        /// </summary>
        public DepreciationModel DepreciationModel { get { return depreciationModel; } set { depreciationModel = value; } }
        /// <summary>
        /// Modell für den Ertragswert
        /// </summary>
        public P90Model P90Model { get { return p90Model; } set { p90Model = value; } }
        /// <summary>
        /// Betrachtungszeitraum der Wirtschaftlichkeit
        /// </summary>
        public double Betrachtungszeitraum { get { return betrachtungszeitraum; } set { betrachtungszeitraum = value; } }
        /// <summary>
        /// Liste alle Komponenten im Offgrid-Niederspannungsnetz für eine Berechnung der Kosten
        /// </summary>
        public List<OffgridComponentModel> OffgridKomponente { get { return offGridKomponente; } set { offGridKomponente = value; } }
        /// <summary>
        /// Jährliche Preissteigerung des Brennstoffes im OffGrid-System
        /// </summary>
        public double OffgridBrennstoffPreissteigerung { get { return offGridBrennstoffPreissteigerung; } set { offGridBrennstoffPreissteigerung = value; } }
        /// <summary>
        /// Kosten des Brennstoffes im OffGrid-System
        /// </summary>
        public double OffgridBrennstoffKosten { get { return offGridBrennstoffKosten; } set { offGridBrennstoffKosten = value; } }
        /// <summary>
        /// Kosten für die Arbeitszeit im OffGrid-System
        /// </summary>
        public double OffgridArbeitskosten { get { return offGridArbeitskosten; } set { offGridArbeitskosten = value; } }
        /// <summary>
        /// Einspeisevergütung brutto/netto
        /// </summary>
        public bool Bruttoangaben { get { return bruttoangaben; } set { bruttoangaben = value; } }
        /// <summary>
        /// Datum der Inbetriebnahme
        /// </summary>
        public double DatumDerInbetriebnahme {get { return datumDerInbetriebnahme; }set { datumDerInbetriebnahme = value; }}
        /// <summary>
        /// Einmalige Zahlungen
        /// </summary>
        public PaymentSequenceModel EinmaligeZahlungen { get { return einmaligeZahlungen; } set { einmaligeZahlungen = value; } }
        /// <summary>
        /// Jährlich erzeugte und eingespeiste Strommenge
        /// </summary>
        public double ErzeugterStrom { get { return erzeugterStrom; } set { erzeugterStrom = value; } }
        /// <summary>
        /// Förderungen
        /// </summary>
        public PaymentSequenceModel Foerderungen { get { return foerderungen; } set { foerderungen = value; } }
        /// <summary>
        /// Investitionen
        /// </summary>
        public PaymentSequenceModel Investitionen { get { return investitionen; } set { investitionen = value; } }
        /// <summary>
        /// Jährliche Vergütung für Eigenverbrauch
        /// </summary>
        public List<double> JaehrlicheEigenverbrauchsverguetung { get { return jaehrlicheEigenverbrauchsverguetung; } set { jaehrlicheEigenverbrauchsverguetung = value; } }
        /// <summary>
        /// Jährlich Vergütung für Einspeisung
        /// </summary>
        public List<double> JaehrlicheEinspeiseverguetung { get { return jaehrlicheEinspeiseverguetung; } set { jaehrlicheEinspeiseverguetung = value; } }
        /// <summary>
        /// Jährliche Vergütung für unvermedeneb Stromerzeugung
        /// </summary>
        public List<double> JaehrlicheErzeugungsverguetung { get { return jaehrlicheErzeugungsverguetung; } set { jaehrlicheErzeugungsverguetung = value; } }
        /// <summary>
        /// Jährliche Stromkosten vor der Maßnahme
        /// </summary>
        public List<double> JaehrlicheStromKostenVorher { get { return jaehrlicheStromKostenVorher; } set { jaehrlicheStromKostenVorher = value; } }
        /// <summary>
        /// Jährliche Vergütung gesamtheitlich
        /// </summary>
        public List<double> JaehrlicheVerguetung { get { return jaehrlicheVerguetung; } set { jaehrlicheVerguetung = value; } }
        /// <summary>
        /// Jährliche Einsparungen gesamtheitlich
        /// </summary>
        public List<double> JaehrlicheEinsparungen { get { return jaehrlicheEinsparungen; } set { jaehrlicheEinsparungen = value; } }
        /// <summary>
        /// Jährliche Einsparungen für Wärme
        /// </summary>
        public List<double> JaehrlicheEinsparungenWaerme { get { return jaehrlicheEinsparungenWaerme; } set { jaehrlicheEinsparungenWaerme = value; } }
        /// <summary>
        /// Jährliche Einsparungen für Wärmepumpen-Strom
        /// </summary>
        public List<double> JaehrlicheEinsparungenWaermepumpenStrom { get { return jaehrlicheEinsparungenWaermepumpenStrom; } set { jaehrlicheEinsparungenWaermepumpenStrom = value; } }
        /// <summary>
        /// Jährliche Vergütung aus Direktvermarktung
        /// </summary>
        public List<double> JaehrlicheVerguetungAusDirektvermarktung { get { return jaehrlicheVerguetungAusDirektvermarktung; } set { jaehrlicheVerguetungAusDirektvermarktung = value; } }
        /// <summary>
        /// Capital interest rate as a fraction; the constructor default is 0.01, which means 1
        /// percent per year.
        /// </summary>
        public double Kapitalzins { get { return kapitalzins; } set { kapitalzins = value; } }
        /// <summary>
        /// Liste der Kredite
        /// </summary>
        public List<CreditModel> Kredite { get { return kredite; } set { kredite = value; } }
        /// <summary>
        /// Monatliche Einsparungen
        /// </summary>
        public List<double> MonatlicheEinsparungen { get { return monatlicheEinsparungen; } set { monatlicheEinsparungen = value; } }
        /// <summary>
        /// Monatliche Vergütung
        /// </summary>
        public List<double> MonatlicheVerguetung { get { return monatlicheVerguetung; } set { monatlicheVerguetung = value; } }
        /// <summary>
        /// Erzeugungsleistung der PV-Anlage
        /// </summary>
        public double PVLeistung { get { return pVLeistung; } set { pVLeistung = value; } }
        /// <summary>
        /// Preisänderungsfaktor für Eigenverbrauch
        /// </summary>
        public double PreisaenderungsFaktorEigenverbrauchsverguetung { get { return preisaenderungsFaktorEigenverbrauchsverguetung; } set { preisaenderungsFaktorEigenverbrauchsverguetung = value; } }
        /// <summary>
        /// Preisänderungsfaktor für Einspeiseverguetung
        /// </summary>
        public double PreisaenderungsFaktorEinspeiseverguetung { get { return preisaenderungsFaktorEinspeiseverguetung; } set { preisaenderungsFaktorEinspeiseverguetung = value; } }
        /// <summary>
        /// Optional Preisänderungsfaktor für Grundverguetung
        /// </summary>
        public double PreisaenderungsFaktorGrundverguetung { get { return preisaenderungsFaktorGrundverguetung; } set { preisaenderungsFaktorGrundverguetung = value; } }
        /// <summary>
        /// Modell mit einigen Ergebnissen
        /// </summary>
        public EconomyResultsModel ResultsModel { get { return resultsModel; } set { resultsModel = value; } }
        /// <summary>
        /// Gibt an, ob die Gültigkeit der EEG-Vergütung durch Auswahl des Inbetriebnahmedatums automatisch gesetzt werden soll
        /// </summary>
        public bool SetTariffGueltigkeitAsInebtriebnahmeDatum { get { return setTariffGueltigkeitAsInebtriebnahmeDatum; } set { setTariffGueltigkeitAsInebtriebnahmeDatum = value; } }
        /// <summary>
        /// Verguetung pro Kwh fuer Direktvermarktung
        /// </summary>
        public double SolarElectricityMarketPrice { get { return solarElectricityMarketPrice; } set { solarElectricityMarketPrice = value; } }
        /// <summary>
        /// Betriebskosten
        /// </summary>
        public PaymentSequenceModel Betriebskosten { get { return betriebskosten; } set { betriebskosten = value; } }
        /// <summary>
        /// Verbrauchsgebundene Kosten
        /// </summary>
        public PaymentSequenceModel VerbrauchsgebundeneKosten { get { return verbrauchsgebundeneKosten; } set { verbrauchsgebundeneKosten = value; } }
        /// <summary>
        /// Sonstige Kosten
        /// </summary>
        public PaymentSequenceModel SonstigeKosten { get { return sonstigeKosten; } set { sonstigeKosten = value; } }
        /// <summary>
        /// Sonstige Erlöe
        /// </summary>
        public PaymentSequenceModel SonstigeErloese { get { return sonstigeErloese; } set { sonstigeErloese = value; } }
        /// <summary>
        /// Liste der spezifischen Vergütung für Eigenverbrauch
        /// </summary>
        public List<double> SpezifischeEigenverbrauchsverguetung { get { return spezifischeEigenverbrauchsverguetung; } set { spezifischeEigenverbrauchsverguetung = value; } }
        /// <summary>
        /// Spezifische Vergütung für Einspeiseverguetung
        /// </summary>
        public List<double> SpezifischeEinspeiseverguetung { get { return spezifischeEinspeiseverguetung; } set { spezifischeEinspeiseverguetung = value; } }
        /// <summary>
        /// Liste der spezifischen Vergütung für unvermedeneb Stromerzeugung
        /// </summary>
        public List<double> SpezifischeErzeugungssverguetung { get { return spezifischeErzeugungssverguetung; } set { spezifischeErzeugungssverguetung = value; } }
        /// <summary>
        /// Liste der spezifischen Arbeitspreise mit dem Tarifnamen als Key und einem Wert als Value
        /// </summary>
        public List<KeyValuePair<string, double>> SpezifischerArbeitspreis { get { return spezifischerArbeitspreis; } set { spezifischerArbeitspreis = value; } }
        /// <summary>
        /// Liste der Ersparnisse pro Tarif mit dem Tarifnamen als Key und einem Wert der Ersparnis als Value
        /// </summary>
        public List<KeyValuePair<string, double>> ErsparnisseProTarif { get { return ersparnisseProTarif; } set { ersparnisseProTarif = value; } }
        /// <summary>
        /// Fahrkosten ohne PV in Euro pro Jahr
        /// </summary>
        public double FahrkostenohnePV { get { return fahrkostenohnePV; } set { fahrkostenohnePV = value; } }
        /// <summary>
        /// Fahrkosten mit PV in Euro pro Jahr
        /// </summary>
        public double FahrkostenMitPV { get { return fahrkostenMitPV; } set { fahrkostenMitPV = value; } }
        /// <summary>
        /// Fahrkosten ohne PV in Euro pro Jahr pro Jahr
        /// </summary>
        public double FahrkostenohnePVSpez { get { return fahrkostenohnePVSpez; } set { fahrkostenohnePVSpez = value; } }
        /// <summary>
        /// Fahrkosten mit PV in Euro pro Jahr pro Jahr
        /// </summary>
        public double FahrkostenMitPVSpez { get { return fahrkostenMitPVSpez; } set { fahrkostenMitPVSpez = value; } }
        /// <summary>
        /// ModelDaten zum Steuern
        /// </summary>
        public TaxesModel Steuern { get { return steuern; } set { steuern = value; } }
        /// <summary>
        /// Jährliche Preissteigerung des Stromes
        /// </summary>
        public double StrompreisaenderungsFaktor { get { return strompreisaenderungsFaktor; } set { strompreisaenderungsFaktor = value; } }
        /// <summary>
        /// Arbeitspreisvergütung pro erzeugter kWh Wärme am Tag
        /// </summary>
        public double ArbeitspreisWaerme { get { return arbeitspreisWaerme; } set { arbeitspreisWaerme = value; } }
        /// <summary>
        /// Preisänderungsfaktor
        /// </summary>
        public double PreisaenderungsfaktorArbeitspreisWaerme { get { return preisaenderungsfaktorArbeitspreisWaerme; } set { preisaenderungsfaktorArbeitspreisWaerme = value; } }
        /// <summary>
        /// Gibt an, ob ein Wärmepumpen-Tarif existiert, zu dem kostenlose Wärme vor Ort gewonnen wird (zB Flüsse)
        /// </summary>
        public bool WaermepumpenTarifVorhanden { get { return waermepumpenTarifVorhanden; } set { waermepumpenTarifVorhanden = value; } }
        /// <summary>
        /// Arbeitspreisvergütung pro erzeugter kWh Strom am Tag
        /// </summary>
        public double ArbeitspreisWaermepumpenStrom { get { return arbeitspreisWaermepumpenStrom; } set { arbeitspreisWaermepumpenStrom = value; } }
        /// <summary>
        /// Preisänderungsfaktor
        /// </summary>
        public double PreisaenderungsfaktorArbeitspreisWaermepumpenStrom { get { return preisaenderungsfaktorArbeitspreisWaermepumpenStrom; } set { preisaenderungsfaktorArbeitspreisWaermepumpenStrom = value; } }
        /// <summary>
        /// Model zur Bilanzierung eines Stromtarifs
        /// </summary>
        public BilanzierungsModel BilanzierungsModel { get { return bilanzierungsModel; } set { bilanzierungsModel = value; } }
        /// <summary>
        /// Model zu Production-Tariffs
        /// </summary>
        public ProductionTariffList ProductionTariffList { get { return productionTariffList; } set { productionTariffList = value; } }
        /// <summary>
        /// Model zu Demand-Tariffs
        /// </summary>
        public DemandTariffModel DemandTariffModel { get { return demandTariff; } set { demandTariff = value; } }
        /// <summary>
        /// Model zu Net-Metering-Tariffs
        /// </summary>
        public NetMeteringTariffModel NetMeteringTariffModel { get { return netmeteringTariff; } set { netmeteringTariff = value; } }

        #region Private Felder
        /// <summary>
        /// Abschreibungsmodel
        /// </summary>
        private DepreciationModel depreciationModel;
        /// <summary>
        /// Das P90-Modell
        /// </summary>
        private P90Model p90Model;
        /// <summary>
        /// Betrachtungszeitraum der Wirtschaftlichkeit
        /// </summary>
        private double betrachtungszeitraum;
        /// <summary>
        /// Liste alle Komponenten im Offgrid-Niederspannungsnetz für eine Berechnung der Kosten
        /// </summary>
        private List<OffgridComponentModel> offGridKomponente;
        /// <summary>
        /// Jährliche Preissteigerung des Brennstoffes im OffGrid-System
        /// </summary>
        private double offGridBrennstoffPreissteigerung;
        /// <summary>
        /// Kosten des Brennstoffes im OffGrid-System
        /// </summary>
        private double offGridBrennstoffKosten;
        /// <summary>
        /// Kosten für die Arbeitszeit im OffGrid-System
        /// </summary>
        private double offGridArbeitskosten;
        /// <summary>
        /// Kabelkosten im OffGrid-System
        /// </summary>
        private double offgridKabelkosten;
        /// <summary>
        /// Einspeisevergütung brutto/netto
        /// </summary>
        private bool bruttoangaben;
        /// <summary>
        /// Datum der Inbetriebnahme
        /// </summary>
        private double datumDerInbetriebnahme;
        /// <summary>
        /// Einmalige Zahlungen
        /// </summary>
        private PaymentSequenceModel einmaligeZahlungen;
        /// <summary>
        /// Jährlich erzeugte und eingespeiste Strommenge
        /// </summary>
        private double erzeugterStrom;
        /// <summary>
        /// Förderungen
        /// </summary>
        private PaymentSequenceModel foerderungen;
        /// <summary>
        /// Investitionen
        /// </summary>
        private PaymentSequenceModel investitionen;
        /// <summary>
        /// Jährliche Vergütung für Eigenverbrauch
        /// </summary>
        private List<double> jaehrlicheEigenverbrauchsverguetung;
        /// <summary>
        /// Jährlich Vergütung für Einspeisung
        /// </summary>
        private List<double> jaehrlicheEinspeiseverguetung;
        /// <summary>
        /// Jährliche Vergütung für unvermedeneb Stromerzeugung
        /// </summary>
        private List<double> jaehrlicheErzeugungsverguetung;
        /// <summary>
        /// Jährliche Stromkosten vor der Maßnahme
        /// </summary>
        private List<double> jaehrlicheStromKostenVorher;
        /// <summary>
        /// Jährliche Vergütung gesamtheitlich
        /// </summary>
        private List<double> jaehrlicheVerguetung;
        /// <summary>
        /// Jährliche Einsparungen gesamtheitlich
        /// </summary>
        private List<double> jaehrlicheEinsparungen;
        /// <summary>
        /// Jährliche Einsparungen für Wärmeerzeugung
        /// </summary>
        private List<double> jaehrlicheEinsparungenWaerme;
        /// <summary>
        /// Jährliche Einsparungen / Kosten Wärmepumpen-Strom
        /// </summary>
        private List<double> jaehrlicheEinsparungenWaermepumpenStrom;
        /// <summary>
        /// Jährliche Vergütung aus Direktvermarktung
        /// </summary>
        private List<double> jaehrlicheVerguetungAusDirektvermarktung;
        /// <summary>
        /// Kapitalverzinsung
        /// </summary>
        private double kapitalzins;
        /// <summary>
        /// Liste der Kredite
        /// </summary>
        private List<CreditModel> kredite;
        /// <summary>
        /// Monatlichen Ersparnisse
        /// </summary>
        private List<double> monatlicheEinsparungen;
        /// <summary>
        /// Monatliche Vergütung
        /// </summary>
        private List<double> monatlicheVerguetung;
        /// <summary>
        /// Erzeugungsleistung der PV-Anlage
        /// </summary>
        private double pVLeistung;
        /// <summary>
        /// Preisänderungsfaktor für Eigenverbrauch
        /// </summary>
        private double preisaenderungsFaktorEigenverbrauchsverguetung;
        /// <summary>
        /// Preisänderungsfaktor für Einspeiseverguetung
        /// </summary>
        private double preisaenderungsFaktorEinspeiseverguetung;
        /// <summary>
        /// Optional Preisänderungsfaktor für Grundverguetung
        /// </summary>
        private double preisaenderungsFaktorGrundverguetung;
        /// <summary>
        /// Haltmodell zu einigen Ergebnissen
        /// </summary>
        private EconomyResultsModel resultsModel;
        /// <summary>
        /// Bestimmt, ob aus dem Inbetriebnahme das aktuelle Tarifdatum gesetzt wird.
        /// </summary>
        private bool setTariffGueltigkeitAsInebtriebnahmeDatum;
        /// <summary>
        /// Verguetung pro Kwh fuer Direktvermarktung
        /// </summary>
        private double solarElectricityMarketPrice;
        /// <summary>
        /// Betriebskosten
        /// </summary>
        private PaymentSequenceModel betriebskosten;
        /// <summary>
        /// Verbrauchsgebundene Kosten
        /// </summary>
        private PaymentSequenceModel verbrauchsgebundeneKosten;
        /// <summary>
        /// Sonstige Kosten
        /// </summary>
        private PaymentSequenceModel sonstigeKosten;
        /// <summary>
        /// Sonstige Erlöse
        /// </summary>
        private PaymentSequenceModel sonstigeErloese;
        /// <summary>
        /// Liste der spezifischen Vergütung für Eigenverbrauch
        /// </summary>
        private List<double> spezifischeEigenverbrauchsverguetung;
        /// <summary>
        /// Spezifische Vergütung für Einspeiseverguetung
        /// </summary>
        private List<double> spezifischeEinspeiseverguetung;
        /// <summary>
        /// Liste der spezifischen Vergütung für unvermedeneb Stromerzeugung
        /// </summary>
        private List<double> spezifischeErzeugungssverguetung;
        /// <summary>
        /// Liste der spezifischen Arbeitspreise mit dem Tarifnamen als Key und einem Wert als Value
        /// </summary>
        private List<KeyValuePair<string, double>> spezifischerArbeitspreis;
        /// <summary>
        /// Liste der spezifische Ersparnisse pro Tarif mit dem Tarifnamen als Key und einem Wert der Ersparnis als Value
        /// </summary>
        private List<KeyValuePair<string, double>> ersparnisseProTarif;
        /// <summary>
        /// Fahrkosten ohne PV in Euro pro Jahr
        /// </summary>
        private double fahrkostenohnePV;
        /// <summary>
        /// Fahrkosten mit PV in Euro pro Jahr
        /// </summary>
        private double fahrkostenMitPV;
        /// <summary>
        /// Fahrkosten ohne PV in Euro pro Jahr pro Jahr
        /// </summary>
        private double fahrkostenohnePVSpez;
        /// <summary>
        /// Fahrkosten mit PV in Euro pro Jahr pro Jahr
        /// </summary>
        private double fahrkostenMitPVSpez;
        /// <summary>
        /// Steuern
        /// </summary>
        private TaxesModel steuern;
        /// <summary>
        /// Jährliche Preissteigerung des Stromes
        /// </summary>
        private double strompreisaenderungsFaktor;
        /// <summary>
        /// Arbeitspreisvergütung pro erzeugter kWh Wärme am Tag
        /// </summary>
        private double arbeitspreisWaerme;
        /// <summary>
        /// Preisänderungsfaktor für Wärme-Arbeitspreis
        /// </summary>
        private double preisaenderungsfaktorArbeitspreisWaerme;
        /// <summary>
        /// Gibt an, ob ein Wärmepumpen-Tarif existiert, zu dem kostenlose Wärme vor Ort gewonnen wird (zB Flüsse)
        /// </summary>
        private bool waermepumpenTarifVorhanden;
        /// <summary>
        /// Arbeitspreisvergütung pro erzeugter kWh Strom am Tag
        /// </summary>
        private double arbeitspreisWaermepumpenStrom;
        /// <summary>
        /// Preisänderungsfaktor für Wärmepumpen-Strom Arbeitspreis
        /// </summary>
        private double preisaenderungsfaktorArbeitspreisWaermepumpenStrom;
        /// <summary>
        /// Balance model for an electricity tariff, created in the constructor together with the
        /// three tariff models below.
        /// </summary>
        private BilanzierungsModel bilanzierungsModel;
        /// <summary>
        /// Tarifmodell für Einspeisevergütung
        /// </summary>
        private ProductionTariffList productionTariffList;
        /// <summary>
        /// Tarifmodell für Leistungspreis
        /// </summary>
        private DemandTariffModel demandTariff;
        /// <summary>
        /// Tarifmodell für Netmetering Tariff
        /// </summary>
        private NetMeteringTariffModel netmeteringTariff;
        #endregion Private Felder

        #region Konstruktoren / Destruktoren

        /// <summary>
        /// Konstruktor
        /// </summary>
        internal EconomyModelData()
        {
            // The results model is created up front so its results can be stored without checking
            // for null first.
            resultsModel = new EconomyResultsModel();
            // Unlike the other yearly lists, the costs before the measure start empty, so its
            // Count is 0 until values are added.
            jaehrlicheStromKostenVorher = new List<double>();
            // The yearly result lists start with one entry of 0, so reading index 0 works before
            // any year has been calculated, and the Count is 1, not 0.
            jaehrlicheEinsparungen = new List<double>() { 0 };
            jaehrlicheEinsparungenWaerme = new List<double>() { 0 };
            jaehrlicheEinsparungenWaermepumpenStrom = new List<double>() { 0 };
            // Same single zero entry as the other yearly lists, just written as a separate Add
            // call.
            jaehrlicheVerguetung = new List<double>(); jaehrlicheVerguetung.Add(0);
            jaehrlicheEinspeiseverguetung = new List<double>() { 0 };
            jaehrlicheEigenverbrauchsverguetung = new List<double>() { 0 };
            jaehrlicheErzeugungsverguetung = new List<double>() { 0 };
            jaehrlicheVerguetungAusDirektvermarktung = new List<double>() { 0 };
            // The specific tariff lists start empty; no index is valid until they are filled.
            spezifischeEinspeiseverguetung = new List<double>();
            spezifischeEigenverbrauchsverguetung = new List<double>();
            spezifischeErzeugungssverguetung = new List<double>();
            // Lists of pairs rather than dictionaries, so one tariff name can occur more than once
            // and the order of entries is kept.
            spezifischerArbeitspreis = new List<KeyValuePair<string, double>>();
            ersparnisseProTarif = new List<KeyValuePair<string, double>>();
            // The monthly lists likewise start with one zero entry, not twelve; any code that
            // expects one value per month must fill them first.
            monatlicheEinsparungen = new List<double>(); monatlicheEinsparungen.Add(0);
            monatlicheVerguetung = new List<double>(); monatlicheVerguetung.Add(0);
            // Default rated PV output; with generated energy at 0 the yearly revenue stays 0 until
            // energy is set.
            PVLeistung = 7.2;
            ErzeugterStrom = 0;
            Bruttoangaben = false;
            // The Kapitalzins default of 0.01 and a 20-year evaluation period serve as the
            // starting assumptions for a new evaluation.
            Kapitalzins = 0.01;
            Betrachtungszeitraum = 20;

            // The investment sequence is seeded with a single lump-sum position so a new
            // evaluation already has a nonzero investment to work with.
            investitionen = new PaymentSequenceModel();
            // The sum is set to match the one position below; both must be changed together or the
            // total and its position will disagree.
            investitionen.Data.Summe = 1500;
            investitionen.Data.Spezifisch = CostType.Specific;
            // Writes into position 0 directly, which relies on PaymentSequenceModel creating at
            // least one position in its constructor; without one this line throws.
            investitionen.Data.Positionen[0].Data.Betrag = 1500;
            // A useful life of -1 is kept as given for the lump-sum position; code that
            // depreciates by useful life must handle this negative value.
            investitionen.Data.Positionen[0].Data.NutzungsdauerInJahre = -1;
            investitionen.Data.Positionen[0].Data.Positionsname = "Gesamtkosten";
            // A factor of 0 keeps the investment amount constant over the years.
            investitionen.Data.Positionen[0].Data.Preisaenderungsfaktor = 0;

            // The other payment sequences keep whatever defaults PaymentSequenceModel gives them,
            // with no amounts set here.
            einmaligeZahlungen = new PaymentSequenceModel();
            foerderungen = new PaymentSequenceModel();
            betriebskosten = new PaymentSequenceModel();
            verbrauchsgebundeneKosten = new PaymentSequenceModel();
            sonstigeKosten = new PaymentSequenceModel();
            sonstigeErloese = new PaymentSequenceModel();

            // Starts with no loans, so financing costs only appear once a CreditModel is added.
            kredite = new List<CreditModel>();

            steuern = new TaxesModel();

            // Each instance gets its own depreciation and P90 model, so changes to one evaluation
            // never reach another through shared objects.
            depreciationModel = new DepreciationModel();
            p90Model = new P90Model();

            SolarElectricityMarketPrice = 0;
            // The electricity price rises by 0.02 a year by default, while the other price factors
            // start at 0. For example, a price of 0.30 would become about 0.306 after one year if
            // the factor is applied multiplicatively.
            strompreisaenderungsFaktor = 0.02;
            preisaenderungsFaktorEinspeiseverguetung = 0;
            preisaenderungsFaktorEigenverbrauchsverguetung = 0;
            preisaenderungsFaktorGrundverguetung = 0;
            setTariffGueltigkeitAsInebtriebnahmeDatum = false;
            // Default energy prices for heat (0.06) and for heat pump electricity (0.18); they
            // only take effect when the matching flag or calculation uses them.
            arbeitspreisWaerme = 0.06;
            preisaenderungsfaktorArbeitspreisWaerme = 0;
            waermepumpenTarifVorhanden = false;
            arbeitspreisWaermepumpenStrom = 0.18;
            preisaenderungsfaktorArbeitspreisWaermepumpenStrom = 0;

            // The off-grid inputs all start at zero with an empty component list, so off-grid
            // costs add nothing until they are filled in.
            offGridKomponente = new List<OffgridComponentModel>();
            offGridBrennstoffPreissteigerung = 0;
            offGridBrennstoffKosten = 0;
            offGridArbeitskosten = 0;
            // Set through the property declared after the constructor; it only writes the backing
            // field, so it behaves the same as assigning the field directly.
            OffgridKabelkosten = 0;

            // The tariff models are created last; none of the earlier assignments depend on them.
            bilanzierungsModel = new BilanzierungsModel();
            demandTariff = new DemandTariffModel();
            productionTariffList = new ProductionTariffList();
            netmeteringTariff = new NetMeteringTariffModel();
        }
        
        /// <summary>
        /// The only expression-bodied property in the class; it sits apart from the other
        /// properties but is a plain pass-through to its field.
        /// </summary>
        public double OffgridKabelkosten { get => offgridKabelkosten; set => offgridKabelkosten = value; }
        #endregion Konstruktoren / Destruktoren
    }
}
