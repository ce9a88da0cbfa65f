namespace BravoMex.Infrastructure.Resources.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class Resources {

        public static string RS_GedecktDurchHeizstab
        {
            get
            {
                return ResourceManager.GetString("RS_GedecktDurchHeizstab", resourceCulture);
            }
        }

        public static string RS_GedecktDurchKessel
        {
            get
            {
                return ResourceManager.GetString("RS_GedecktDurchKessel", resourceCulture);
            }
        }

        public static string RS_GedecktDurchWaermepumpe
        {
            get
            {
                return ResourceManager.GetString("RS_GedecktDurchWaermepumpe", resourceCulture);
            }
        }

        public static string RS_Geeignet
        {
            get
            {
                return ResourceManager.GetString("RS_Geeignet", resourceCulture);
            }
        }

        public static string RS_Gefrierkombination
        {
            get
            {
                return ResourceManager.GetString("RS_Gefrierkombination", resourceCulture);
            }
        }

        public static string RS_GegenseitigeVerschattungDerModulreihenWirdNichtBeruecksichtigt
        {
            get
            {
                return ResourceManager.GetString("RS_GegenseitigeVerschattungDerModulreihenWirdNichtBeruecksichtigt", resourceCulture);
            }
        }

        public static string RS_GehenSieInDie3DVisualisierungUmDieKabelquerschnitteDesKabelplansNeuZuBerechnen
        {
            get
            {
                return ResourceManager.GetString("RS_GehenSieInDie3DVisualisierungUmDieKabelquerschnitteDesKabelplansNeuZuBerechne" +
                        "n", resourceCulture);
            }
        }

        public static string RS_Genehmigt_von
        {
            get
            {
                return ResourceManager.GetString("RS_Genehmigt_von", resourceCulture);
            }
        }

        public static string RS_Generator
        {
            get
            {
                return ResourceManager.GetString("RS_Generator", resourceCulture);
            }
        }

        public static string RS_Generatoranschlusskasten
        {
            get
            {
                return ResourceManager.GetString("RS_Generatoranschlusskasten", resourceCulture);
            }
        }

        public static string RS_GeneratoranschlusskastenMitUeberspannungsschutz
        {
            get
            {
                return ResourceManager.GetString("RS_GeneratoranschlusskastenMitUeberspannungsschutz", resourceCulture);
            }
        }

        public static string RS_Generatorflaeche
        {
            get
            {
                return ResourceManager.GetString("RS_Generatorflaeche", resourceCulture);
            }
        }

        public static string RS_Generatorstrom
        {
            get
            {
                return ResourceManager.GetString("RS_Generatorstrom", resourceCulture);
            }
        }

        public static string RS_GeoportalSuedTirol
        {
            get
            {
                return ResourceManager.GetString("RS_GeoportalSuedTirol", resourceCulture);
            }
        }

        public static string RS_Gerahmt
        {
            get
            {
                return ResourceManager.GetString("RS_Gerahmt", resourceCulture);
            }
        }

        public static string RS_GermanyNrw
        {
            get
            {
                return ResourceManager.GetString("RS_GermanyNrw", resourceCulture);
            }
        }

        public static string RS_GermanyThueringen
        {
            get
            {
                return ResourceManager.GetString("RS_GermanyThueringen", resourceCulture);
            }
        }

        public static string RS_Gesamt
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamt", resourceCulture);
            }
        }

        public static string RS_Gesamtansicht
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtansicht", resourceCulture);
            }
        }

        public static string RS_Gesamtbatterieenergie
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtbatterieenergie", resourceCulture);
            }
        }

        public static string RS_GesamtBatteriewechselrichterleistung_pro_SpitzenleistungVerbrauch
        {
            get
            {
                return ResourceManager.GetString("RS_GesamtBatteriewechselrichterleistung_pro_SpitzenleistungVerbrauch", resourceCulture);
            }
        }

        public static string RS_GesamteInvestitionskosten
        {
            get
            {
                return ResourceManager.GetString("RS_GesamteInvestitionskosten", resourceCulture);
            }
        }

        public static string RS_Gesamtkapitalrendite
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtkapitalrendite", resourceCulture);
            }
        }

        public static string RS_Gesamtlaenge
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtlaenge", resourceCulture);
            }
        }

        public static string RS_Gesamtleistung
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtleistung", resourceCulture);
            }
        }

        public static string RS_Gesamtvariabilitaet
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtvariabilitaet", resourceCulture);
            }
        }

        public static string RS_Gesamtverbrauch
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtverbrauch", resourceCulture);
            }
        }

        public static string RS_Gesamtverguetung
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtverguetung", resourceCulture);
            }
        }

        public static string RS_GesamtverguetungImErstenJahr
        {
            get
            {
                return ResourceManager.GetString("RS_GesamtverguetungImErstenJahr", resourceCulture);
            }
        }

        public static string RS_Gesamtverlust
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtverlust", resourceCulture);
            }
        }

        public static string Rs_Gesamtverlust3d
        {
            get
            {
                return ResourceManager.GetString("Rs_Gesamtverlust3d", resourceCulture);
            }
        }

        public static string RS_Gesamtzeit
        {
            get
            {
                return ResourceManager.GetString("RS_Gesamtzeit", resourceCulture);
            }
        }

        public static string RS_Geschirrspueler50mitVorspuelen
        {
            get
            {
                return ResourceManager.GetString("RS_Geschirrspueler50mitVorspuelen", resourceCulture);
            }
        }

        public static string RS_Geschirrspueler50ohneVorspuelen
        {
            get
            {
                return ResourceManager.GetString("RS_Geschirrspueler50ohneVorspuelen", resourceCulture);
            }
        }

        public static string RS_Geschirrspueler65mitVorspuelen
        {
            get
            {
                return ResourceManager.GetString("RS_Geschirrspueler65mitVorspuelen", resourceCulture);
            }
        }

        public static string RS_Geschirrspueler65ohneVorspuelen
        {
            get
            {
                return ResourceManager.GetString("RS_Geschirrspueler65ohneVorspuelen", resourceCulture);
            }
        }

        public static string RS_GeschirrspuelerMitWarmwasseranschluss
        {
            get
            {
                return ResourceManager.GetString("RS_GeschirrspuelerMitWarmwasseranschluss", resourceCulture);
            }
        }

        public static string RS_Geschlossen
        {
            get
            {
                return ResourceManager.GetString("RS_Geschlossen", resourceCulture);
            }
        }

        public static string RS_Geschwindigkeit
        {
            get
            {
                return ResourceManager.GetString("RS_Geschwindigkeit", resourceCulture);
            }
        }

        public static string RS_GestellsystemPDFAnzeigen
        {
            get
            {
                return ResourceManager.GetString("RS_GestellsystemPDFAnzeigen", resourceCulture);
            }
        }

        public static string RS_GewaehlterBereich
        {
            get
            {
                return ResourceManager.GetString("RS_GewaehlterBereich", resourceCulture);
            }
        }

        public static string RS_GewaehltesModulBrauchtTrafoWR
        {
            get
            {
                return ResourceManager.GetString("RS_GewaehltesModulBrauchtTrafoWR", resourceCulture);
            }
        }

        public static string RS_GewaehltesProdukt
        {
            get
            {
                return ResourceManager.GetString("RS_GewaehltesProdukt", resourceCulture);
            }
        }

        public static string RS_GewaehltesProfil
        {
            get
            {
                return ResourceManager.GetString("RS_GewaehltesProfil", resourceCulture);
            }
        }

        public static string RS_GewaehltesUnternehmen
        {
            get
            {
                return ResourceManager.GetString("RS_GewaehltesUnternehmen", resourceCulture);
            }
        }

        public static string RS_Gewerbe
        {
            get
            {
                return ResourceManager.GetString("RS_Gewerbe", resourceCulture);
            }
        }

        public static string RS_Gewicht
        {
            get
            {
                return ResourceManager.GetString("RS_Gewicht", resourceCulture);
            }
        }

        public static string RS_GewichtInKg
        {
            get
            {
                return ResourceManager.GetString("RS_GewichtInKg", resourceCulture);
            }
        }

        public static string RS_Gewinne_durch
        {
            get
            {
                return ResourceManager.GetString("RS_Gewinne_durch", resourceCulture);
            }
        }

        public static string RS_GewuenschteGeneratorleistung
        {
            get
            {
                return ResourceManager.GetString("RS_GewuenschteGeneratorleistung", resourceCulture);
            }
        }

        public static string RS_GewuenschtesVerhaeltnis
        {
            get
            {
                return ResourceManager.GetString("RS_GewuenschtesVerhaeltnis", resourceCulture);
            }
        }

        public static string RS_GewuenschtesVerhaeltnisZumVerbrauch
        {
            get
            {
                return ResourceManager.GetString("RS_GewuenschtesVerhaeltnisZumVerbrauch", resourceCulture);
            }
        }

        public static string RS_GewünschteReichweite
        {
            get
            {
                return ResourceManager.GetString("RS_GewünschteReichweite", resourceCulture);
            }
        }

        public static string RS_GiebelSeiteOst
        {
            get
            {
                return ResourceManager.GetString("RS_GiebelSeiteOst", resourceCulture);
            }
        }

        public static string RS_GiebelseiteWest
        {
            get
            {
                return ResourceManager.GetString("RS_GiebelseiteWest", resourceCulture);
            }
        }

        public static string RS_Gitterbauart
        {
            get
            {
                return ResourceManager.GetString("RS_Gitterbauart", resourceCulture);
            }
        }

        public static string RS_Gitterplatte
        {
            get
            {
                return ResourceManager.GetString("RS_Gitterplatte", resourceCulture);
            }
        }

        public static string RS_GleichartigeCluster
        {
            get
            {
                return ResourceManager.GetString("RS_GleichartigeCluster", resourceCulture);
            }
        }

        public static string RS_GleichzeitigesAusfuehrenDerZweiSimulationsschritteBei3DAnlagen
        {
            get
            {
                return ResourceManager.GetString("RS_GleichzeitigesAusfuehrenDerZweiSimulationsschritteBei3DAnlagen", resourceCulture);
            }
        }

        public static string RS_GluehlampeDunklerRaumGeringeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeDunklerRaumGeringeNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeDunklerRaumHaeufigeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeDunklerRaumHaeufigeNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeDunklerRaumUeblicheNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeDunklerRaumUeblicheNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeHellerRaumGeringeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeHellerRaumGeringeNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeHellerRaumHaeufigeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeHellerRaumHaeufigeNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeHellerRaumUeblicheNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeHellerRaumUeblicheNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeNormalerRaumGeringeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeNormalerRaumGeringeNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeNormalerRaumHaeufigeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeNormalerRaumHaeufigeNutzung", resourceCulture);
            }
        }

        public static string RS_GluehlampeNormalerRaumUeblicheNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_GluehlampeNormalerRaumUeblicheNutzung", resourceCulture);
            }
        }

        public static string RS_GO
        {
            get
            {
                return ResourceManager.GetString("RS_GO", resourceCulture);
            }
        }

        public static string RS_GradCelsius
        {
            get
            {
                return ResourceManager.GetString("RS_GradCelsius", resourceCulture);
            }
        }

        public static string RS_GrafikAusgabe
        {
            get
            {
                return ResourceManager.GetString("RS_GrafikAusgabe", resourceCulture);
            }
        }

        public static string rs_Grafiken
        {
            get
            {
                return ResourceManager.GetString("rs_Grafiken", resourceCulture);
            }
        }

        public static string RS_Grafisch
        {
            get
            {
                return ResourceManager.GetString("RS_Grafisch", resourceCulture);
            }
        }

        public static string RS_GrafischeBelegung
        {
            get
            {
                return ResourceManager.GetString("RS_GrafischeBelegung", resourceCulture);
            }
        }

        public static string RS_Grau
        {
            get
            {
                return ResourceManager.GetString("RS_Grau", resourceCulture);
            }
        }

        public static string RS_Graumatt
        {
            get
            {
                return ResourceManager.GetString("RS_Graumatt", resourceCulture);
            }
        }

        public static string RS_GrundlegendeNeuerung
        {
            get
            {
                return ResourceManager.GetString("RS_GrundlegendeNeuerung", resourceCulture);
            }
        }

        public static string RS_Grundpreis
        {
            get
            {
                return ResourceManager.GetString("RS_Grundpreis", resourceCulture);
            }
        }

        public static string RS_Grundverguetung
        {
            get
            {
                return ResourceManager.GetString("RS_Grundverguetung", resourceCulture);
            }
        }

        public static string RS_Gruppe
        {
            get
            {
                return ResourceManager.GetString("RS_Gruppe", resourceCulture);
            }
        }

        public static string RS_GueltigAb
        {
            get
            {
                return ResourceManager.GetString("RS_GueltigAb", resourceCulture);
            }
        }

        public static string RS_GueltigBis
        {
            get
            {
                return ResourceManager.GetString("RS_GueltigBis", resourceCulture);
            }
        }

        public static string RS_Gueltigkeit
        {
            get
            {
                return ResourceManager.GetString("RS_Gueltigkeit", resourceCulture);
            }
        }

        public static string RS_GueteDerVerschaltung
        {
            get
            {
                return ResourceManager.GetString("RS_GueteDerVerschaltung", resourceCulture);
            }
        }

        public static string RS_GuteEffizienz
        {
            get
            {
                return ResourceManager.GetString("RS_GuteEffizienz", resourceCulture);
            }
        }

        public static string RS_Gutschriftenkonto
        {
            get
            {
                return ResourceManager.GetString("RS_Gutschriftenkonto", resourceCulture);
            }
        }

        public static string RS_H0
        {
            get
            {
                return ResourceManager.GetString("RS_H0", resourceCulture);
            }
        }

        public static string RS_halbjährlich
        {
            get
            {
                return ResourceManager.GetString("RS_halbjährlich", resourceCulture);
            }
        }

        public static string RS_HalbzellenModul
        {
            get
            {
                return ResourceManager.GetString("RS_HalbzellenModul", resourceCulture);
            }
        }

        public static string RS_Hallenbad900m2
        {
            get
            {
                return ResourceManager.GetString("RS_Hallenbad900m2", resourceCulture);
            }
        }

        public static string RS_HaltbarkeitLadeEntladeZyklen
        {
            get
            {
                return ResourceManager.GetString("RS_HaltbarkeitLadeEntladeZyklen", resourceCulture);
            }
        }

        public static string RS_Handbuch
        {
            get
            {
                return ResourceManager.GetString("RS_Handbuch", resourceCulture);
            }
        }

        public static string RS_HandbuchPVexpressPdf
        {
            get
            {
                return ResourceManager.GetString("RS_HandbuchPVexpressPdf", resourceCulture);
            }
        }

        public static string RS_Hausanschluss
        {
            get
            {
                return ResourceManager.GetString("RS_Hausanschluss", resourceCulture);
            }
        }

        public static string RS_HaushaltAbendspitze
        {
            get
            {
                return ResourceManager.GetString("RS_HaushaltAbendspitze", resourceCulture);
            }
        }

        public static string RS_Heizbedarf
        {
            get
            {
                return ResourceManager.GetString("RS_Heizbedarf", resourceCulture);
            }
        }

        public static string RS_Heizgrenztemperatur
        {
            get
            {
                return ResourceManager.GetString("RS_Heizgrenztemperatur", resourceCulture);
            }
        }

        public static string RS_Heizlast
        {
            get
            {
                return ResourceManager.GetString("RS_Heizlast", resourceCulture);
            }
        }

        public static string RS_Heizstab
        {
            get
            {
                return ResourceManager.GetString("RS_Heizstab", resourceCulture);
            }
        }

        public static string RS_HeizstabLeistungGroesserAlsGeneratorLeistung
        {
            get
            {
                return ResourceManager.GetString("RS_HeizstabLeistungGroesserAlsGeneratorLeistung", resourceCulture);
            }
        }

        public static string RS_Heizung
        {
            get
            {
                return ResourceManager.GetString("RS_Heizung", resourceCulture);
            }
        }

        public static string RS_Heizungsart
        {
            get
            {
                return ResourceManager.GetString("RS_Heizungsart", resourceCulture);
            }
        }

        public static string RS_HeizungUndTrinkwarmwasser_Luft_Wasser
        {
            get
            {
                return ResourceManager.GetString("RS_HeizungUndTrinkwarmwasser_Luft_Wasser", resourceCulture);
            }
        }

        public static string RS_HeizungUndTrinkwarmwasser_Luft_Wasser_mitHeizstab
        {
            get
            {
                return ResourceManager.GetString("RS_HeizungUndTrinkwarmwasser_Luft_Wasser_mitHeizstab", resourceCulture);
            }
        }

        public static string RS_HeizungUndTrinkwarmwasser_Sole_Wasser_Erdwärmekollektor
        {
            get
            {
                return ResourceManager.GetString("RS_HeizungUndTrinkwarmwasser_Sole_Wasser_Erdwärmekollektor", resourceCulture);
            }
        }

        public static string RS_HeizungUndTrinkwarmwasser_Sole_Wasser_Erdwärmesonde
        {
            get
            {
                return ResourceManager.GetString("RS_HeizungUndTrinkwarmwasser_Sole_Wasser_Erdwärmesonde", resourceCulture);
            }
        }

        public static string RS_HelfenSieUnsDiesesProblemZuBehebenIndemSieUnsDenFehlerMelden
        {
            get
            {
                return ResourceManager.GetString("RS_HelfenSieUnsDiesesProblemZuBehebenIndemSieUnsDenFehlerMelden", resourceCulture);
            }
        }

        public static string RS_HelfenSieUnsUnsereSoftwareZuVerbessernIndemSieUnsAnonymeNutzungsdatenUebermitteln
        {
            get
            {
                return ResourceManager.GetString("RS_HelfenSieUnsUnsereSoftwareZuVerbessernIndemSieUnsAnonymeNutzungsdatenUeberm" +
                        "itteln", resourceCulture);
            }
        }

        public static string RS_Hersteller
        {
            get
            {
                return ResourceManager.GetString("RS_Hersteller", resourceCulture);
            }
        }

        public static string rs_Hersteller_Batterie
        {
            get
            {
                return ResourceManager.GetString("rs_Hersteller_Batterie", resourceCulture);
            }
        }

        public static string RS_Hersteller_Eigene
        {
            get
            {
                return ResourceManager.GetString("RS_Hersteller_Eigene", resourceCulture);
            }
        }

        public static string RS_HerstellerAusDatei
        {
            get
            {
                return ResourceManager.GetString("RS_HerstellerAusDatei", resourceCulture);
            }
        }

        public static string RS_HerstellerInDatenbank
        {
            get
            {
                return ResourceManager.GetString("RS_HerstellerInDatenbank", resourceCulture);
            }
        }

        public static string RS_HerzlichWillkommenBei
        {
            get
            {
                return ResourceManager.GetString("RS_HerzlichWillkommenBei", resourceCulture);
            }
        }

        public static string RS_HierfuerIstEineInternetverbindungErforderlich
        {
            get
            {
                return ResourceManager.GetString("RS_HierfuerIstEineInternetverbindungErforderlich", resourceCulture);
            }
        }

        public static string RS_HierKlickenUmDasUnternehmenZuDenFavoritenHinzufuegenOderEntfernen
        {
            get
            {
                return ResourceManager.GetString("RS_HierKlickenUmDasUnternehmenZuDenFavoritenHinzufuegenOderEntfernen", resourceCulture);
            }
        }

        public static string RS_HifiAnlageGeringeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_HifiAnlageGeringeNutzung", resourceCulture);
            }
        }

        public static string RS_HifiAnlageHaeufigeNutzung
        {
            get
            {
                return ResourceManager.GetString("RS_HifiAnlageHaeufigeNutzung", resourceCulture);
            }
        }

        public static string RS_Hilfe
        {
            get
            {
                return ResourceManager.GetString("RS_Hilfe", resourceCulture);
            }
        }

        public static string RS_Hin_und_Rück
        {
            get
            {
                return ResourceManager.GetString("RS_Hin_und_Rück", resourceCulture);
            }
        }

        public static string RS_HintergrundFarbig
        {
            get
            {
                return ResourceManager.GetString("RS_HintergrundFarbig", resourceCulture);
            }
        }

        public static string RS_Hinweis
        {
            get
            {
                return ResourceManager.GetString("RS_Hinweis", resourceCulture);
            }
        }

        public static string RS_Hinweis_ZoomMitDemMausrad_NavigierenDurchZiehenDerMausOderStrg_Pfeiltasten
        {
            get
            {
                return ResourceManager.GetString("RS_Hinweis_ZoomMitDemMausrad_NavigierenDurchZiehenDerMausOderStrg_Pfeiltasten", resourceCulture);
            }
        }

        public static string RS_HinweisDegradationUndPreissteigerungsraten
        {
            get
            {
                return ResourceManager.GetString("RS_HinweisDegradationUndPreissteigerungsraten", resourceCulture);
            }
        }

        public static string RS_HinweisfensterAnzeigen
        {
            get
            {
                return ResourceManager.GetString("RS_HinweisfensterAnzeigen", resourceCulture);
            }
        }

        public static string RS_Hinzufuegen
        {
            get
            {
                return ResourceManager.GetString("RS_Hinzufuegen", resourceCulture);
            }
        }

        public static string RS_HIT
        {
            get
            {
                return ResourceManager.GetString("RS_HIT", resourceCulture);
            }
        }

        public static string RS_Hochformat
        {
            get
            {
                return ResourceManager.GetString("RS_Hochformat", resourceCulture);
            }
        }

        public static string RS_HochqualitativeKlimadatenFuerDeutschland_EigenesTmyVerfahrenMitDwdDaten
        {
            get
            {
                return ResourceManager.GetString("RS_HochqualitativeKlimadatenFuerDeutschland_EigenesTmyVerfahrenMitDwdDaten", resourceCulture);
            }
        }

        public static string RS_HochtemperaturRadiatoren
        {
            get
            {
                return ResourceManager.GetString("RS_HochtemperaturRadiatoren", resourceCulture);
            }
        }

        public static string RS_HoechstgeschwindigkeitInKmh
        {
            get
            {
                return ResourceManager.GetString("RS_HoechstgeschwindigkeitInKmh", resourceCulture);
            }
        }

        public static string RS_Hoehe
        {
            get
            {
                return ResourceManager.GetString("RS_Hoehe", resourceCulture);
            }
        }

        public static string RS_HoeheInMm
        {
            get
            {
                return ResourceManager.GetString("RS_HoeheInMm", resourceCulture);
            }
        }

        public static string RS_Hoehenwinkel
        {
            get
            {
                return ResourceManager.GetString("RS_Hoehenwinkel", resourceCulture);
            }
        }

        public static string RS_HoheAufloesungDerBilderImPDFDokument
        {
            get
            {
                return ResourceManager.GetString("RS_HoheAufloesungDerBilderImPDFDokument", resourceCulture);
            }
        }

        public static string RS_HoheEffizienz
        {
            get
            {
                return ResourceManager.GetString("RS_HoheEffizienz", resourceCulture);
            }
        }

        public static string RS_Holz
        {
            get
            {
                return ResourceManager.GetString("RS_Holz", resourceCulture);
            }
        }

        public static string RS_HolzPelletsHackschnitzelScheitholz
        {
            get
            {
                return ResourceManager.GetString("RS_HolzPelletsHackschnitzelScheitholz", resourceCulture);
            }
        }

        public static string RS_Horizon_Winkelgrenzen
        {
            get
            {
                return ResourceManager.GetString("RS_Horizon_Winkelgrenzen", resourceCulture);
            }
        }

        public static string RS_Horizont
        {
            get
            {
                return ResourceManager.GetString("RS_Horizont", resourceCulture);
            }
        }

        public static string RS_Horizont_konnte_nicht_importiert_werden
        {
            get
            {
                return ResourceManager.GetString("RS_Horizont_konnte_nicht_importiert_werden", resourceCulture);
            }
        }

        public static string RS_Horizont_PunktSchonEingegeben
        {
            get
            {
                return ResourceManager.GetString("RS_Horizont_PunktSchonEingegeben", resourceCulture);
            }
        }

        public static string RS_Horizontalwinkel
        {
            get
            {
                return ResourceManager.GetString("RS_Horizontalwinkel", resourceCulture);
            }
        }

        public static string RS_Horizontlinie
        {
            get
            {
                return ResourceManager.GetString("RS_Horizontlinie", resourceCulture);
            }
        }

        public static string RS_HourlySimResults
        {
            get
            {
                return ResourceManager.GetString("RS_HourlySimResults", resourceCulture);
            }
        }

        public static string RS_I_Ladung
        {
            get
            {
                return ResourceManager.GetString("RS_I_Ladung", resourceCulture);
            }
        }

        public static string RS_Ihre_PV_Anlage
        {
            get
            {
                return ResourceManager.GetString("RS_Ihre_PV_Anlage", resourceCulture);
            }
        }

        public static string RS_Ihre_PV_Anlage_von
        {
            get
            {
                return ResourceManager.GetString("RS_Ihre_PV_Anlage_von", resourceCulture);
            }
        }

        public static string RS_IhreBenutzerIDFuerDieOnlineDatenbankenBleibtErhalten
        {
            get
            {
                return ResourceManager.GetString("RS_IhreBenutzerIDFuerDieOnlineDatenbankenBleibtErhalten", resourceCulture);
            }
        }

        public static string RS_IhreBenutzerIDsFuerDieOnlineDatenbankenBleibenErhalten
        {
            get
            {
                return ResourceManager.GetString("RS_IhreBenutzerIDsFuerDieOnlineDatenbankenBleibenErhalten", resourceCulture);
            }
        }

        public static string RS_IhreBenutzerIdsFuerDiePVSOLOnlineDatenbanken
        {
            get
            {
                return ResourceManager.GetString("RS_IhreBenutzerIdsFuerDiePVSOLOnlineDatenbanken", resourceCulture);
            }
        }

        public static string RS_IhreBenutzerIdsSindDerSchluesselZuDenVonIhnenErstelltenDatensaetzenInDenPVSOLOnlineDatenbanken
        {
            get
            {
                return ResourceManager.GetString("RS_IhreBenutzerIdsSindDerSchluesselZuDenVonIhnenErstelltenDatensaetzenInDenPVSO" +
                        "LOnlineDatenbanken", resourceCulture);
            }
        }

        public static string RS_IhreBenutzerIDWirdBeimErstenStartdesProgrammsAutomatischFuerSieErstelltUndKannInDenProgrammoptionenVerwaltetWerden
        {
            get
            {
                return ResourceManager.GetString("RS_IhreBenutzerIDWirdBeimErstenStartdesProgrammsAutomatischFuerSieErstelltUndKan" +
                        "nInDenProgrammoptionenVerwaltetWerden", resourceCulture);
            }
        }

        public static string RS_IhreSoftwareWartungIstSeitDem_abgelaufen
        {
            get
            {
                return ResourceManager.GetString("RS_IhreSoftwareWartungIstSeitDem_abgelaufen", resourceCulture);
            }
        }

        public static string RS_IhreSoftwareWartungLaeuftIn__ab
        {
            get
            {
                return ResourceManager.GetString("RS_IhreSoftwareWartungLaeuftIn__ab", resourceCulture);
            }
        }

        public static string RS_IhreVersion
        {
            get
            {
                return ResourceManager.GetString("RS_IhreVersion", resourceCulture);
            }
        }

        public static string RS_IhrGewinn
        {
            get
            {
                return ResourceManager.GetString("RS_IhrGewinn", resourceCulture);
            }
        }

        public static string RS_IhrProgrammIstNichtRegistriert
        {
            get
            {
                return ResourceManager.GetString("RS_IhrProgrammIstNichtRegistriert", resourceCulture);
            }
        }

        public static string RS_ImFalleEinesDefektsIhrerComputersOderAuchWennSiePVSOLAufEinemAnderenComputerVerwendenMoechtenSindIhreBenutzerIdsEssentiell
        {
            get
            {
                return ResourceManager.GetString("RS_ImFalleEinesDefektsIhrerComputersOderAuchWennSiePVSOLAufEinemAnderenComputer" +
                        "VerwendenMoechtenSindIhreBenutzerIdsEssentiell", resourceCulture);
            }
        }

        public static string RS_ImGAK
        {
            get
            {
                return ResourceManager.GetString("RS_ImGAK", resourceCulture);
            }
        }

        public static string RS_ImmerSicherungskopieErstellen
        {
            get
            {
                return ResourceManager.GetString("RS_ImmerSicherungskopieErstellen", resourceCulture);
            }
        }

        public static string RS_ImOfflineModusIstDasKartenToolNichtVerfügbar
        {
            get
            {
                return ResourceManager.GetString("RS_ImOfflineModusIstDasKartenToolNichtVerfügbar", resourceCulture);
            }
        }

        public static string RS_ImOnlineshopKoennenSieEinUpdateVonIhrerJetzigenVersionAufDieAktuelleProgrammversionBestellen_umIhreLizenzZuAktualisieren
        {
            get
            {
                return ResourceManager.GetString("RS_ImOnlineshopKoennenSieEinUpdateVonIhrerJetzigenVersionAufDieAktuelleProgramm" +
                        "versionBestellen_umIhreLizenzZuAktualisieren", resourceCulture);
            }
        }

        public static string RS_Import
        {
            get
            {
                return ResourceManager.GetString("RS_Import", resourceCulture);
            }
        }

        public static string RS_ImportAusAlterSdfWillkommensText
        {
            get
            {
                return ResourceManager.GetString("RS_ImportAusAlterSdfWillkommensText", resourceCulture);
            }
        }

        public static string RS_ImportFehlgeschlagen
        {
            get
            {
                return ResourceManager.GetString("RS_ImportFehlgeschlagen", resourceCulture);
            }
        }

        public static string RS_Importierbar
        {
            get
            {
                return ResourceManager.GetString("RS_Importierbar", resourceCulture);
            }
        }

        public static string RS_Importieren
        {
            get
            {
                return ResourceManager.GetString("RS_Importieren", resourceCulture);
            }
        }

        public static string RS_ImportierenAusDatei
        {
            get
            {
                return ResourceManager.GetString("RS_ImportierenAusDatei", resourceCulture);
            }
        }

        public static string RS_ImportiereOndDateien
        {
            get
            {
                return ResourceManager.GetString("RS_ImportiereOndDateien", resourceCulture);
            }
        }

        public static string RS_ImportierePanDateien
        {
            get
            {
                return ResourceManager.GetString("RS_ImportierePanDateien", resourceCulture);
            }
        }

        public static string RS_Importiert
        {
            get
            {
                return ResourceManager.GetString("RS_Importiert", resourceCulture);
            }
        }

        public static string RS_ImportLastprofil
        {
            get
            {
                return ResourceManager.GetString("RS_ImportLastprofil", resourceCulture);
            }
        }

        public static string RS_ImportMehrereTeilgeneratorenAmMPP
        {
            get
            {
                return ResourceManager.GetString("RS_ImportMehrereTeilgeneratorenAmMPP", resourceCulture);
            }
        }

        public static string RS_ImWechselrichterIntegriert
        {
            get
            {
                return ResourceManager.GetString("RS_ImWechselrichterIntegriert", resourceCulture);
            }
        }

        public static string RS_ImWR
        {
            get
            {
                return ResourceManager.GetString("RS_ImWR", resourceCulture);
            }
        }

        public static string RS_In_Strang__0__ist_der_maximale_Unterschied_der__Module_in_ihrem_Strom_von__1____überschritten
        {
            get
            {
                return ResourceManager.GetString("RS_In_Strang__0__ist_der_maximale_Unterschied_der__Module_in_ihrem_Strom_von__" +
                        "1____überschritten", resourceCulture);
            }
        }

        public static string RS_Inaktiv
        {
            get
            {
                return ResourceManager.GetString("RS_Inaktiv", resourceCulture);
            }
        }

        public static string RS_InBetrieb
        {
            get
            {
                return ResourceManager.GetString("RS_InBetrieb", resourceCulture);
            }
        }
    }
}
