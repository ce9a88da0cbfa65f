/*
 * Exposes a fixed set of string resources as static read-only properties, each of which reads one
 * key from an embedded resource set through a single shared ResourceManager. The manager is
 * created on the first read of ResourceManager and then reused, so every property read goes
 * through that one instance and its per-culture cache. Each getter passes the shared
 * resourceCulture to GetString. While that field is null, the lookup follows the calling thread's
 * CurrentUICulture; once Culture is assigned, every later read in the process uses that culture
 * instead. No call order is required, because reading any property first triggers creation of the
 * manager.
 */
namespace BravoMex.Infrastructure.Resources.CountryNames {
    /// <summary>
    /// The attribute pair marks the class as tool-generated code, so analyzers treat it as
    /// generated, and as non-user code, so the debugger steps over these getters when Just My Code
    /// is enabled. Neither attribute changes what the members return at run time.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CountryNames {
        
        /// <summary>
        /// Holds the one ResourceManager that every property shares. It stays null until the
        /// ResourceManager getter first runs, and nothing in the class resets it. After that first
        /// read, a single instance serves all lookups for the lifetime of the type.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;        
        
        /// <summary>
        /// Culture override passed to every GetString call. Its default is null, which makes
        /// GetString use the calling thread's CurrentUICulture. Because the field is static, a
        /// value set through Culture applies at once to every property and every thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty, and the class has only static members, so
        /// instances carry no state. The attribute silences analyzer rule CA1811, which would
        /// otherwise flag the constructor as uncalled private code. Code outside this assembly
        /// cannot construct the class at all.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CountryNames() {
        }

        /// <summary>
        /// Advanced browsability lets editors hide this property from default completion lists, but
        /// it stays fully callable. Through it, callers can pass an explicit culture that ignores
        /// Culture, for example ResourceManager.GetString("RS_Chile", someCulture). They can also
        /// read keys that have no property of their own.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // Lazy creation: the first read finds the field null and builds the manager, and every
            // later read skips the branch and returns the cached instance. This keeps the
            // culture-keyed resource caches inside the manager alive between property reads
            // instead of rebuilding them each time.
            get {
                // ReferenceEquals compares references directly, so no user-defined equality
                // operator can take part in the null test.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the manifest name of the neutral resources embedded
                    // in this class's assembly. Satellite resources for other cultures are located
                    // from the same base name plus the culture name. If the name matched nothing,
                    // construction would still succeed, and the failure would appear later as a
                    // MissingManifestResourceException from GetString.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BravoMex.Infrastructure.Resources.CountryNames.CountryNames", typeof(CountryNames).Assembly);
                    // From here on the field is non-null, so the creation branch above does not
                    // run again for this type.
                    resourceMan = temp;
                }
                // Returns the same instance on every read after the first. Two reads therefore
                // compare equal by reference, and state cached inside the manager is shared by all
                // callers.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Assigning any CultureInfo changes lookups for every property. Assigning null restores
        /// the thread-culture default. Example: after Culture = new CultureInfo("fr-FR"), a read of
        /// RS_Frankreich looks in fr-FR resources, then fr, then the neutral set, and returns the
        /// first entry found.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Reports only the override, not the effective culture: it returns null while the
            // thread's CurrentUICulture is in use.
            get {
                return resourceCulture;
            }
            // The setter accepts any value without validation or locking. If two threads assign
            // different cultures, whichever assignment runs last applies to everyone's later
            // reads.
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Every property below follows this shape: it passes a literal key equal to its own name,
        /// together with the shared culture, to GetString. The result is null when no culture in
        /// the fallback chain holds the key. GetString throws InvalidOperationException if the
        /// stored value is not a string.
        /// </summary>
        public static string RS_Aegypten {
            get {
                // Each read performs a fresh lookup rather than caching the text in this class. A
                // change to Culture between two reads can therefore change the returned value.
                return ResourceManager.GetString("RS_Aegypten", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal key is matched exactly. IgnoreCase is never set on the manager, so lookups
        /// are case-sensitive, and "rs_aequatorialguinea" would not find this entry.
        /// </summary>
        public static string RS_Aequatorialguinea {
            get {
                return ResourceManager.GetString("RS_Aequatorialguinea", resourceCulture);
            }
        }
        
        public static string RS_Aethiopien {
            get {
                return ResourceManager.GetString("RS_Aethiopien", resourceCulture);
            }
        }
        
        /// <summary>
        /// If Culture is CultureInfo.InvariantCulture, only the neutral resources are consulted for
        /// this key, and satellite resources for specific cultures are not searched.
        /// </summary>
        public static string RS_Afghanistan {
            get {
                return ResourceManager.GetString("RS_Afghanistan", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the property has only a getter, callers cannot override its text per call. The
        /// only ways to change the result are the Culture setting, the thread culture while Culture
        /// is null, and the resource data itself.
        /// </summary>
        public static string RS_Aland {
            get {
                return ResourceManager.GetString("RS_Aland", resourceCulture);
            }
        }
        
        public static string RS_Albanien {
            get {
                return ResourceManager.GetString("RS_Albanien", resourceCulture);
            }
        }
        
        public static string RS_Algerien {
            get {
                return ResourceManager.GetString("RS_Algerien", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and RS_AmerikanischSamoa below share a leading segment but are unrelated whole
        /// keys. The lookup never matches on a prefix.
        /// </summary>
        public static string RS_AmerikanischeJungferninseln {
            get {
                return ResourceManager.GetString("RS_AmerikanischeJungferninseln", resourceCulture);
            }
        }
        
        /// <summary>
        /// The underscore is part of the key. An entry stored without it would not match, and this
        /// getter would return null.
        /// </summary>
        public static string RS_AmerikanischeUeberseeinseln_Kleinere {
            get {
                return ResourceManager.GetString("RS_AmerikanischeUeberseeinseln_Kleinere", resourceCulture);
            }
        }
        
        public static string RS_AmerikanischSamoa {
            get {
                return ResourceManager.GetString("RS_AmerikanischSamoa", resourceCulture);
            }
        }
        
        public static string RS_Andorra {
            get {
                return ResourceManager.GetString("RS_Andorra", resourceCulture);
            }
        }
        
        /// <summary>
        /// A missing key does not throw; it yields null. Callers that format, measure or
        /// concatenate the result should allow for null before using it.
        /// </summary>
        public static string RS_Angola {
            get {
                return ResourceManager.GetString("RS_Angola", resourceCulture);
            }
        }
        
        public static string RS_Anguilla {
            get {
                return ResourceManager.GetString("RS_Anguilla", resourceCulture);
            }
        }
        
        public static string RS_Antarktis {
            get {
                return ResourceManager.GetString("RS_Antarktis", resourceCulture);
            }
        }
        
        public static string RS_AntiguaUndBarbuda {
            get {
                return ResourceManager.GetString("RS_AntiguaUndBarbuda", resourceCulture);
            }
        }
        
        /// <summary>
        /// After the first lookup for a given culture, reads are served from the resource set the
        /// manager has cached for that culture. Later reads cost a dictionary lookup, not a reload
        /// of the assembly's resources.
        /// </summary>
        public static string RS_Argentinien {
            get {
                return ResourceManager.GetString("RS_Argentinien", resourceCulture);
            }
        }
        
        public static string RS_Armenien {
            get {
                return ResourceManager.GetString("RS_Armenien", resourceCulture);
            }
        }
        
        public static string RS_Aruba {
            get {
                return ResourceManager.GetString("RS_Aruba", resourceCulture);
            }
        }
        
        public static string RS_Aserbaidschan {
            get {
                return ResourceManager.GetString("RS_Aserbaidschan", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture set to en-AU, the chain is en-AU, en, then neutral. Resources for en alone
        /// are therefore enough to answer this key for en-AU callers.
        /// </summary>
        public static string RS_Australien {
            get {
                return ResourceManager.GetString("RS_Australien", resourceCulture);
            }
        }
        
        public static string RS_Bahamas {
            get {
                return ResourceManager.GetString("RS_Bahamas", resourceCulture);
            }
        }
        
        public static string RS_Bahrain {
            get {
                return ResourceManager.GetString("RS_Bahrain", resourceCulture);
            }
        }
        
        public static string RS_Bangladesch {
            get {
                return ResourceManager.GetString("RS_Bangladesch", resourceCulture);
            }
        }
        
        public static string RS_Barbados {
            get {
                return ResourceManager.GetString("RS_Barbados", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a non-ASCII character. Key comparison is ordinal and does not fold ß
        /// into ss, so the stored entry must use the identical character.
        /// </summary>
        public static string RS_Belarus_Weißrussland {
            get {
                return ResourceManager.GetString("RS_Belarus_Weißrussland", resourceCulture);
            }
        }
        
        public static string RS_Belgien {
            get {
                return ResourceManager.GetString("RS_Belgien", resourceCulture);
            }
        }
        
        public static string RS_Belize {
            get {
                return ResourceManager.GetString("RS_Belize", resourceCulture);
            }
        }
        
        public static string RS_Benin {
            get {
                return ResourceManager.GetString("RS_Benin", resourceCulture);
            }
        }
        
        public static string RS_Bermuda {
            get {
                return ResourceManager.GetString("RS_Bermuda", resourceCulture);
            }
        }
        
        public static string RS_Bhutan {
            get {
                return ResourceManager.GetString("RS_Bhutan", resourceCulture);
            }
        }
        
        public static string RS_Bolivien {
            get {
                return ResourceManager.GetString("RS_Bolivien", resourceCulture);
            }
        }
        
        /// <summary>
        /// The C# identifier and the key literal are separate. Renaming the property leaves the
        /// lookup intact, while editing only the literal sends the lookup to a different entry, or
        /// to null.
        /// </summary>
        public static string RS_Bonaire_SintEustatiusUndSaba {
            get {
                return ResourceManager.GetString("RS_Bonaire_SintEustatiusUndSaba", resourceCulture);
            }
        }
        
        public static string RS_Bosnien_Herzegowina {
            get {
                return ResourceManager.GetString("RS_Bosnien_Herzegowina", resourceCulture);
            }
        }
        
        public static string RS_Botsuana {
            get {
                return ResourceManager.GetString("RS_Botsuana", resourceCulture);
            }
        }
        
        public static string RS_Bouvetinsel {
            get {
                return ResourceManager.GetString("RS_Bouvetinsel", resourceCulture);
            }
        }
        
        public static string RS_Brasilien {
            get {
                return ResourceManager.GetString("RS_Brasilien", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString does not report which culture supplied the text. A value from the neutral set
        /// and one from a specific culture look the same to the caller.
        /// </summary>
        public static string RS_BritischeJungferninseln {
            get {
                return ResourceManager.GetString("RS_BritischeJungferninseln", resourceCulture);
            }
        }
        
        public static string RS_BritischesTerritoriumImIndischenOzean {
            get {
                return ResourceManager.GetString("RS_BritischesTerritoriumImIndischenOzean", resourceCulture);
            }
        }
        
        /// <summary>
        /// A missing key returns null, but a missing resource set behaves differently. If neither
        /// the requested culture's resources nor the neutral resources can be located, this call
        /// throws MissingManifestResourceException.
        /// </summary>
        public static string RS_BruneiDarussalam {
            get {
                return ResourceManager.GetString("RS_BruneiDarussalam", resourceCulture);
            }
        }
        
        public static string RS_Bulgarien {
            get {
                return ResourceManager.GetString("RS_Bulgarien", resourceCulture);
            }
        }
        
        public static string RS_BurkinaFaso {
            get {
                return ResourceManager.GetString("RS_BurkinaFaso", resourceCulture);
            }
        }
        
        public static string RS_Burundi {
            get {
                return ResourceManager.GetString("RS_Burundi", resourceCulture);
            }
        }
        
        public static string RS_Chile {
            get {
                return ResourceManager.GetString("RS_Chile", resourceCulture);
            }
        }
        
        /// <summary>
        /// While Culture is null, two threads with different CurrentUICulture values can read this
        /// property at the same moment and receive different strings. Setting Culture removes that
        /// per-thread difference for every property.
        /// </summary>
        public static string RS_China {
            get {
                return ResourceManager.GetString("RS_China", resourceCulture);
            }
        }
        
        public static string RS_Cookinseln {
            get {
                return ResourceManager.GetString("RS_Cookinseln", resourceCulture);
            }
        }
        
        public static string RS_CostaRica {
            get {
                return ResourceManager.GetString("RS_CostaRica", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key has several underscores, and each must appear in the stored entry at the same
        /// positions for the lookup to succeed.
        /// </summary>
        public static string RS_Cote_d_Ivoire_Elfenbeinkueste {
            get {
                return ResourceManager.GetString("RS_Cote_d_Ivoire_Elfenbeinkueste", resourceCulture);
            }
        }
        
        public static string RS_Curacao {
            get {
                return ResourceManager.GetString("RS_Curacao", resourceCulture);
            }
        }
        
        public static string RS_Daenemark {
            get {
                return ResourceManager.GetString("RS_Daenemark", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and RS_Kongo_Republik further down are distinct entries. The lookup never falls
        /// back from one to the other, so each needs its own stored value.
        /// </summary>
        public static string RS_DemokratischeRepublikKongo {
            get {
                return ResourceManager.GetString("RS_DemokratischeRepublikKongo", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture set to de-AT, the chain is de-AT, de, then neutral. A value supplied only
        /// for de is therefore returned here to de-AT callers as well.
        /// </summary>
        public static string RS_Deutschland {
            get {
                return ResourceManager.GetString("RS_Deutschland", resourceCulture);
            }
        }
        
        public static string RS_Dominica {
            get {
                return ResourceManager.GetString("RS_Dominica", resourceCulture);
            }
        }
        
        public static string RS_DominikanischeRepublik {
            get {
                return ResourceManager.GetString("RS_DominikanischeRepublik", resourceCulture);
            }
        }
        
        public static string RS_Dschibuti {
            get {
                return ResourceManager.GetString("RS_Dschibuti", resourceCulture);
            }
        }
        
        public static string RS_Ecuador {
            get {
                return ResourceManager.GetString("RS_Ecuador", resourceCulture);
            }
        }
        
        public static string RS_ElSalvador {
            get {
                return ResourceManager.GetString("RS_ElSalvador", resourceCulture);
            }
        }
        
        public static string RS_Eritrea {
            get {
                return ResourceManager.GetString("RS_Eritrea", resourceCulture);
            }
        }
        
        public static string RS_Estland {
            get {
                return ResourceManager.GetString("RS_Estland", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does not trim, normalize or format the value. Whatever text is stored under
        /// the key is returned unchanged.
        /// </summary>
        public static string RS_Falklandinseln {
            get {
                return ResourceManager.GetString("RS_Falklandinseln", resourceCulture);
            }
        }
        
        public static string RS_Faroeer {
            get {
                return ResourceManager.GetString("RS_Faroeer", resourceCulture);
            }
        }
        
        public static string RS_Fidschi {
            get {
                return ResourceManager.GetString("RS_Fidschi", resourceCulture);
            }
        }
        
        public static string RS_Finnland {
            get {
                return ResourceManager.GetString("RS_Finnland", resourceCulture);
            }
        }
        
        public static string RS_Frankreich {
            get {
                return ResourceManager.GetString("RS_Frankreich", resourceCulture);
            }
        }
        
        public static string RS_Franzoesisch_Guayana {
            get {
                return ResourceManager.GetString("RS_Franzoesisch_Guayana", resourceCulture);
            }
        }
        
        /// <summary>
        /// If a satellite culture lacks this key but the neutral set has it, the neutral text is
        /// returned. Partially filled cultures are thus silently mixed with neutral values across
        /// different properties.
        /// </summary>
        public static string RS_FranzoesischeSuedgebiete {
            get {
                return ResourceManager.GetString("RS_FranzoesischeSuedgebiete", resourceCulture);
            }
        }
        
        public static string RS_FranzoesischPolynesien {
            get {
                return ResourceManager.GetString("RS_FranzoesischPolynesien", resourceCulture);
            }
        }
        
        /// <summary>
        /// The properties are static, so no instance is passed around. Every reader, inside or
        /// outside this assembly, shares the one manager and the one culture override.
        /// </summary>
        public static string RS_Gabun {
            get {
                return ResourceManager.GetString("RS_Gabun", resourceCulture);
            }
        }
        
        public static string RS_Gambia {
            get {
                return ResourceManager.GetString("RS_Gambia", resourceCulture);
            }
        }
        
        public static string RS_Georgien {
            get {
                return ResourceManager.GetString("RS_Georgien", resourceCulture);
            }
        }
        
        public static string RS_Ghana {
            get {
                return ResourceManager.GetString("RS_Ghana", resourceCulture);
            }
        }
        
        public static string RS_Gibraltar {
            get {
                return ResourceManager.GetString("RS_Gibraltar", resourceCulture);
            }
        }
        
        public static string RS_Grenada {
            get {
                return ResourceManager.GetString("RS_Grenada", resourceCulture);
            }
        }
        
        public static string RS_Griechenland {
            get {
                return ResourceManager.GetString("RS_Griechenland", resourceCulture);
            }
        }
        
        public static string RS_Groenland {
            get {
                return ResourceManager.GetString("RS_Groenland", resourceCulture);
            }
        }
        
        public static string RS_Guadeloupe {
            get {
                return ResourceManager.GetString("RS_Guadeloupe", resourceCulture);
            }
        }
        
        public static string RS_Guam {
            get {
                return ResourceManager.GetString("RS_Guam", resourceCulture);
            }
        }
        
        public static string RS_Guatemala {
            get {
                return ResourceManager.GetString("RS_Guatemala", resourceCulture);
            }
        }
        
        public static string RS_Guernsey {
            get {
                return ResourceManager.GetString("RS_Guernsey", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_Guinea and RS_Guinea_Bissau are separate keys. Similar prefixes play no part in the
        /// lookup, which matches whole keys only.
        /// </summary>
        public static string RS_Guinea {
            get {
                return ResourceManager.GetString("RS_Guinea", resourceCulture);
            }
        }
        
        public static string RS_Guinea_Bissau {
            get {
                return ResourceManager.GetString("RS_Guinea_Bissau", resourceCulture);
            }
        }
        
        public static string RS_Guyana {
            get {
                return ResourceManager.GetString("RS_Guyana", resourceCulture);
            }
        }
        
        public static string RS_Haiti {
            get {
                return ResourceManager.GetString("RS_Haiti", resourceCulture);
            }
        }
        
        public static string RS_Heard_undMcdonaldInseln {
            get {
                return ResourceManager.GetString("RS_Heard_undMcdonaldInseln", resourceCulture);
            }
        }
        
        public static string RS_Honduras {
            get {
                return ResourceManager.GetString("RS_Honduras", resourceCulture);
            }
        }
        
        public static string RS_Hongkong {
            get {
                return ResourceManager.GetString("RS_Hongkong", resourceCulture);
            }
        }
        
        public static string RS_Indien {
            get {
                return ResourceManager.GetString("RS_Indien", resourceCulture);
            }
        }
        
        public static string RS_Indonesien {
            get {
                return ResourceManager.GetString("RS_Indonesien", resourceCulture);
            }
        }
        
        public static string RS_Irak {
            get {
                return ResourceManager.GetString("RS_Irak", resourceCulture);
            }
        }
        
        /// <summary>
        /// On a fresh process, the first read of any property also creates the ResourceManager.
        /// Whichever getter runs first pays that one-time setup cost.
        /// </summary>
        public static string RS_Iran_IslamischeRepublik {
            get {
                return ResourceManager.GetString("RS_Iran_IslamischeRepublik", resourceCulture);
            }
        }
        
        public static string RS_Irland {
            get {
                return ResourceManager.GetString("RS_Irland", resourceCulture);
            }
        }
        
        public static string RS_Island {
            get {
                return ResourceManager.GetString("RS_Island", resourceCulture);
            }
        }
        
        public static string RS_IsleOfMan {
            get {
                return ResourceManager.GetString("RS_IsleOfMan", resourceCulture);
            }
        }
        
        public static string RS_Israel {
            get {
                return ResourceManager.GetString("RS_Israel", resourceCulture);
            }
        }
        
        public static string RS_Italien {
            get {
                return ResourceManager.GetString("RS_Italien", resourceCulture);
            }
        }
        
        public static string RS_Jamaika {
            get {
                return ResourceManager.GetString("RS_Jamaika", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture set to ja-JP, the chain is ja-JP, ja, then neutral. If no ja resources
        /// exist, the neutral value is returned without an error.
        /// </summary>
        public static string RS_Japan {
            get {
                return ResourceManager.GetString("RS_Japan", resourceCulture);
            }
        }
        
        public static string RS_Jemen {
            get {
                return ResourceManager.GetString("RS_Jemen", resourceCulture);
            }
        }
        
        public static string RS_Jersey {
            get {
                return ResourceManager.GetString("RS_Jersey", resourceCulture);
            }
        }
        
        public static string RS_Jordanien {
            get {
                return ResourceManager.GetString("RS_Jordanien", resourceCulture);
            }
        }
        
        public static string RS_Kaimaninseln {
            get {
                return ResourceManager.GetString("RS_Kaimaninseln", resourceCulture);
            }
        }
        
        public static string RS_Kambodscha {
            get {
                return ResourceManager.GetString("RS_Kambodscha", resourceCulture);
            }
        }
        
        public static string RS_Kamerun {
            get {
                return ResourceManager.GetString("RS_Kamerun", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same key can resolve differently per region. Culture fr-CA searches fr-CA, fr,
        /// neutral, while en-CA searches en-CA, en, neutral, so those two callers may receive
        /// different strings.
        /// </summary>
        public static string RS_Kanada {
            get {
                return ResourceManager.GetString("RS_Kanada", resourceCulture);
            }
        }
        
        public static string RS_KapVerde {
            get {
                return ResourceManager.GetString("RS_KapVerde", resourceCulture);
            }
        }
        
        public static string RS_Kasachstan {
            get {
                return ResourceManager.GetString("RS_Kasachstan", resourceCulture);
            }
        }
        
        public static string RS_Katar {
            get {
                return ResourceManager.GetString("RS_Katar", resourceCulture);
            }
        }
        
        public static string RS_Kenia {
            get {
                return ResourceManager.GetString("RS_Kenia", resourceCulture);
            }
        }
        
        public static string RS_Kirgisistan {
            get {
                return ResourceManager.GetString("RS_Kirgisistan", resourceCulture);
            }
        }
        
        public static string RS_Kiribati {
            get {
                return ResourceManager.GetString("RS_Kiribati", resourceCulture);
            }
        }
        
        public static string RS_Kokosinseln {
            get {
                return ResourceManager.GetString("RS_Kokosinseln", resourceCulture);
            }
        }
        
        public static string RS_Kolumbien {
            get {
                return ResourceManager.GetString("RS_Kolumbien", resourceCulture);
            }
        }
        
        public static string RS_Komoren {
            get {
                return ResourceManager.GetString("RS_Komoren", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is resolved independently of RS_DemokratischeRepublikKongo. Each key is looked up
        /// on its own through the same culture chain.
        /// </summary>
        public static string RS_Kongo_Republik {
            get {
                return ResourceManager.GetString("RS_Kongo_Republik", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_Korea_DemokratischeVolksrepublik and RS_Korea_Republik share the RS_Korea_ prefix but
        /// are looked up as unrelated whole keys.
        /// </summary>
        public static string RS_Korea_DemokratischeVolksrepublik {
            get {
                return ResourceManager.GetString("RS_Korea_DemokratischeVolksrepublik", resourceCulture);
            }
        }
        
        public static string RS_Korea_Republik {
            get {
                return ResourceManager.GetString("RS_Korea_Republik", resourceCulture);
            }
        }
        
        public static string RS_Kroatien {
            get {
                return ResourceManager.GetString("RS_Kroatien", resourceCulture);
            }
        }
        
        public static string RS_Kuba {
            get {
                return ResourceManager.GetString("RS_Kuba", resourceCulture);
            }
        }
        
        public static string RS_Kuwait {
            get {
                return ResourceManager.GetString("RS_Kuwait", resourceCulture);
            }
        }
        
        public static string RS_Laos {
            get {
                return ResourceManager.GetString("RS_Laos", resourceCulture);
            }
        }
        
        public static string RS_Lesotho {
            get {
                return ResourceManager.GetString("RS_Lesotho", resourceCulture);
            }
        }
        
        public static string RS_Lettland {
            get {
                return ResourceManager.GetString("RS_Lettland", resourceCulture);
            }
        }
        
        public static string RS_Libanon {
            get {
                return ResourceManager.GetString("RS_Libanon", resourceCulture);
            }
        }
        
        public static string RS_Liberia {
            get {
                return ResourceManager.GetString("RS_Liberia", resourceCulture);
            }
        }
        
        public static string RS_Libyen {
            get {
                return ResourceManager.GetString("RS_Libyen", resourceCulture);
            }
        }
        
        public static string RS_Liechtenstein {
            get {
                return ResourceManager.GetString("RS_Liechtenstein", resourceCulture);
            }
        }
        
        public static string RS_Litauen {
            get {
                return ResourceManager.GetString("RS_Litauen", resourceCulture);
            }
        }
        
        public static string RS_Luxemburg {
            get {
                return ResourceManager.GetString("RS_Luxemburg", resourceCulture);
            }
        }
        
        public static string RS_Macau {
            get {
                return ResourceManager.GetString("RS_Macau", resourceCulture);
            }
        }
        
        public static string RS_Madagaskar {
            get {
                return ResourceManager.GetString("RS_Madagaskar", resourceCulture);
            }
        }
        
        public static string RS_Makedonien {
            get {
                return ResourceManager.GetString("RS_Makedonien", resourceCulture);
            }
        }
        
        public static string RS_Malawi {
            get {
                return ResourceManager.GetString("RS_Malawi", resourceCulture);
            }
        }
        
        public static string RS_Malaysia {
            get {
                return ResourceManager.GetString("RS_Malaysia", resourceCulture);
            }
        }
        
        public static string RS_Malediven {
            get {
                return ResourceManager.GetString("RS_Malediven", resourceCulture);
            }
        }
        
        public static string RS_Mali {
            get {
                return ResourceManager.GetString("RS_Mali", resourceCulture);
            }
        }
        
        public static string RS_Malta {
            get {
                return ResourceManager.GetString("RS_Malta", resourceCulture);
            }
        }
        
        public static string RS_Marianen_Noerdliche {
            get {
                return ResourceManager.GetString("RS_Marianen_Noerdliche", resourceCulture);
            }
        }
        
        public static string RS_Marokko {
            get {
                return ResourceManager.GetString("RS_Marokko", resourceCulture);
            }
        }
        
        public static string RS_Marshallinseln {
            get {
                return ResourceManager.GetString("RS_Marshallinseln", resourceCulture);
            }
        }
        
        public static string RS_Martinique {
            get {
                return ResourceManager.GetString("RS_Martinique", resourceCulture);
            }
        }
        
        public static string RS_Mauretanien {
            get {
                return ResourceManager.GetString("RS_Mauretanien", resourceCulture);
            }
        }
        
        public static string RS_Mauritius {
            get {
                return ResourceManager.GetString("RS_Mauritius", resourceCulture);
            }
        }
        
        public static string RS_Mayotte {
            get {
                return ResourceManager.GetString("RS_Mayotte", resourceCulture);
            }
        }
        
        /// <summary>
        /// Passing resourceCulture directly gives the same value as reading the Culture property,
        /// because both refer to the one static field.
        /// </summary>
        public static string RS_Mexiko {
            get {
                return ResourceManager.GetString("RS_Mexiko", resourceCulture);
            }
        }
        
        public static string RS_Mikronesien_FoederierteStaatenVon {
            get {
                return ResourceManager.GetString("RS_Mikronesien_FoederierteStaatenVon", resourceCulture);
            }
        }
        
        public static string RS_Moldau {
            get {
                return ResourceManager.GetString("RS_Moldau", resourceCulture);
            }
        }
        
        public static string RS_Monaco {
            get {
                return ResourceManager.GetString("RS_Monaco", resourceCulture);
            }
        }
        
        public static string RS_Mongolei {
            get {
                return ResourceManager.GetString("RS_Mongolei", resourceCulture);
            }
        }
        
        public static string RS_Montenegro_Republik {
            get {
                return ResourceManager.GetString("RS_Montenegro_Republik", resourceCulture);
            }
        }
        
        public static string RS_Montserrat {
            get {
                return ResourceManager.GetString("RS_Montserrat", resourceCulture);
            }
        }
        
        public static string RS_Mosambik {
            get {
                return ResourceManager.GetString("RS_Mosambik", resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming this key in the resource data without changing the literal here produces null
        /// at run time, not a build error. The literal is not checked against the data during the
        /// build.
        /// </summary>
        public static string RS_Myanmar_Burma {
            get {
                return ResourceManager.GetString("RS_Myanmar_Burma", resourceCulture);
            }
        }
        
        public static string RS_Namibia {
            get {
                return ResourceManager.GetString("RS_Namibia", resourceCulture);
            }
        }
        
        public static string RS_Nauru {
            get {
                return ResourceManager.GetString("RS_Nauru", resourceCulture);
            }
        }
        
        public static string RS_Nepal {
            get {
                return ResourceManager.GetString("RS_Nepal", resourceCulture);
            }
        }
        
        public static string RS_Neukaledonien {
            get {
                return ResourceManager.GetString("RS_Neukaledonien", resourceCulture);
            }
        }
        
        public static string RS_Neuseeland {
            get {
                return ResourceManager.GetString("RS_Neuseeland", resourceCulture);
            }
        }
        
        public static string RS_Nicaragua {
            get {
                return ResourceManager.GetString("RS_Nicaragua", resourceCulture);
            }
        }
        
        public static string RS_NiederlaendischeAntillen {
            get {
                return ResourceManager.GetString("RS_NiederlaendischeAntillen", resourceCulture);
            }
        }
        
        public static string RS_Niederlande {
            get {
                return ResourceManager.GetString("RS_Niederlande", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_Niger is a prefix of RS_Nigeria, yet this lookup returns only the entry stored under
        /// exactly RS_Niger.
        /// </summary>
        public static string RS_Niger {
            get {
                return ResourceManager.GetString("RS_Niger", resourceCulture);
            }
        }
        
        public static string RS_Nigeria {
            get {
                return ResourceManager.GetString("RS_Nigeria", resourceCulture);
            }
        }
        
        public static string RS_Niue {
            get {
                return ResourceManager.GetString("RS_Niue", resourceCulture);
            }
        }
        
        public static string RS_Norfolkinsel {
            get {
                return ResourceManager.GetString("RS_Norfolkinsel", resourceCulture);
            }
        }
        
        public static string RS_Norwegen {
            get {
                return ResourceManager.GetString("RS_Norwegen", resourceCulture);
            }
        }
        
        /// <summary>
        /// While Culture is null, changing CultureInfo.CurrentUICulture on a thread affects that
        /// thread's next read here. Once Culture is set, thread culture changes no longer influence
        /// any property.
        /// </summary>
        public static string RS_Oesterreich {
            get {
                return ResourceManager.GetString("RS_Oesterreich", resourceCulture);
            }
        }
        
        public static string RS_Oman {
            get {
                return ResourceManager.GetString("RS_Oman", resourceCulture);
            }
        }
        
        public static string RS_Osttimor {
            get {
                return ResourceManager.GetString("RS_Osttimor", resourceCulture);
            }
        }
        
        public static string RS_Pakistan {
            get {
                return ResourceManager.GetString("RS_Pakistan", resourceCulture);
            }
        }
        
        public static string RS_Palaestina {
            get {
                return ResourceManager.GetString("RS_Palaestina", resourceCulture);
            }
        }
        
        public static string RS_Palau {
            get {
                return ResourceManager.GetString("RS_Palau", resourceCulture);
            }
        }
        
        public static string RS_Panama {
            get {
                return ResourceManager.GetString("RS_Panama", resourceCulture);
            }
        }
        
        public static string RS_Papua_Neuguinea {
            get {
                return ResourceManager.GetString("RS_Papua_Neuguinea", resourceCulture);
            }
        }
        
        public static string RS_Paraguay {
            get {
                return ResourceManager.GetString("RS_Paraguay", resourceCulture);
            }
        }
        
        public static string RS_Peru {
            get {
                return ResourceManager.GetString("RS_Peru", resourceCulture);
            }
        }
        
        public static string RS_Philippinen {
            get {
                return ResourceManager.GetString("RS_Philippinen", resourceCulture);
            }
        }
        
        public static string RS_Pitcairninseln {
            get {
                return ResourceManager.GetString("RS_Pitcairninseln", resourceCulture);
            }
        }
        
        public static string RS_Polen {
            get {
                return ResourceManager.GetString("RS_Polen", resourceCulture);
            }
        }
        
        public static string RS_Portugal {
            get {
                return ResourceManager.GetString("RS_Portugal", resourceCulture);
            }
        }
        
        public static string RS_PuertoRico {
            get {
                return ResourceManager.GetString("RS_PuertoRico", resourceCulture);
            }
        }
        
        public static string RS_Reunion {
            get {
                return ResourceManager.GetString("RS_Reunion", resourceCulture);
            }
        }
        
        public static string RS_Ruanda {
            get {
                return ResourceManager.GetString("RS_Ruanda", resourceCulture);
            }
        }
        
        public static string RS_Rumaenien {
            get {
                return ResourceManager.GetString("RS_Rumaenien", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter has no fallback text of its own. If the key is missing from every culture in
        /// the chain, the caller receives null, not the key name.
        /// </summary>
        public static string RS_RussischeFoederation_Russland {
            get {
                return ResourceManager.GetString("RS_RussischeFoederation_Russland", resourceCulture);
            }
        }
        
        public static string RS_Saint_Barthelemy {
            get {
                return ResourceManager.GetString("RS_Saint_Barthelemy", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and RS_SintMaarten_NiederlaendischerTeil further down are independent entries
        /// with different spellings. Neither lookup can answer for the other.
        /// </summary>
        public static string RS_Saint_Martin_FranzoesischerTeil {
            get {
                return ResourceManager.GetString("RS_Saint_Martin_FranzoesischerTeil", resourceCulture);
            }
        }
        
        public static string RS_Salomonen {
            get {
                return ResourceManager.GetString("RS_Salomonen", resourceCulture);
            }
        }
        
        public static string RS_Sambia {
            get {
                return ResourceManager.GetString("RS_Sambia", resourceCulture);
            }
        }
        
        public static string RS_Samoa {
            get {
                return ResourceManager.GetString("RS_Samoa", resourceCulture);
            }
        }
        
        public static string RS_SanMarino {
            get {
                return ResourceManager.GetString("RS_SanMarino", resourceCulture);
            }
        }
        
        public static string RS_SaoTomeUndPrincipe {
            get {
                return ResourceManager.GetString("RS_SaoTomeUndPrincipe", resourceCulture);
            }
        }
        
        public static string RS_Saudi_Arabien {
            get {
                return ResourceManager.GetString("RS_Saudi_Arabien", resourceCulture);
            }
        }
        
        public static string RS_Schweden {
            get {
                return ResourceManager.GetString("RS_Schweden", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: with Culture de-CH, GetString tries de-CH, then de, then neutral; with it-CH,
        /// it tries it-CH, then it, then neutral. The same key can therefore return different text
        /// in each case.
        /// </summary>
        public static string RS_Schweiz {
            get {
                return ResourceManager.GetString("RS_Schweiz", resourceCulture);
            }
        }
        
        public static string RS_Senegal {
            get {
                return ResourceManager.GetString("RS_Senegal", resourceCulture);
            }
        }
        
        public static string RS_Serbien_Republik {
            get {
                return ResourceManager.GetString("RS_Serbien_Republik", resourceCulture);
            }
        }
        
        public static string RS_Seychelles {
            get {
                return ResourceManager.GetString("RS_Seychelles", resourceCulture);
            }
        }
        
        public static string RS_SierraLeone {
            get {
                return ResourceManager.GetString("RS_SierraLeone", resourceCulture);
            }
        }
        
        public static string RS_Simbabwe {
            get {
                return ResourceManager.GetString("RS_Simbabwe", resourceCulture);
            }
        }
        
        public static string RS_Singapur {
            get {
                return ResourceManager.GetString("RS_Singapur", resourceCulture);
            }
        }
        
        public static string RS_SintMaarten_NiederlaendischerTeil {
            get {
                return ResourceManager.GetString("RS_SintMaarten_NiederlaendischerTeil", resourceCulture);
            }
        }
        
        public static string RS_Slowakei {
            get {
                return ResourceManager.GetString("RS_Slowakei", resourceCulture);
            }
        }
        
        public static string RS_Slowenien {
            get {
                return ResourceManager.GetString("RS_Slowenien", resourceCulture);
            }
        }
        
        public static string RS_Somalia {
            get {
                return ResourceManager.GetString("RS_Somalia", resourceCulture);
            }
        }
        
        public static string RS_Spanien {
            get {
                return ResourceManager.GetString("RS_Spanien", resourceCulture);
            }
        }
        
        public static string RS_SriLanka {
            get {
                return ResourceManager.GetString("RS_SriLanka", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dot-free key uses an underscore after St. The stored entry must use that exact
        /// spelling, or this read returns null.
        /// </summary>
        public static string RS_St_Helena {
            get {
                return ResourceManager.GetString("RS_St_Helena", resourceCulture);
            }
        }
        
        public static string RS_St_KittsUndNevis {
            get {
                return ResourceManager.GetString("RS_St_KittsUndNevis", resourceCulture);
            }
        }
        
        public static string RS_St_Lucia {
            get {
                return ResourceManager.GetString("RS_St_Lucia", resourceCulture);
            }
        }
        
        public static string RS_St_PierreUndMiquelon {
            get {
                return ResourceManager.GetString("RS_St_PierreUndMiquelon", resourceCulture);
            }
        }
        
        public static string RS_St_VincentUndDieGrenadinen {
            get {
                return ResourceManager.GetString("RS_St_VincentUndDieGrenadinen", resourceCulture);
            }
        }
        
        /// <summary>
        /// RS_Sudan and RS_Suedsudan are independent keys. An entry for one never answers a lookup
        /// for the other.
        /// </summary>
        public static string RS_Sudan {
            get {
                return ResourceManager.GetString("RS_Sudan", resourceCulture);
            }
        }
        
        public static string RS_Suedafrika {
            get {
                return ResourceManager.GetString("RS_Suedafrika", resourceCulture);
            }
        }
        
        public static string RS_SuedgeorgienUndDieSuedlichenSandwichinseln {
            get {
                return ResourceManager.GetString("RS_SuedgeorgienUndDieSuedlichenSandwichinseln", resourceCulture);
            }
        }
        
        public static string RS_Suedsudan {
            get {
                return ResourceManager.GetString("RS_Suedsudan", resourceCulture);
            }
        }
        
        public static string RS_Suriname {
            get {
                return ResourceManager.GetString("RS_Suriname", resourceCulture);
            }
        }
        
        public static string RS_SvalbardUndJanMayen {
            get {
                return ResourceManager.GetString("RS_SvalbardUndJanMayen", resourceCulture);
            }
        }
        
        public static string RS_Swasiland {
            get {
                return ResourceManager.GetString("RS_Swasiland", resourceCulture);
            }
        }
        
        public static string RS_Syrien_ArabischeRepublik {
            get {
                return ResourceManager.GetString("RS_Syrien_ArabischeRepublik", resourceCulture);
            }
        }
        
        public static string RS_Tadschikistan {
            get {
                return ResourceManager.GetString("RS_Tadschikistan", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read goes through the ResourceManager getter again and repeats its null test. Once
        /// the instance exists, that test is only a reference comparison.
        /// </summary>
        public static string RS_Taiwan {
            get {
                return ResourceManager.GetString("RS_Taiwan", resourceCulture);
            }
        }
        
        public static string RS_Tansania_VereinigteRepublik {
            get {
                return ResourceManager.GetString("RS_Tansania_VereinigteRepublik", resourceCulture);
            }
        }
        
        public static string RS_Thailand {
            get {
                return ResourceManager.GetString("RS_Thailand", resourceCulture);
            }
        }
        
        public static string RS_Togo {
            get {
                return ResourceManager.GetString("RS_Togo", resourceCulture);
            }
        }
        
        public static string RS_Tokelau {
            get {
                return ResourceManager.GetString("RS_Tokelau", resourceCulture);
            }
        }
        
        public static string RS_Tonga {
            get {
                return ResourceManager.GetString("RS_Tonga", resourceCulture);
            }
        }
        
        public static string RS_TrinidadUndTobago {
            get {
                return ResourceManager.GetString("RS_TrinidadUndTobago", resourceCulture);
            }
        }
        
        public static string RS_Tschad {
            get {
                return ResourceManager.GetString("RS_Tschad", resourceCulture);
            }
        }
        
        public static string RS_TschechischeRepublik {
            get {
                return ResourceManager.GetString("RS_TschechischeRepublik", resourceCulture);
            }
        }
        
        public static string RS_Tuerkei {
            get {
                return ResourceManager.GetString("RS_Tuerkei", resourceCulture);
            }
        }
        
        public static string RS_Tunesien {
            get {
                return ResourceManager.GetString("RS_Tunesien", resourceCulture);
            }
        }
        
        public static string RS_Turkmenistan {
            get {
                return ResourceManager.GetString("RS_Turkmenistan", resourceCulture);
            }
        }
        
        public static string RS_Turks_UndCaicosinseln {
            get {
                return ResourceManager.GetString("RS_Turks_UndCaicosinseln", resourceCulture);
            }
        }
        
        public static string RS_Tuvalu {
            get {
                return ResourceManager.GetString("RS_Tuvalu", resourceCulture);
            }
        }
        
        public static string RS_Uganda {
            get {
                return ResourceManager.GetString("RS_Uganda", resourceCulture);
            }
        }
        
        /// <summary>
        /// Once the manager exists, reading a property writes no shared state. Static fields are
        /// assigned only by the Culture setter and by the first ResourceManager read.
        /// </summary>
        public static string RS_Ukraine {
            get {
                return ResourceManager.GetString("RS_Ukraine", resourceCulture);
            }
        }
        
        public static string RS_Ungarn {
            get {
                return ResourceManager.GetString("RS_Ungarn", resourceCulture);
            }
        }
        
        public static string RS_Uruguay {
            get {
                return ResourceManager.GetString("RS_Uruguay", resourceCulture);
            }
        }
        
        public static string RS_Usbekistan {
            get {
                return ResourceManager.GetString("RS_Usbekistan", resourceCulture);
            }
        }
        
        public static string RS_Vanuatu {
            get {
                return ResourceManager.GetString("RS_Vanuatu", resourceCulture);
            }
        }
        
        public static string RS_Vatikanstadt {
            get {
                return ResourceManager.GetString("RS_Vatikanstadt", resourceCulture);
            }
        }
        
        public static string RS_Venezuela {
            get {
                return ResourceManager.GetString("RS_Venezuela", resourceCulture);
            }
        }
        
        public static string RS_VereinigteArabischeEmirate {
            get {
                return ResourceManager.GetString("RS_VereinigteArabischeEmirate", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and RS_VereinigteArabischeEmirate and RS_VereinigteStaatenVonAmerika nearby
        /// share a leading segment. They are still matched as complete, separate keys.
        /// </summary>
        public static string RS_VereinigtesKoenigreich {
            get {
                return ResourceManager.GetString("RS_VereinigtesKoenigreich", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: Culture en-US resolves en-US, en, then neutral. With Culture null on a thread
        /// whose CurrentUICulture is es-MX, the chain is es-MX, es, then neutral.
        /// </summary>
        public static string RS_VereinigteStaatenVonAmerika {
            get {
                return ResourceManager.GetString("RS_VereinigteStaatenVonAmerika", resourceCulture);
            }
        }
        
        public static string RS_Vietnam {
            get {
                return ResourceManager.GetString("RS_Vietnam", resourceCulture);
            }
        }
        
        public static string RS_WallisUndFutuna {
            get {
                return ResourceManager.GetString("RS_WallisUndFutuna", resourceCulture);
            }
        }
        
        public static string RS_Weihnachtsinsel {
            get {
                return ResourceManager.GetString("RS_Weihnachtsinsel", resourceCulture);
            }
        }
        
        public static string RS_Westsahara {
            get {
                return ResourceManager.GetString("RS_Westsahara", resourceCulture);
            }
        }
        
        public static string RS_ZentralafrikanischeRepublik {
            get {
                return ResourceManager.GetString("RS_ZentralafrikanischeRepublik", resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the keyed getters. A new one would follow the same pattern, and its literal must
        /// match a stored entry, or its reads return null.
        /// </summary>
        public static string RS_Zypern {
            get {
                return ResourceManager.GetString("RS_Zypern", resourceCulture);
            }
        }
    }
}
