#pragma warning disable 1591

namespace BravoMex.Infrastructure.Resources.Properties {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        /// CEB has two entries in this list, Tarif_A2 and Tarif_A4. It is the one code here without
        /// the Handel, Industrie, Landwirtschaft, Privat and Straßenbeleuchtung keys that every
        /// other code carries.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEB_Tarif_A2_2018_ {
            get {
                // Reading the property passes the literal key ending in CEB_Tarif_A2_2018_
                // together with the current resourceCulture. The literal, not the property name,
                // decides which entry is found: renaming the property alone keeps the lookup
                // working, while editing the literal changes what is read.
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same shape as the getter above, and only the A2 or A4 segment of the literal differs. A
        /// slip in that one segment would quietly look up the other tariff's entry instead of
        /// failing to compile.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEB_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEB_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CEEE is the first full group, with nine keys: Handel, Industrie, Landwirtschaft,
        /// Öffentliche_Dienste, Privat and Straßenbeleuchtung, then Tarif_A2, Tarif_A3 and
        /// Tarif_A4. CELESC, CNEE, CONSOLIDADO and COPEL carry the same nine.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Handel_2018_ {
            get {
                // The key has to equal the resource entry name character for character, including
                // the underscore after 2018, which every key here ends with.
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Handel_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Industrie directly follows Handel in every group that has both. The alphabetical order
        /// of the properties has no effect at runtime, because each one looks up its own literal
        /// key.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Industrie_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter hands back whatever GetString returns, unchanged, with no fallback text or
        /// default supplied here.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key contains the non-ASCII letter Ö, and the resource entry must use that same
        /// character. A spelling such as Oe would form a different key and would not match.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read performs a new lookup. Nothing is stored in the property, so reading it twice
        /// costs two GetString calls.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Privat_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ß is part of the key. Writing ss instead would name a different entry than the one
        /// this getter asks for.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tarif_A2 keys in this list exist for CEB, CEEE, CELESC, CELPA, CNEE, COELBA,
        /// CONSOLIDADO, COPEL and COSERN.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tarif_A3 keys in this list exist for CEEE, CELESC, CELPA, CELPE, CEMAR, CEPISA, CNEE,
        /// COELBA, CONSOLIDADO, COPEL and COSERN.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tarif_A4 is the most widespread tariff key here: every code except CPFL_JAGUARI has one.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEEE_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEEE_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CEFLO has the six category keys, from Handel through Straßenbeleuchtung, plus Tarif_A4,
        /// for seven keys in all. CHESP and COCEL have the same set.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEFLO_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEFLO_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEFLO_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEFLO_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEFLO_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEFLO_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the same Ö-spelled segment as in the CEEE group. All Öffentliche_Dienste keys
        /// share this exact spelling and underscore.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEFLO_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEFLO_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEFLO_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEFLO_Privat_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same ß rule as the other Straßenbeleuchtung keys: the literal must match the entry name
        /// exactly.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEFLO_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEFLO_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last CEFLO key. A tariff key added for this code would need both a new
        /// property and a matching entry in the resource data.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEFLO_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEFLO_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CELESC repeats the full nine-key pattern of CEEE, so only the code segment differs
        /// between the two groups.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELESC_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Handel_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture passed is whatever resourceCulture holds at the moment of the call, not at
        /// the moment the class was first used.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELESC_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELESC_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Öffentliche_Dienste key is present for CELESC but not for every code. Codes such as
        /// CELPA, CEMAR and CEPISA go straight from Landwirtschaft to Privat.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELESC_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELESC_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELESC_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CELESC tariff keys run A2, A3, A4, matching the order of the CEEE group.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELESC_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELESC_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELESC_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELESC_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CELPA has eight keys: Handel, Industrie, Landwirtschaft, Privat, Straßenbeleuchtung and
        /// Tarif_A2 through Tarif_A4. There is no Öffentliche_Dienste key, which is also true of
        /// COELBA and COSERN.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELPA_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPA_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPA_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Privat follows Landwirtschaft directly in this group because there is no
        /// Öffentliche_Dienste key.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELPA_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPA_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tariff keys for CELPA start at A2, like CEEE and CELESC but unlike CELPE below.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELPA_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPA_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPA_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPA_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CELPE has the six category keys plus Tarif_A3 and Tarif_A4, for eight keys, and no
        /// Tarif_A2.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELPE_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPE_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPE_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPE_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is formed by inserting the code between the fixed prefix
        /// RS_Brasilien_Energieversorger_ and the category, then adding _2018_. For CELPE and
        /// Privat, for example, that gives the string passed below.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELPE_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPE_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the first of the two CELPE tariff keys. No A2 key precedes it in this group.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CELPE_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CELPE_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CELPE_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CEMAR has five category keys, with no Öffentliche_Dienste, plus Tarif_A3 and Tarif_A4.
        /// CEPISA has the identical set.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEMAR_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEMAR_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEMAR_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEMAR_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEMAR_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEMAR_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same getter shape as every other property. Only the literal passed to GetString
        /// distinguishes it.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEMAR_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEMAR_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEMAR_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEMAR_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CEMAR tariff keys begin at A3, as in CELPE and CEPISA.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEMAR_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEMAR_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEMAR_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEMAR_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CEPISA mirrors CEMAR key for key, so a change to one group's key set does not carry over
        /// to the other without a matching edit.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEPISA_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEPISA_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEPISA_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEPISA_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEPISA_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEPISA_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEPISA_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEPISA_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEPISA_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEPISA_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Tarif_A3 key for CEPISA, paired with the A4 key that follows.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CEPISA_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEPISA_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CEPISA_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CEPISA_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CHESP has the six category keys plus Tarif_A4, the same seven as CEFLO and COCEL.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CHESP_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CHESP_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CHESP_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CHESP_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CHESP_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CHESP_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Öffentliche_Dienste entry places CHESP among the codes that have all six category
        /// keys.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CHESP_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CHESP_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CHESP_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CHESP_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CHESP_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CHESP_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tarif_A4 is the sole tariff key for CHESP.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CHESP_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CHESP_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CNEE has the full nine keys, the same pattern as CEEE, CELESC, CONSOLIDADO and COPEL.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CNEE_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CNEE_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CNEE_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Ö here must match the resource entry exactly, as in the other Öffentliche_Dienste
        /// getters.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CNEE_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CNEE_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CNEE_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CNEE tariff keys are A2, A3 and A4, in that order.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CNEE_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CNEE_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CNEE_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CNEE_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// COCEL has the six category keys plus Tarif_A4, the same set as CEFLO and CHESP.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COCEL_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COCEL_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COCEL_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COCEL_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COCEL_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COCEL_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is present for COCEL, giving it all six categories.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COCEL_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COCEL_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COCEL_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COCEL_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COCEL_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COCEL_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tarif_A4 is the only tariff key among the COCEL properties.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COCEL_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COCEL_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// COELBA has eight keys: five categories without Öffentliche_Dienste, and Tarif_A2 through
        /// Tarif_A4. CELPA and COSERN have the same set.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COELBA_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COELBA_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COELBA_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// With no Öffentliche_Dienste key for COELBA, Privat follows Landwirtschaft directly here.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COELBA_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COELBA_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The COELBA tariff keys start at A2.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COELBA_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COELBA_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COELBA_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COELBA_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CONSOLIDADO is read exactly like any other code segment. Nothing in these getters
        /// combines or derives values from other codes' entries.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Handel_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The full nine-key pattern follows for this code.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Ö-spelled key for CONSOLIDADO follows the same exact-match rule.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CONSOLIDADO tariff keys are A2, A3 and A4.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CONSOLIDADO_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CONSOLIDADO_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// COOPERALIANCA has six keys: five categories without Öffentliche_Dienste, plus Tarif_A4.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COOPERALIANCA_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COOPERALIANCA_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COOPERALIANCA_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COOPERALIANCA_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COOPERALIANCA_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COOPERALIANCA_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Privat directly follows Landwirtschaft here because this code has no Öffentliche_Dienste
        /// key.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COOPERALIANCA_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COOPERALIANCA_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COOPERALIANCA_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COOPERALIANCA_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tarif_A4 is the sole tariff key for COOPERALIANCA.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COOPERALIANCA_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COOPERALIANCA_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// COPEL has the full nine-key pattern shared with CEEE, CELESC, CNEE and CONSOLIDADO.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COPEL_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COPEL_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COPEL_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// COPEL includes the Öffentliche_Dienste key, spelled with Ö.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COPEL_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COPEL_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COPEL_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The COPEL tariff keys run A2, A3, A4.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COPEL_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COPEL_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COPEL_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COPEL_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// COSERN has eight keys, the same set as CELPA and COELBA: five categories and Tarif_A2
        /// through Tarif_A4.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COSERN_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COSERN_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COSERN_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Privat again follows Landwirtschaft directly, since COSERN has no Öffentliche_Dienste
        /// key.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COSERN_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Privat_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COSERN_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The COSERN tariff keys begin at A2.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_COSERN_Tarif_A2_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Tarif_A2_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COSERN_Tarif_A3_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Tarif_A3_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_COSERN_Tarif_A4_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_COSERN_Tarif_A4_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The code segment CPFL_JAGUARI itself contains an underscore, as does
        /// Öffentliche_Dienste. A key therefore cannot be split on underscores to recover its code
        /// and category reliably. Here a split yields CPFL and JAGUARI as separate parts.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Handel_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Handel_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Industrie_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Industrie_2018_", resourceCulture);
            }
        }
        
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Landwirtschaft_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Landwirtschaft_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// CPFL_JAGUARI includes all six category keys.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Öffentliche_Dienste_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Öffentliche_Dienste_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup as every other getter: this literal and the current resourceCulture.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Privat_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Privat_2018_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last CPFL_JAGUARI key, and this code has no Tarif keys. A new resource entry
        /// needs its own property of this same shape, with the name and literal kept identical, to
        /// be readable as a typed property.
        /// </summary>
        public static string RS_Brasilien_Energieversorger_CPFL_JAGUARI_Straßenbeleuchtung_2018_ {
            get {
                return ResourceManager.GetString("RS_Brasilien_Energieversorger_CPFL_JAGUARI_Straßenbeleuchtung_2018_", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
