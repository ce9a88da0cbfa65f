namespace BravoMex.Infrastructure.Resources.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Steuersatz 1.
        /// </summary>
        public static string RS_Steuersatz1 {
            get {
                return ResourceManager.GetString("RS_Steuersatz1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stoppschwelle.
        /// </summary>
        public static string RS_Stoppschwelle {
            get {
                return ResourceManager.GetString("RS_Stoppschwelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stoppzeit.
        /// </summary>
        public static string RS_Stoppzeit {
            get {
                return ResourceManager.GetString("RS_Stoppzeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stränge.
        /// </summary>
        public static string RS_Straenge {
            get {
                return ResourceManager.GetString("RS_Straenge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der resultierende Wechselrichter begrenzt durch die Stranganzahl..
        /// </summary>
        public static string RS_StraengeWRUeberschritten {
            get {
                return ResourceManager.GetString("RS_StraengeWRUeberschritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strang.
        /// </summary>
        public static string RS_Strang {
            get {
                return ResourceManager.GetString("RS_Strang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die maximale Stranganzahl wurde überschritten. Ihre Anlage wurde am Anschlu$b ihres Wechselrichters verringert..
        /// </summary>
        public static string RS_StranganzahlUeberschritten {
            get {
                return ResourceManager.GetString("RS_StranganzahlUeberschritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stränge in Reihe schalten.
        /// </summary>
        public static string rs_Stränge_in_Reihe_schalten {
            get {
                return ResourceManager.GetString("rs_Stränge_in_Reihe_schalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strangleitung.
        /// </summary>
        public static string RS_Strangleitung {
            get {
                return ResourceManager.GetString("RS_Strangleitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strangleitungen.
        /// </summary>
        public static string RS_Strangleitungen {
            get {
                return ResourceManager.GetString("RS_Strangleitungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strangplan.
        /// </summary>
        public static string RS_Strangplan {
            get {
                return ResourceManager.GetString("RS_Strangplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Straße.
        /// </summary>
        public static string RS_Strasse {
            get {
                return ResourceManager.GetString("RS_Strasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strg+Mausrad.
        /// </summary>
        public static string RS_StrgMausrad {
            get {
                return ResourceManager.GetString("RS_StrgMausrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strom.
        /// </summary>
        public static string rs_Strom {
            get {
                return ResourceManager.GetString("rs_Strom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strom [A].
        /// </summary>
        public static string RS_Strom_A {
            get {
                return ResourceManager.GetString("RS_Strom_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strombedarf.
        /// </summary>
        public static string RS_Strombedarf {
            get {
                return ResourceManager.GetString("RS_Strombedarf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strombedarf in Wh.
        /// </summary>
        public static string RS_StrombedarfInWh {
            get {
                return ResourceManager.GetString("RS_StrombedarfInWh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strombedarf des Werktagsverbrauchs.
        /// </summary>
        public static string RS_StrombedarfWerktagsverbrauchs {
            get {
                return ResourceManager.GetString("RS_StrombedarfWerktagsverbrauchs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stromkapazität bei STC (A).
        /// </summary>
        public static string RS_StromBeiSTC {
            get {
                return ResourceManager.GetString("RS_StromBeiSTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strombereich des Wechselrichters [A].
        /// </summary>
        public static string RS_Strombereich_des_Wechselrichters_A {
            get {
                return ResourceManager.GetString("RS_Strombereich_des_Wechselrichters_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strombezugspreis.
        /// </summary>
        public static string RS_Strombezugspreis {
            get {
                return ResourceManager.GetString("RS_Strombezugspreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ströme im Strang.
        /// </summary>
        public static string RS_Ströme_im_Strang {
            get {
                return ResourceManager.GetString("RS_Ströme_im_Strang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strom im MPP.
        /// </summary>
        public static string RS_StromImMPP {
            get {
                return ResourceManager.GetString("RS_StromImMPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strom im MPP [A].
        /// </summary>
        public static string RS_StromImMPP_A {
            get {
                return ResourceManager.GetString("RS_StromImMPP_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stromkapazität bei Teillast.
        /// </summary>
        public static string RS_StromImMPPBeiTeillast {
            get {
                return ResourceManager.GetString("RS_StromImMPPBeiTeillast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stromkostenentwicklung.
        /// </summary>
        public static string RS_Stromkostenentwicklung {
            get {
                return ResourceManager.GetString("RS_Stromkostenentwicklung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stromkostenentwicklung mit Wärmepumpe.
        /// </summary>
        public static string RS_StromkostenentwicklungMitWaermepumpe {
            get {
                return ResourceManager.GetString("RS_StromkostenentwicklungMitWaermepumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stromkostenersparnis.
        /// </summary>
        public static string RS_Stromkostenersparnis {
            get {
                return ResourceManager.GetString("RS_Stromkostenersparnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to "Strom (MPP-Tracker {0})".
        /// </summary>
        public static string RS_StromMPPTracker {
            get {
                return ResourceManager.GetString("RS_StromMPPTracker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stück.
        /// </summary>
        public static string RS_Stueck {
            get {
                return ResourceManager.GetString("RS_Stueck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stueckliste.
        /// </summary>
        public static string RS_Stueckliste {
            get {
                return ResourceManager.GetString("RS_Stueckliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stündliche Simulationsergebnisse in Projektdatei speichern.
        /// </summary>
        public static string RS_StuendlicheSimulationsergebnisseInProjektdateiSpeichern {
            get {
                return ResourceManager.GetString("RS_StuendlicheSimulationsergebnisseInProjektdateiSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stufe.
        /// </summary>
        public static string RS_Stufe {
            get {
                return ResourceManager.GetString("RS_Stufe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stufen.
        /// </summary>
        public static string RS_Stufen {
            get {
                return ResourceManager.GetString("RS_Stufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stufenlos.
        /// </summary>
        public static string RS_Stufenlos {
            get {
                return ResourceManager.GetString("RS_Stufenlos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stufenlos von 0 bis {0} kW.
        /// </summary>
        public static string RS_StufenlosVon0BisXkW {
            get {
                return ResourceManager.GetString("RS_StufenlosVon0BisXkW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stunde.
        /// </summary>
        public static string RS_Stunde {
            get {
                return ResourceManager.GetString("RS_Stunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stunde des Tages.
        /// </summary>
        public static string Rs_StundeDesTages {
            get {
                return ResourceManager.GetString("Rs_StundeDesTages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stunden.
        /// </summary>
        public static string RS_Stunden {
            get {
                return ResourceManager.GetString("RS_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stunden des Jahres in Batterieschonbetrieb.
        /// </summary>
        public static string RS_Stunden_des_Jahres_in_Batterieschonbetrieb {
            get {
                return ResourceManager.GetString("RS_Stunden_des_Jahres_in_Batterieschonbetrieb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stundenwerte.
        /// </summary>
        public static string RS_Stundenwerte {
            get {
                return ResourceManager.GetString("RS_Stundenwerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stündlich.
        /// </summary>
        public static string RS_stündlich {
            get {
                return ResourceManager.GetString("RS_stündlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suche.
        /// </summary>
        public static string RS_Suche {
            get {
                return ResourceManager.GetString("RS_Suche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suche mit Platzhalter.
        /// </summary>
        public static string RS_SucheMitPlatzhalter {
            get {
                return ResourceManager.GetString("RS_SucheMitPlatzhalter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suchen.
        /// </summary>
        public static string RS_Suchen {
            get {
                return ResourceManager.GetString("RS_Suchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suche nach Modell.
        /// </summary>
        public static string RS_SucheNachModell {
            get {
                return ResourceManager.GetString("RS_SucheNachModell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suche starten.
        /// </summary>
        public static string RS_SucheStarten {
            get {
                return ResourceManager.GetString("RS_SucheStarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Süd.
        /// </summary>
        public static string RS_Süd {
            get {
                return ResourceManager.GetString("RS_Süd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suddosten.
        /// </summary>
        public static string RS_Suddosten {
            get {
                return ResourceManager.GetString("RS_Suddosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Süd-Ost.
        /// </summary>
        public static string RS_SüdOst {
            get {
                return ResourceManager.GetString("RS_SüdOst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Süd-West.
        /// </summary>
        public static string RS_SüdWest {
            get {
                return ResourceManager.GetString("RS_SüdWest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Süden.
        /// </summary>
        public static string RS_Sueden {
            get {
                return ResourceManager.GetString("RS_Sueden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Süden.
        /// </summary>
        public static string RS_SuedenKurz {
            get {
                return ResourceManager.GetString("RS_SuedenKurz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Südtirol.
        /// </summary>
        public static string RS_Suedtirol {
            get {
                return ResourceManager.GetString("RS_Suedtirol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Südtiroler Bürgernetz.
        /// </summary>
        public static string RS_SuedTirolerBuergernetz {
            get {
                return ResourceManager.GetString("RS_SuedTirolerBuergernetz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Südwesten.
        /// </summary>
        public static string RS_Suedwesten {
            get {
                return ResourceManager.GetString("RS_Suedwesten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summe.
        /// </summary>
        public static string RS_Summe {
            get {
                return ResourceManager.GetString("RS_Summe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summe Investitionkosten.
        /// </summary>
        public static string RS_SummeInvestitionkosten {
            get {
                return ResourceManager.GetString("RS_SummeInvestitionkosten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supercharger.
        /// </summary>
        public static string RS_Supercharger {
            get {
                return ResourceManager.GetString("RS_Supercharger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        public static string RS_Symbol {
            get {
                return ResourceManager.GetString("RS_Symbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synthese der Minutenwerte.
        /// </summary>
        public static string RS_SyntheseDerMinutenwerte {
            get {
                return ResourceManager.GetString("RS_SyntheseDerMinutenwerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string RS_System {
            get {
                return ResourceManager.GetString("RS_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System:.
        /// </summary>
        public static string RS_System1 {
            get {
                return ResourceManager.GetString("RS_System1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemauswahl.
        /// </summary>
        public static string RS_Systemauswahl {
            get {
                return ResourceManager.GetString("RS_Systemauswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System-Datensatz.
        /// </summary>
        public static string RS_SystemDatensatz {
            get {
                return ResourceManager.GetString("RS_SystemDatensatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systeminfo senden.
        /// </summary>
        public static string RS_SysteminfoSenden {
            get {
                return ResourceManager.GetString("RS_SysteminfoSenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemintegration.
        /// </summary>
        public static string RS_Systemintegration {
            get {
                return ResourceManager.GetString("RS_Systemintegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemkonfiguration.
        /// </summary>
        public static string RS_Systemkonfiguration {
            get {
                return ResourceManager.GetString("RS_Systemkonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemleistungsfaktor.
        /// </summary>
        public static string RS_Systemleistungsfaktor {
            get {
                return ResourceManager.GetString("RS_Systemleistungsfaktor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemspannung.
        /// </summary>
        public static string RS_Systemspannung {
            get {
                return ResourceManager.GetString("RS_Systemspannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemspannung:.
        /// </summary>
        public static string RS_SystemspannungModul {
            get {
                return ResourceManager.GetString("RS_SystemspannungModul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemspannung:.
        /// </summary>
        public static string RS_SystemspannungWechselrichter {
            get {
                return ResourceManager.GetString("RS_SystemspannungWechselrichter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemverluste.
        /// </summary>
        public static string RS_Systemverluste {
            get {
                return ResourceManager.GetString("RS_Systemverluste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemwirkungsgrad.
        /// </summary>
        public static string RS_Systemwirkungsgrad {
            get {
                return ResourceManager.GetString("RS_Systemwirkungsgrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to T-Stecker.
        /// </summary>
        public static string RS_T_Stecker {
            get {
                return ResourceManager.GetString("RS_T_Stecker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabelle.
        /// </summary>
        public static string RS_Tabelle {
            get {
                return ResourceManager.GetString("RS_Tabelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabelle erfolgreich in die Zwischenablage kopiert!.
        /// </summary>
        public static string RS_Tabelle_erfolgreich_in_die_Zwischenablage_kopiert_ {
            get {
                return ResourceManager.GetString("RS_Tabelle_erfolgreich_in_die_Zwischenablage_kopiert_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabelle in Zwischenablage kopieren.
        /// </summary>
        public static string RS_TabelleInZwischenablageKopieren {
            get {
                return ResourceManager.GetString("RS_TabelleInZwischenablageKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabellenformat|*.tbl.
        /// </summary>
        public static string RS_TabellenformatDatei {
            get {
                return ResourceManager.GetString("RS_TabellenformatDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabulator.
        /// </summary>
        public static string RS_Tabulator {
            get {
                return ResourceManager.GetString("RS_Tabulator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Täglich.
        /// </summary>
        public static string RS_Taeglich {
            get {
                return ResourceManager.GetString("RS_Taeglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag.
        /// </summary>
        public static string RS_Tag {
            get {
                return ResourceManager.GetString("RS_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag des Jahres.
        /// </summary>
        public static string RS_TagDesJahres {
            get {
                return ResourceManager.GetString("RS_TagDesJahres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tage.
        /// </summary>
        public static string RS_Tage {
            get {
                return ResourceManager.GetString("RS_Tage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tagen.
        /// </summary>
        public static string RS_Tagen {
            get {
                return ResourceManager.GetString("RS_Tagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tageslastprofil verwenden.
        /// </summary>
        public static string RS_TageslastprofilVerwenden {
            get {
                return ResourceManager.GetString("RS_TageslastprofilVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tagesverlauf.
        /// </summary>
        public static string RS_Tagesverlauf {
            get {
                return ResourceManager.GetString("RS_Tagesverlauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tagesverlauf unterschiedlich.
        /// </summary>
        public static string RS_TagesverlaufUnterschiedlich {
            get {
                return ResourceManager.GetString("RS_TagesverlaufUnterschiedlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tageszeitwie Standardlastprofil.
        /// </summary>
        public static string RS_Tageszeitwie_Standardlastprofil {
            get {
                return ResourceManager.GetString("RS_Tageszeitwie_Standardlastprofil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag {0} von {1}.
        /// </summary>
        public static string RS_TagXvonY {
            get {
                return ResourceManager.GetString("RS_TagXvonY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif {0}.
        /// </summary>
        public static string rs_Tarif__0_ {
            get {
                return ResourceManager.GetString("rs_Tarif__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif &apos;{0}&apos; ist nicht definiert.
        /// </summary>
        public static string RS_Tarif__X__ist_nicht_definiert {
            get {
                return ResourceManager.GetString("RS_Tarif__X__ist_nicht_definiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif-Name.
        /// </summary>
        public static string rs_Tarif_Name {
            get {
                return ResourceManager.GetString("rs_Tarif_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif umbenennen.
        /// </summary>
        public static string rs_Tarif_umbenennen {
            get {
                return ResourceManager.GetString("rs_Tarif_umbenennen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif aktuell in der Datenbank.
        /// </summary>
        public static string RS_TarifAktuellerInDB {
            get {
                return ResourceManager.GetString("RS_TarifAktuellerInDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif anzeigen.
        /// </summary>
        public static string RS_TarifAnzeigen {
            get {
                return ResourceManager.GetString("RS_TarifAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif auswählen.
        /// </summary>
        public static string RS_TarifAuswaehlen {
            get {
                return ResourceManager.GetString("RS_TarifAuswaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarife.
        /// </summary>
        public static string RS_Tarife {
            get {
                return ResourceManager.GetString("RS_Tarife", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarife des Versorgervorschlags wurden nicht übernommen..
        /// </summary>
        public static string RS_TarifeNichtUebernommen {
            get {
                return ResourceManager.GetString("RS_TarifeNichtUebernommen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifgrenzen.
        /// </summary>
        public static string RS_Tarifgrenzen {
            get {
                return ResourceManager.GetString("RS_Tarifgrenzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorschlag des Versorgers ist gültig ab dem {0}. Der Vorschlag soll in der Datenbank gelistet werden unter ...
        /// </summary>
        public static string RS_TarifgueltifgeitTooltip {
            get {
                return ResourceManager.GetString("RS_TarifgueltifgeitTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif gültig ab.
        /// </summary>
        public static string RS_TarifgueltigkeitLabel {
            get {
                return ResourceManager.GetString("RS_TarifgueltigkeitLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif löschen.
        /// </summary>
        public static string RS_TarifLoeschen {
            get {
                return ResourceManager.GetString("RS_TarifLoeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifname.
        /// </summary>
        public static string RS_Tarifname {
            get {
                return ResourceManager.GetString("RS_Tarifname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifstaffelung.
        /// </summary>
        public static string RS_Tarifstaffelung {
            get {
                return ResourceManager.GetString("RS_Tarifstaffelung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifzeit 0.
        /// </summary>
        public static string rs_Tarifzeit_0 {
            get {
                return ResourceManager.GetString("rs_Tarifzeit_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifzeit/Tarifhöhe fortlaufend ({0} kWh).
        /// </summary>
        public static string RS_Tarifzeit_X_kWh_ {
            get {
                return ResourceManager.GetString("RS_Tarifzeit_X_kWh_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifzeitdefinition 0.
        /// </summary>
        public static string rs_Tarifzeitdefinition_0 {
            get {
                return ResourceManager.GetString("rs_Tarifzeitdefinition_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifzeitendefinition.
        /// </summary>
        public static string rs_Tarifzeitendefinition {
            get {
                return ResourceManager.GetString("rs_Tarifzeitendefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarifzonung.
        /// </summary>
        public static string RS_Tarifzonung {
            get {
                return ResourceManager.GetString("RS_Tarifzonung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tech. Güte der PV-Anlage.
        /// </summary>
        public static string RS_TechnGueteDerPVAnlage {
            get {
                return ResourceManager.GetString("RS_TechnGueteDerPVAnlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle enthaltenen Benutzer teilen in ein gemeinsames Verzeichnis aus [Dokumente und Einstellungen].
        /// </summary>
        public static string RS_TeilenVonBenutzerIDs {
            get {
                return ResourceManager.GetString("RS_TeilenVonBenutzerIDs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Teillast - PVSOL.
        /// </summary>
        public static string RS_Teillast_PVSOL {
            get {
                return ResourceManager.GetString("RS_Teillast_PVSOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Teillast - ZweiDioden.
        /// </summary>
        public static string RS_Teillast_ZweiDioden {
            get {
                return ResourceManager.GetString("RS_Teillast_ZweiDioden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Teillast-Kennwerte.
        /// </summary>
        public static string RS_Teillastkennwerte {
            get {
                return ResourceManager.GetString("RS_Teillastkennwerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Teillastmodell.
        /// </summary>
        public static string RS_TeillastModell {
            get {
                return ResourceManager.GetString("RS_TeillastModell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Teillastparameter des gewählten Moduls werden ausgewertet ....
        /// </summary>
        public static string RS_TeillastverhaltenCheck2D {
            get {
                return ResourceManager.GetString("RS_TeillastverhaltenCheck2D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die PVSOL-Teillastparameter des gewählten Moduls werden ausgewertet ....
        /// </summary>
        public static string RS_TeillastverhaltenCheckPVSOL {
            get {
                return ResourceManager.GetString("RS_TeillastverhaltenCheckPVSOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Teillastwerte aus den STC-Werten.
        /// </summary>
        public static string RS_Teillastwerte_Aus_den_STC_Werten {
            get {
                return ResourceManager.GetString("RS_Teillastwerte_Aus_den_STC_Werten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tel.
        /// </summary>
        public static string RS_Tel {
            get {
                return ResourceManager.GetString("RS_Tel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefax.
        /// </summary>
        public static string RS_Telefax {
            get {
                return ResourceManager.GetString("RS_Telefax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefon.
        /// </summary>
        public static string RS_Telefon {
            get {
                return ResourceManager.GetString("RS_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperatur.
        /// </summary>
        public static string RS_Temperatur {
            get {
                return ResourceManager.GetString("RS_Temperatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperatur [°C].
        /// </summary>
        public static string RS_Temperatur_GradC {
            get {
                return ResourceManager.GetString("RS_Temperatur_GradC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperatur pro Modulfläche.
        /// </summary>
        public static string RS_Temperatur_pro_Modulfläche {
            get {
                return ResourceManager.GetString("RS_Temperatur_pro_Modulfläche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperatur der Speicherumgebung.
        /// </summary>
        public static string RS_TemperaturDerSpeicherUmgebung {
            get {
                return ResourceManager.GetString("RS_TemperaturDerSpeicherUmgebung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturdifferenz.
        /// </summary>
        public static string RS_Temperaturdifferenz {
            get {
                return ResourceManager.GetString("RS_Temperaturdifferenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Isc.
        /// </summary>
        public static string RS_Temperaturkoeffizient_Isc {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Isc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Isc [mA/K].
        /// </summary>
        public static string RS_Temperaturkoeffizient_Isc_inMa_K {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Isc_inMa_K", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Isc [%/K].
        /// </summary>
        public static string RS_Temperaturkoeffizient_Isc_inProzent_K {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Isc_inProzent_K", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Pmpp.
        /// </summary>
        public static string RS_Temperaturkoeffizient_Pmpp {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Pmpp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Pmpp [%/°C].
        /// </summary>
        public static string RS_Temperaturkoeffizient_Pmpp_ProzentProK {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Pmpp_ProzentProK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Uoc.
        /// </summary>
        public static string RS_Temperaturkoeffizient_Uoc {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Uoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Uoc [mV/K].
        /// </summary>
        public static string RS_Temperaturkoeffizient_Uoc_inMv_K {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Uoc_inMv_K", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizient Uoc [%/K].
        /// </summary>
        public static string RS_Temperaturkoeffizient_Uoc_inProzent_K {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizient_Uoc_inProzent_K", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temperaturkoeffizienten.
        /// </summary>
        public static string RS_Temperaturkoeffizienten {
            get {
                return ResourceManager.GetString("RS_Temperaturkoeffizienten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Textdatei-Format (Vontobel, Sini, ...)|*.txt.
        /// </summary>
        public static string RS_TextFileFilter {
            get {
                return ResourceManager.GetString("RS_TextFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text in Einheit - Abstand in Meter.
        /// </summary>
        public static string RS_TextInEinheit_AbstandInMeter {
            get {
                return ResourceManager.GetString("RS_TextInEinheit_AbstandInMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Textur aus Bilddatei.
        /// </summary>
        public static string RS_TexturAusBilddatei {
            get {
                return ResourceManager.GetString("RS_TexturAusBilddatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Theoretische Zyklenzahl bei DoD 100%.
        /// </summary>
        public static string RS_TheoretischeZyklenzahlBeiDoD100 {
            get {
                return ResourceManager.GetString("RS_TheoretischeZyklenzahlBeiDoD100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermisches System.
        /// </summary>
        public static string RS_ThermischesSystem {
            get {
                return ResourceManager.GetString("RS_ThermischesSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thermische Verluste.
        /// </summary>
        public static string RS_ThermischeVerluste {
            get {
                return ResourceManager.GetString("RS_ThermischeVerluste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiefe.
        /// </summary>
        public static string RS_Tiefe {
            get {
                return ResourceManager.GetString("RS_Tiefe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiefe in mm.
        /// </summary>
        public static string RS_TiefeInMm {
            get {
                return ResourceManager.GetString("RS_TiefeInMm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilgungfreie Aulaufjahre.
        /// </summary>
        public static string rs_tilgungsfreie_Anlaufjahre {
            get {
                return ResourceManager.GetString("rs_tilgungsfreie_Anlaufjahre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilgungsfrist.
        /// </summary>
        public static string rs_Tilgungsfrist {
            get {
                return ResourceManager.GetString("rs_Tilgungsfrist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Titel.
        /// </summary>
        public static string RS_Titel {
            get {
                return ResourceManager.GetString("RS_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Titelblatt.
        /// </summary>
        public static string RS_Titelblatt {
            get {
                return ResourceManager.GetString("RS_Titelblatt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toaster.
        /// </summary>
        public static string RS_Toaster {
            get {
                return ResourceManager.GetString("RS_Toaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toleranzbereich.
        /// </summary>
        public static string RS_Toleranzbereich {
            get {
                return ResourceManager.GetString("RS_Toleranzbereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toleranzen.
        /// </summary>
        public static string RS_Toleranzen {
            get {
                return ResourceManager.GetString("RS_Toleranzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trafolos.
        /// </summary>
        public static string RS_Trafolos {
            get {
                return ResourceManager.GetString("RS_Trafolos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transformator.
        /// </summary>
        public static string RS_Transformator {
            get {
                return ResourceManager.GetString("RS_Transformator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hay-Davies.
        /// </summary>
        public static string RS_TranspositionModel_HayDavies {
            get {
                return ResourceManager.GetString("RS_TranspositionModel_HayDavies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Klucher.
        /// </summary>
        public static string RS_TranspositionModel_Klucher {
            get {
                return ResourceManager.GetString("RS_TranspositionModel_Klucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liu-Jordan.
        /// </summary>
        public static string RS_TranspositionModel_LiuJordan {
            get {
                return ResourceManager.GetString("RS_TranspositionModel_LiuJordan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perez.
        /// </summary>
        public static string RS_TranspositionModel_Perez {
            get {
                return ResourceManager.GetString("RS_TranspositionModel_Perez", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reindl.
        /// </summary>
        public static string RS_TranspositionModel_Reindl {
            get {
                return ResourceManager.GetString("RS_TranspositionModel_Reindl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traufe.
        /// </summary>
        public static string RS_Traufe {
            get {
                return ResourceManager.GetString("RS_Traufe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trennzeichen eines Tages.
        /// </summary>
        public static string RS_TrennzeichenEinesTages {
            get {
                return ResourceManager.GetString("RS_TrennzeichenEinesTages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trialversion.
        /// </summary>
        public static string RS_Trialversion {
            get {
                return ResourceManager.GetString("RS_Trialversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Triple-A-Si.
        /// </summary>
        public static string RS_TripleASi {
            get {
                return ResourceManager.GetString("RS_TripleASi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to T-Stecker mit Überspannungsschutz.
        /// </summary>
        public static string RS_TSteckerMitUeberspannungsschutz {
            get {
                return ResourceManager.GetString("RS_TSteckerMitUeberspannungsschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        public static string RS_Typ {
            get {
                return ResourceManager.GetString("RS_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to U0.
        /// </summary>
        public static string RS_U0 {
            get {
                return ResourceManager.GetString("RS_U0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to U0 Ladung.
        /// </summary>
        public static string RS_U0_Ladung {
            get {
                return ResourceManager.GetString("RS_U0_Ladung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überpruefung der maximalen Leerlaufspannung...
        /// </summary>
        public static string RS_ÜberpruefungDerMaximalenLeerlaufspannung {
            get {
                return ResourceManager.GetString("RS_ÜberpruefungDerMaximalenLeerlaufspannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überpruefung der maximalen MPP-Spannung...
        /// </summary>
        public static string RS_ÜberpruefungDerMaximalenMPPSpannung {
            get {
                return ResourceManager.GetString("RS_ÜberpruefungDerMaximalenMPPSpannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überpruefung der minimalen MPP-Spannung_x000D_
        ///.
        /// </summary>
        public static string RS_ÜberpruefungDerMinimalenMPPSpannung {
            get {
                return ResourceManager.GetString("RS_ÜberpruefungDerMinimalenMPPSpannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bezieht man noch andere Verbraucher mit ein, muss aktuell etwaiger Überschussverbrauch einbezogen werden. Überschussverbrauch wird in einem separaten Block aufgeführt.
        ///Die Zuteilung ist je nach Anlage unterschiedlich..
        /// </summary>
        public static string RS_UberschussverbrauchErklarenderTextDynamisch {
            get {
                return ResourceManager.GetString("RS_UberschussverbrauchErklarenderTextDynamisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei Off-Grid ist der Überschussverbrauch noch nicht berücksichtigt und verbleibt als Stromverbrauch beim Wechselrichter. Überschussverbrauch wird in einem separaten Block aufgeführt.
        ///Die Zuteilung ist je nach Anlage unterschiedlich..
        /// </summary>
        public static string RS_UberschussverbrauchErklarenderTextDynamischOffGrid {
            get {
                return ResourceManager.GetString("RS_UberschussverbrauchErklarenderTextDynamischOffGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bezieht man noch andere Verbraucher mit ein, muss etwaiger Überschussverbrauch einbezogen werden. Überschussverbrauch wird in einem separaten Block aufgeführt.
        ///Bei Anlagen ohne Speicher wird der Überschussverbrauch bei der Auswertung von Einspeisung und Netzbezug mitberücksichtigt..
        /// </summary>
        public static string RS_UberschussverbrauchErklarenderTextFest {
            get {
                return ResourceManager.GetString("RS_UberschussverbrauchErklarenderTextFest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei Off-Grid ist der Überschussverbrauch noch nicht berücksichtigt und verbleibt als Stromverbrauch beim Wechselrichter. Überschussverbrauch wird in einem separaten Block aufgeführt.
        ///Bei Anlagen ohne Speicher wird der Überschussverbrauch bei der Auswertung von Einspeisung und Netzbezug mitberücksichtigt..
        /// </summary>
        public static string RS_UberschussverbrauchErklarenderTextFestOffGrid {
            get {
                return ResourceManager.GetString("RS_UberschussverbrauchErklarenderTextFestOffGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überarbeitete Verschaltungsüberpüfung.
        /// </summary>
        public static string RS_UeberarbeiteteVerschaltungsUeberpruefung {
            get {
                return ResourceManager.GetString("RS_UeberarbeiteteVerschaltungsUeberpruefung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überblick.
        /// </summary>
        public static string RS_Ueberblick {
            get {
                return ResourceManager.GetString("RS_Ueberblick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überblick über alle Kabel.
        /// </summary>
        public static string RS_UeberblickUeberAlleKabel {
            get {
                return ResourceManager.GetString("RS_UeberblickUeberAlleKabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übergabestelle.
        /// </summary>
        public static string RS_Uebergabestelle {
            get {
                return ResourceManager.GetString("RS_Uebergabestelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übergang Samstag.
        /// </summary>
        public static string RS_UebergangSamstag {
            get {
                return ResourceManager.GetString("RS_UebergangSamstag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übergang Sonntag.
        /// </summary>
        public static string RS_UebergangSonntag {
            get {
                return ResourceManager.GetString("RS_UebergangSonntag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übergangstag.
        /// </summary>
        public static string RS_Uebergangstag {
            get {
                return ResourceManager.GetString("RS_Uebergangstag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übergang Werktag.
        /// </summary>
        public static string RS_UebergangWerktag {
            get {
                return ResourceManager.GetString("RS_UebergangWerktag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übernehmen.
        /// </summary>
        public static string RS_Uebernehmen {
            get {
                return ResourceManager.GetString("RS_Uebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überprüfen Euro.
        /// </summary>
        public static string RS_UeberprufenEuro {
            get {
                return ResourceManager.GetString("RS_UeberprufenEuro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überprüfen Max.
        /// </summary>
        public static string RS_UeberprufenMax {
            get {
                return ResourceManager.GetString("RS_UeberprufenMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überprüfen Min.
        /// </summary>
        public static string RS_UeberprufenMin {
            get {
                return ResourceManager.GetString("RS_UeberprufenMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überprüfen Min+Max.
        /// </summary>
        public static string RS_UeberprufenMinMax {
            get {
                return ResourceManager.GetString("RS_UeberprufenMinMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Überschreiten der maximalen MPP-Spannung bei kV%.
        /// </summary>
        public static string RS_UeberschreitenDerMaximalenMPPSpannungInProzent {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDerMaximalenMPPSpannungInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreiten der MPP-Spannung.
        /// </summary>
        public static string RS_UeberschreitenDerMPPSpannung {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDerMPPSpannung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreiten der MPP-Spannung (absolutes Maximum).
        /// </summary>
        public static string RS_UeberschreitenDerMPPSpannungAbsolutesMaximum {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDerMPPSpannungAbsolutesMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreiten der MPP-Spannung (relatives Maximum).
        /// </summary>
        public static string RS_UeberschreitenDerMPPSpannungRelativesMaximum {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDerMPPSpannungRelativesMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreitung des Eingangsstroms.
        /// </summary>
        public static string RS_UeberschreitenDesEingangsstroms {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDesEingangsstroms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreiten des Eingangsstroms (absolutes Maximum).
        /// </summary>
        public static string RS_UeberschreitenDesEingangsstromsAbsolutesMaximum {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDesEingangsstromsAbsolutesMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreiten des Eingangsstroms (relatives Maximum).
        /// </summary>
        public static string RS_UeberschreitenDesEingangsstromsRelativesMaximum {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDesEingangsstromsRelativesMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschreiten des maximalen Eingangstroms bei kV (80% des MPP-Stroms).
        /// </summary>
        public static string RS_UeberschreitenDesMaximalenEingangstromsInProzent {
            get {
                return ResourceManager.GetString("RS_UeberschreitenDesMaximalenEingangstromsInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Überschreitung der maximalen DC-Leistung des Wechselrichters wird überprüft....
        /// </summary>
        public static string RS_UeberschreitungMaxDCLeistungWirdUeberprueft {
            get {
                return ResourceManager.GetString("RS_UeberschreitungMaxDCLeistungWirdUeberprueft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschusseinspeisung.
        /// </summary>
        public static string RS_Ueberschusseinspeisung {
            get {
                return ResourceManager.GetString("RS_Ueberschusseinspeisung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschuss kann in einem späteren Monat genutzt werden..
        /// </summary>
        public static string RS_UeberschussKannInEinemSpäterenMonatGenutztWerden {
            get {
                return ResourceManager.GetString("RS_UeberschussKannInEinemSpäterenMonatGenutztWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschussverbrauch.
        /// </summary>
        public static string RS_Ueberschussverbrauch {
            get {
                return ResourceManager.GetString("RS_Ueberschussverbrauch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschussvergütung.
        /// </summary>
        public static string RS_Ueberschussvergütung {
            get {
                return ResourceManager.GetString("RS_Ueberschussvergütung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übersichtsbild.
        /// </summary>
        public static string RS_Uebersichtsbild {
            get {
                return ResourceManager.GetString("RS_Uebersichtsbild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übersichtsplan.
        /// </summary>
        public static string RS_Uebersichtsplan {
            get {
                return ResourceManager.GetString("RS_Uebersichtsplan", resourceCulture);
            }
        }
    }
}
