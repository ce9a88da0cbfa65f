namespace BravoMex.PV.GUI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    internal class Images
    {
        private static System.Resources.ResourceManager _resMan;
        private static System.Globalization.CultureInfo _resCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Images()
        {
            ProtectionRuntime.Initialize();
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (object.ReferenceEquals(_resMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BravoMex.PV.GUI.Images", typeof(Images).Assembly);
                    _resMan = temp;
                }
                return _resMan;
            }
        }

        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenlookups, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _resCulture;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _resCulture = value;
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap _3d
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54230), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap anlage_entfernen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54240), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap anlage_hinzufuegen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54276), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_turn_left
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54316), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_turn_right
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54350), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Aufgestaendert_Dach
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54386), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Aufgestaendert_Freiflaeche
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54428), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap auswahl
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54484), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap auswahl_hinzufuegen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54502), _resCulture)));
            }
        }


        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap auswahl_loeschen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54544), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap batterie
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54580), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap batteriesystem
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54600), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap batterieWechselrichter
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54632), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bearbeiten
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54680), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap calendar
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54704), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap chart_line
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54724), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap collapse
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54748), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CollapseAll16
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54768), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dachintegriert_hinterlueftet
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54798), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dachintegriert_nicht_hinterlueftet
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54858), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dachparallel_gut_hinterlueftet
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54930), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap database_add
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(54994), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap datenabgleich
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55022), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EAutoFuerAlleUebernehmen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55052), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap einfuegen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55104), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ElektroAuto16
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55126), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap error_32x32
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55156), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap expand
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55182), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExpandAll16
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55198), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap favoriten
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55224), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap favoriten_hinzufuegen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55246), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap favoriten_loeschen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55292), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GelberHaken
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55332), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap grafik
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55358), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap grafik_edit
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55374), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GruenerHaken
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55400), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap help
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55428), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap kabel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55440), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap kopieren
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55454), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap laender
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55474), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Leer
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55492), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap locked
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55504), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap loeschen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55520), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap mal
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55540), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap meldungen_info
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55550), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap meldungen_infoDisabled
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55582), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap meldungen_warnung
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55630), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap meteosyn
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55668), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap modulflaeche
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55688), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ModulFuerAlleUebernehmen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55716), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap netz_strommast
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55768), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap neu
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55800), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NotDefined
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55810), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_acrobat
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55834), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_excel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55874), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap page_white_word
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55910), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pageLandscape
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55944), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pagePortrait
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(55974), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pictureBoxCSV_Image
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56002), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pin_klein
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56044), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plus
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56066), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap printer
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56078), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap projekt_oeffnen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56096), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap projektbericht
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56130), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RotesX
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56162), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap simulation
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56178), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap spalten_auswaehlen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56202), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap speichern
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56242), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap start
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56264), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap suche
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56278), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tabelle
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56292), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap unternehmen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56310), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap verschattung
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56336), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WechselrichterFuerAlleUebernehmen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56364), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WizModernImage_IS
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56434), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap zeile_entfernen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56472), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap zeile_hinzufuegen
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56506), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Zoom_In
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Icon)(ResourceManager.GetObject(EncryptedStrings.Get(56544), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Zoom_Out
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Icon)(ResourceManager.GetObject(EncryptedStrings.Get(56562), _resCulture)));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ZoomIn
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56582), _resCulture)));
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ZusatzGenerator16
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject(EncryptedStrings.Get(56598), _resCulture)));
            }
        }
    }
}
